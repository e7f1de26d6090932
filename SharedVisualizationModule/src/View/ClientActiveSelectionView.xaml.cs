using RalnoVan.Shared.CoreWiFi.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for ClientActiveSelectionView.xaml
    /// </summary>
    public partial class ClientActiveSelectionView : UserControl
    {
        public ClientActiveSelectionView()
        {
            InitializeComponent();

            userControl.DataContextChanged += ClientActiveSelectionView_DataContextChanged;
            // Stays blank until the first Client arrives.
            macAddr.Text = "";
            // Binds nodeName to the view itself, so it does not inherit the Client.
            nodeName.DataContext = this;
        }

        /// <summary>
        /// Init the larger version of the selected client to display the data corrently 
        /// uses the datacontext from the clickable list.
        /// </summary>
        void ClientActiveSelectionView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext (selection cleared) leaves the texts as they are; otherwise it must
            // be a Client with a non-null MacAddr, or the cast or the reads below throw.
            var node = (Client)e.NewValue;
            if (node == null)
            {
                return;
            }

            nodeName.Text = node.Ssid;
            vendor.Text = node.Vendor;

            macAddr.Text = node.MacAddr.ToUpper();

        }


    }
}
