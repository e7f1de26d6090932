/*
 * Holds two Node references, First and Second, as plain mutable fields.
 */
using PacketModel;

#pragma warning disable 169

namespace RalnoVan.Capture
{
  internal sealed class NodePair
  {
    internal Node First;
    internal Node Second;
  }
}
