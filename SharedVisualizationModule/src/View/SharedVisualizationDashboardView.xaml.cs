using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for SharedVisualizationDashboardView.xaml
    /// </summary>
    public partial class SharedVisualizationDashboardView : UserControl
    {
    }
}
