using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for RadioActiveSelectionView.xaml
    /// </summary>
    public partial class RadioActiveSelectionView : UserControl
    {
    }
}
