using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for RootActiveSelectionView.xaml
    /// </summary>
    public partial class RootActiveSelectionView : UserControl
    {
    }
}
