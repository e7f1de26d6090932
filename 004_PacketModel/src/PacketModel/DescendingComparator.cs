using System;
using System.Collections.Generic;

namespace PacketModel
{
    /// <summary>
    /// Compares nodes by the key the function selects, in descending order.
    /// </summary>
    public class DescendingComparator<T> : IComparer<Node> where T : IComparable
    {
        private readonly Func<Node, T> _func;
    }
}
