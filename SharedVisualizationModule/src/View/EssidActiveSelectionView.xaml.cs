/*
 * Shows the name of the selected network in the NodeName text block. The name comes from whichever
 * of two model types the view's data context holds.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoVan.Shared.CoreWiFi.Model;
using RalnoVan.WiFi.Presentation.SADataControl;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for EssidActiveSelectionView.xaml
    /// </summary>
    public partial class EssidActiveSelectionView : UserControl
    {
        public EssidActiveSelectionView()
        {
            InitializeComponent();
            userControl.DataContextChanged += userControl_DataContextChanged;
            // NodeName's own bindings resolve against this view rather than the selected network.
            NodeName.DataContext = this;
        }

        void userControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // SADataEssid is tested first and supplies Ssid, while Essid supplies Name. A null or
            // any other value leaves the previous text showing.
            if (e.NewValue is SADataEssid)
            {
                NodeName.Text = ((SADataEssid)e.NewValue).Ssid;
            }
            else if (e.NewValue is Essid)
            {
                NodeName.Text = ((Essid)e.NewValue).Name;
            }
        }
    }
}
