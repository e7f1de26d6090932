/// <summary>
/// Holds an X and Y integer pair as a mutable value type.
/// </summary>
internal struct Position
{
  public int X;
  public int Y;
}
