/*
 * Binary tree node for Huffman decoding; inner nodes branch left or right and leaves carry a
 * symbol.
 */
namespace App.Resources
{
    internal sealed class HuffmanNode
    {
        internal bool IsLeaf;
        internal ushort Symbol;
        internal HuffmanNode Left;
        internal HuffmanNode Right;
    }
}
