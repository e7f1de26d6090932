/*
 * Orders Node values by a key taken with the given function, smallest key first, using the key's
 * IComparable.CompareTo.
 */
using System;
using System.Collections.Generic;

namespace PacketModel
{
    public class AscendingComparator<T> : IComparer<Node> where T : IComparable
    {
        private readonly Func<Node, T> _func;

        public AscendingComparator(Func<Node, T> func)
        {
            _func = func;
        }

        public int Compare(Node x, Node y)
        {
            return _func(x).CompareTo(_func(y));
        }
    }
}
