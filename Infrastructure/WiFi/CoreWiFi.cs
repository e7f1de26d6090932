/*
 * Plain WiFi model types; Client and Essid hold only settable strings, which nothing checks, so
 * any may be null.
 */
namespace RalnoVan.Shared.CoreWiFi
{
    public class WiFiAccessPoint
    {
    }

    public class WiFiClient
    {
    }
}

namespace RalnoVan.Shared.CoreWiFi.Model
{
    public class AccessPoint
    {
    }

    public class Client
    {
        public string Ssid { get; set; }

        public string Vendor { get; set; }

        public string MacAddr { get; set; }
    }

    public class Essid
    {
        public string Name { get; set; }
    }
}
