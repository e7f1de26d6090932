/*
 * Exposes one bindable string, Title, on the treepie title control, registered with a null default
 * and no change callback.
 */
using System.Windows;
using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for TreepieTitleUserControl.xaml
    /// </summary>
    public partial class TreepieTitleUserControl
    {
        public static DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(TreepieTitleUserControl), new PropertyMetadata(null));

        public string Title { get; set; }
    }
}
