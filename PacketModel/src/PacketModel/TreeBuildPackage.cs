/*
 * Bundles packets, a friendly-name lookup and a rate map in a struct; copies share the same
 * referenced collections.
 */
using System.Collections.Generic;
using System.Windows;
using RalnoVan.WiFi;
using RalnoVan.Infrastructure.Events;
using ParserLibInterface;
namespace PacketModel
{
    public struct TreeBuildPackage
    {
        public Dictionary<ulong, double> ItsBssidToBasicDataRateDictionary;
        public PacketFriendlyNameLookup ItsFriendlyNameLookup;
        public IList<IPacketDescriptor> ItsPackets;
    }
}
