/*
 * Code-behind for a view that reacts when its root control's data context changes by casting the
 * new value to an AccessPoint.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoVan.Shared.CoreWiFi.Model;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for BssidActiveSelectionView.xaml
    /// </summary>
    public partial class BssidActiveSelectionView : UserControl
    {
        public BssidActiveSelectionView()
        {
            InitializeComponent();
            userControl.DataContextChanged += BSSIDActiveSelectionView_DataContextChanged;
        }

        private void BSSIDActiveSelectionView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null context casts to null without error, but any value that is not an AccessPoint
            // throws InvalidCastException.
            var node = (AccessPoint)e.NewValue;
        }
    }
}
