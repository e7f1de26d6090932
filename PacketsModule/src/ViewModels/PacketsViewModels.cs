using System.ComponentModel.Composition;

namespace PacketsModule.ViewModels
{
    /// <summary>
    /// View model of the packet table.
    /// </summary>
    [Export]
    public class PacketDataTableViewModel
    {
    }

    /// <summary>
    /// Moves between the tabs of the packets dashboard.
    /// </summary>
    [Export]
    public class PacketsDashboardTabsNavigator
    {
    }
}
