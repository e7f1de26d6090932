using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using CaptureModule.ViewModels;

namespace CaptureModule.Views
{
    /// <summary>
    /// Control view for Chanalyzer Pro
    /// </summary>
    [Export(typeof(CaptureControlView))]
    public partial class CaptureControlView : UserControl
    {
        /// <summary>
        /// Declared but never read or set in this class.
        /// </summary>
        private bool isInitialized;

        public CaptureControlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the instance of the View's viewmodel.
        /// </summary>
        [Import]
        private CaptureControlViewModel ItsViewModel
        {
            set { DataContext = value; }
        }

        /// <summary>
        /// The band radio buttons are named after the bands they choose.
        /// </summary>
        private void OnBandChecked(object sender, RoutedEventArgs e)
        {
            ((CaptureControlViewModel)DataContext).ItsChannelBand = (CaptureControlViewModel.ChannelBandEnum)Enum.Parse(typeof(CaptureControlViewModel.ChannelBandEnum), ((RadioButton)sender).Name);
        }

        /// <summary>
        /// The bonding radio buttons are named after the bonding values they choose.
        /// </summary>
        private void OnBondChecked(object sender, RoutedEventArgs e)
        {
            ((CaptureControlViewModel)DataContext).ItsBondedChannelValue = (RalnoVan.Capture.ChannelBondValuesEnum)Enum.Parse(typeof(RalnoVan.Capture.ChannelBondValuesEnum), ((RadioButton)sender).Name);
        }
    }
}
