using System.ComponentModel.Composition;

namespace PacketModel
{
    /// <summary>
    /// Holds the access points found in the packets.
    /// </summary>
    [Export]
    public class WiFiAccessPointContainer
    {
    }
}
