/*
 * Enumerates twenty value keys, several of them in unformatted and formatted pairs.
 */
using System.Windows;
using RalnoVan.WiFi;
using ParserLibInterface;
using RalnoVan.WiFi.Services;
using System.ComponentModel.Composition;
using Infrastructure.ViewModels;
using System.Resources;

namespace PacketModel.Services
{
	public enum NodeValueEnum
	{
		/// <summary>
		/// Members take implicit values from zero in declaration order, so inserting one shifts
		/// every later value.
		/// </summary>
		Bytes, PacketCount, UnFormattedTime, FormattedTime, UnFormattedMinimumDataRate, FormattedMinimumDataRate, UnFormattedEffectiveDataRate,
		FormattedEffectiveDataRate, UnFormattedRetryRate, FormattedRetryRate, Image, ChildrenCount, GrandChildrenCount, Channel,
		FormattedInvalidPacketsPercentage, FormattedChannels, DataRatesDictionary, SsidList, GreatGrandChildrenCount, ApAlias
	}
}
