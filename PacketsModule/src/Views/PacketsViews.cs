using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace PacketsModule.Views
{
    /// <summary>
    /// The small treepie of the packets dashboard.
    /// </summary>
    [Export]
    public class MiniTreepieView : UserControl
    {
    }

    /// <summary>
    /// The table of the packets.
    /// </summary>
    [Export]
    public class PacketDataTableView : UserControl
    {
    }
}
