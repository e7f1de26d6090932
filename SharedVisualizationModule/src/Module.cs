/*
 * Declares Module, an empty internal class with no members.
 */
using System.Windows;
using System.Windows.Controls;
using Infrastructure.ViewModels;
using RalnoVan.Infrastructure.Events;
using PacketModel;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;

internal class Module
{
}
