/*
 * Declares a static class with no members, so it carries no state.
 */
namespace PacketModel
{
    public static class NodeComparatorFactory
    {
    }
}
