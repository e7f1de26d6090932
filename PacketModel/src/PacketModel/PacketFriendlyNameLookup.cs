/*
 * Holds a map from 64-bit keys to name strings, plus a vendor generator field marked for MEF
 * import.
 */
using System.Collections.Generic;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi;
using System.ComponentModel.Composition;
using RalnoVan.WiFi.Services;
using ParserLibInterface;
using Infrastructure.ViewModels;

namespace PacketModel
{
    public class PacketFriendlyNameLookup
    {
        private readonly Dictionary<ulong, string> _friendlyNames;
		[Import]
		private VendorGenerator _vendorGenerator;

    }
}
