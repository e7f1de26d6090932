using System.Collections.Generic;

namespace RalnoVan.Capture
{
    /// <summary>
    /// One capture adapter as the driver reports it.
    /// </summary>
    public class AirpcapDevice
    {
        public string ItsDeviceDescription { get; set; }

        /// <summary>
        /// Gets or sets the channels the adapter supports.
        /// </summary>
        public List<int> ItsChannels { get; set; }
    }

    /// <summary>
    /// Where the extension channel of a bonded pair lies; the bonding radio buttons of the
    /// capture controls carry these names.
    /// </summary>
    public enum ChannelBondValuesEnum
    {
        Below,
        None,
        Above
    }
}
