/*
 * Keeps ints in an array that starts at 16 slots and doubles when full. Add returns each value's
 * index, the indexer reads by it, and ToArray copies out only the filled part. Translate
 * separately maps an int to a fixed result.
 */
using System;

namespace RalnoVan.Capture
{
  internal class ItemList
  {
    private int[] items;
    private int count;

    public int Count => count;

    public int this[int index] => items[index];

    public ItemList() => items = new int[16];

    public int Add(int value)
    {
      if (count == items.Length)
      {
        // A full list doubles its capacity, for example from 16 to 32, and copies the filled slots
        // across before the new value is written.
        int[] grown = new int[count * 2];
        Array.Copy(items, 0, grown, 0, count);
        items = grown;
      }
      items[count] = value;
      return count++;
    }

    public int[] ToArray()
    {
      int[] result = new int[count];
      Array.Copy(items, 0, result, 0, count);
      return result;
    }

    internal static int Translate(int value)
    {
      int key = value;
      // The switch works on the input minus a fixed offset, so the case labels are offsets and not
      // raw values. Inputs outside the returning cases, except one value checked in default, reach
      // the final return.
      switch (key - (unchecked(-(-(1680232278 ^ -1092878260))) ^ -621129889))
      {
        default:
          if (key == ~~~~81)
            return ~(unchecked(-~~118076308) ^ -2006568600 ^ -516489329 ^ -1851358589);

          break;
        case 3:
          return unchecked(-(-(-(-1589521106 ^ -1929828500 ^ -663065906)) ^ -171796324));
        case 1:
          return ~~(818356101 ^ 1989527124) ^ -1179834841;
        case 0:
          return unchecked(-~~~-(8));
        case 6:
          return ~(~(-1667643388 ^ -274649253) ^ -1933109066);
        case 2:
          break;
        case 4:
          break;
        case 5:
          break;
      }
      return unchecked(-~~-(-(1)));
    }
  }
}
