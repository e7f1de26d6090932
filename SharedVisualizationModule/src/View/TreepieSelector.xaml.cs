using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for TreepieSelector.xaml
    /// </summary>
    public partial class TreepieSelector : UserControl
    {
    }
}
