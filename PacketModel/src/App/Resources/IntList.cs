/*
 * A growable list of ints backed by an array that starts at 16 slots and doubles when full. Values
 * can only be appended, read by index or copied out.
 */
using System;

namespace App.Resources
{
    internal class IntList
    {
        private int[] _items;
        private int _count;

        public int Count
        {
            get { return _count; }
        }

        public int this[int index]
        {
            get { return _items[index]; }
        }

        public IntList()
        {
            _items = new int[16];
        }

        /// <summary>
        /// A full array doubles first, so the 17th Add grows capacity from 16 to 32. Returns the
        /// index the value was stored at.
        /// </summary>
        public int Add(int value)
        {
            if (_count == _items.Length)
            {
                int[] grown = new int[_count * 2];
                Array.Copy(_items, 0, grown, 0, _count);
                _items = grown;
            }
            _items[_count] = value;
            return _count++;
        }

        public int[] ToArray()
        {
            int[] result = new int[_count];
            Array.Copy(_items, 0, result, 0, _count);
            return result;
        }
    }
}
