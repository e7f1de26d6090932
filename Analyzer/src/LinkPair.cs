using PacketModel;

/// <summary>
/// Holds two node references; both start null.
/// </summary>
internal sealed class LinkPair
{
  internal Node First;
  internal Node Second;

  public LinkPair()
  {
  }
}
