// Stand-in for the AirPcap capture adapter driver (a USB device this machine lacks): a list of
// simulated adapters, each with the channels it supports, on which a channel can be set.
using System.Collections.Generic;
using System.Linq;

namespace AirPcap
{
    /// <summary>
    /// One simulated adapter.
    /// </summary>
    public class AirpcapAdapter
    {
        public AirpcapAdapter(string description, IEnumerable<int> channels)
        {
            Description = description;
            Channels = channels.ToList();
        }

        public string Description { get; private set; }

        public IList<int> Channels { get; private set; }

        public int Channel { get; private set; }

        /// <summary>
        /// The extension channel for bonding: -1 below, 0 none, +1 above.
        /// </summary>
        public int ExtensionChannel { get; private set; }

        /// <summary>
        /// Takes a channel this adapter supports with an extension of -1, 0 or +1, and refuses
        /// anything else.
        /// </summary>
        public bool SetChannel(int channel, int extensionChannel)
        {
            if (!Channels.Contains(channel) || extensionChannel < -1 || extensionChannel > 1)
            {
                return false;
            }
            Channel = channel;
            ExtensionChannel = extensionChannel;
            return true;
        }
    }

    /// <summary>
    /// The adapters the driver reports: by default one with the 2.4 GHz and 5 GHz channels.
    /// </summary>
    public static class AirpcapDriver
    {
        public static readonly List<AirpcapAdapter> Adapters = new List<AirpcapAdapter>
        {
            new AirpcapAdapter("AirPcap Nx simulated adapter", Enumerable.Range(1, 14).Concat(new[]
            {
                36, 40, 44, 48, 52, 56, 60, 64, 100, 104, 108, 112, 116, 120, 124, 128, 132, 136, 140, 149, 153, 157, 161, 165
            }))
        };
    }
}
