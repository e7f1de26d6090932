/*
 * Checks that enumerating a PacketCollection yields the packet list assigned to ItsPackets, in the
 * same order.
 */
using System.Collections.Generic;
using System.Linq;
using PacketModel;
using ParserLibInterface;
using Xunit;

namespace Tests
{
    public class PacketModelTests
    {
        [Fact]
        public void PacketCollectionEnumeratesItsPackets()
        {
            var packets = new List<IPacketDescriptor>
            {
                new ManagedPacketDescriptor { ItsChannel = 1, ItsSsid = "home" },
                new ManagedPacketDescriptor { ItsChannel = 36, ItsSsid = "office" }
            };
            var collection = new PacketCollection { ItsPackets = packets };

            // Assert.Equal compares the sequences item by item, so both order and identity count.
            Assert.Equal(packets, collection.ToList());
        }
    }
}
