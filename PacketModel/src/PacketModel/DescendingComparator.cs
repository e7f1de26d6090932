/*
 * Orders Node values largest key first by comparing the second node's key against the first's with
 * CompareTo.
 */
using System;
using System.Collections.Generic;

namespace PacketModel
{
    public class DescendingComparator<T> : IComparer<Node> where T : IComparable
    {
        private readonly Func<Node, T> _func;

        public DescendingComparator(Func<Node, T> func)
        {
            _func = func;
        }

        public int Compare(Node x, Node y)
        {
            return _func(y).CompareTo(_func(x));
        }
    }
}
