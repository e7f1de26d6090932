/*
 * A MEF-exported user control that hosts report controls and serves as a report delegate named
 * "Channel Sweep Report", implementing Prism's IActiveAware so its active state can be tracked. It
 * receives a SlidieViewModel and a TreepieSelectorViewModel by MEF import.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using RalnoVan.ReportBuilder.Models;
using Microsoft.Practices.Prism;
using SharedVisualizationModule.ViewModel;
namespace SharedVisualizationModule.View
{
    /// <summary>
    ///     Interaction logic for SlidieComboView.xaml
    /// </summary>
    [Export]
    public partial class SlidieComboView : UserControl, IReportControlsHost, IReportDelegate, IActiveAware
    {
        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // Only a real change raises IsActiveChanged, so setting the same value twice fires
                // once; the ?. call skips raising when no handler is attached.
                if (_isActive != value)
                {
                    _isActive = value;
                    IsActiveChanged?.Invoke(this, System.EventArgs.Empty);
                }
            }
        }

        public event System.EventHandler IsActiveChanged;

        public string ItsReportName { get { return "Channel Sweep Report"; } }

        [Import]
        public SlidieViewModel SlidieViewModel { private get; set; }

        [Import]
        private TreepieSelectorViewModel TreepieSelectorViewModel { get; set; }
    }
}
