/*
 * Static class holding a shared list of WPF colors and an integer color index.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace PacketModel
{
    public static class NodeColorFactory
    {
        private static List<Color> _nodeColors;
        private static int _colorId;
    }
}
