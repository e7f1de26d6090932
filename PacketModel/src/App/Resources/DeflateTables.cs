using System;

namespace App.Resources
{
    /// <summary>
    /// A code and its length, as the inflater fills them in.
    /// </summary>
    internal struct Point2D
    {
        internal int X;
        internal int Y;
    }

    /// <summary>
    /// Only the members the inflater names: this format hides the program's own resources, so
    /// no tables are held and no codes are built here.
    /// </summary>
    internal static class DeflateTables
    {
        internal static HuffmanTrees FixedTrees => throw new NotSupportedException();

        internal static int[] DistanceBase => throw new NotSupportedException();

        internal static int[] DistanceExtraBits => throw new NotSupportedException();

        internal static int[] CodeLengthOrder => throw new NotSupportedException();

        internal static HuffmanTrees BuildTrees(Point2D[] literal, Point2D[] distance) => throw new NotSupportedException();

        internal static void GetLengthInfo(int symbol, out int baseLength, out int extraBits) => throw new NotSupportedException();

        internal static Point2D[] CreateCodes(int[] lengths) => throw new NotSupportedException();

        internal static HuffmanNode BuildTree(Point2D[] codes) => throw new NotSupportedException();

        internal static void AssignCodes(Point2D[] codes) => throw new NotSupportedException();
    }
}
