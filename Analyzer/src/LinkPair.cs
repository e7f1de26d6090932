using Segment = PacketModel.Node;

/// <summary>
/// Holds two Segment references; both start null.
/// </summary>
internal sealed class LinkPair
{
  internal Segment First;
  internal Segment Second;

  public LinkPair()
  {
  }
}
