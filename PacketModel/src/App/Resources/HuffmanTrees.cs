/*
 * Pairs the literal/length tree with the distance tree for decoding a compressed block.
 */
namespace App.Resources
{
    internal sealed class HuffmanTrees
    {
        internal HuffmanNode Literal;
        internal HuffmanNode Distance;
    }
}
