/*
 * Code-behind of the packets tab, exported both as itself and as IWorkflowTabView so the shell
 * adds it as a tab; "03" sets its place among the tabs.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Infrastructure.Services;
using Microsoft.Practices.Prism.Regions;

namespace PacketsModule.Views
{
    /// <summary>
    /// The packets tab: a region for each of PacketsDashboardRegionNames.
    /// </summary>
    [Export(typeof(IWorkflowTabView))]
    [Export]
    [ViewSortHint("03")]
    public partial class PacketsDashboardView : UserControl, IWorkflowTabView
    {
        public PacketsDashboardView()
        {
            InitializeComponent();
        }

        public string ItsTitle
        {
            // The shell shows this as the tab header.
            get { return "Packets"; }
        }
    }
}
