namespace RalnoVan.WiFi.Enums
{
    /// <summary>
    /// The two groupings of the node tree: by network name, or by radio.
    /// </summary>
    public enum GroupType
    {
        Essid,
        Radio
    }

    /// <summary>
    /// The physical layer a frame was sent with.
    /// </summary>
    public enum PhyTypeEnum
    {
    }
}

namespace RalnoVan.WiFi.Interfaces
{
    /// <summary>
    /// A MAC address of a frame.
    /// </summary>
    public interface IMacAddress
    {
    }
}

namespace RalnoVan.WiFi.Services
{
    /// <summary>
    /// Looks up vendors by MAC address.
    /// </summary>
    [System.ComponentModel.Composition.Export]
    public class VendorGenerator
    {
    }
}

namespace RalnoVan.WiFi.Presentation.SADataControl
{
    /// <summary>
    /// A network shown in the selection panel.
    /// </summary>
    public class SADataEssid
    {
        public string Ssid { get; set; }
    }
}
