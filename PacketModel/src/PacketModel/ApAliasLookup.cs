/*
 * MEF-exported class that the composition container fills with a WiFiAccessPointContainer through
 * a private import.
 */
using System.ComponentModel.Composition;
using RalnoVan.WiFi;

namespace PacketModel
{
    [Export]
    public class ApAliasLookup
    {
        [Import]
        private WiFiAccessPointContainer _wiFiAccessPointContainer;
    }
}
