/*
 * Appends ints into an array that starts with 16 slots and doubles when full; ToArray copies only
 * the filled part.
 */
using System;

internal class IntList
{
  private int[] _items;
  private int _count;

  public int Count
  {
    get
    {
      return this._count;
    }
  }

  public int this[int index]
  {
    get
    {
      return this._items[index];
    }
  }

  public IntList()
  {
    this._items = new int[16];
  }

  public int Add(int value)
  {
    if (this._count == this._items.Length)
    {
      // Length is at least 16 here, so doubling always grows the array, for example from 16 to 32.
      int[] grown = new int[this._count * 2];
      Array.Copy(this._items, 0, grown, 0, this._count);
      this._items = grown;
    }
    this._items[this._count] = value;
    return this._count++;
  }

  public int[] ToArray()
  {
    int[] result = new int[this._count];
    Array.Copy(this._items, 0, result, 0, this._count);
    return result;
  }
}
