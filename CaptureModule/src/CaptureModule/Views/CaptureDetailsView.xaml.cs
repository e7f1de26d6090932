using System.ComponentModel.Composition;
using System.Windows.Controls;
using CaptureModule.ViewModels;

namespace CaptureModule.Views
{
    /// <summary>
    /// Interaction logic for the CaptureDetailsView.xaml
    /// </summary>
    [Export]
    public partial class CaptureDetailsView : UserControl
    {
        /// <summary>
        /// is the flag that is set when the loaded event is raised
        /// so that when the view gets recreated, it starts values fresh
        /// </summary>
        private bool isFirstLoad = true;

        /// <summary>
        /// Gets or sets the instance of the View's viewmodel..
        /// </summary>
        [Import]
        private CaptureDetailsViewModel ItsViewModel
        {
            // Write-only, so MEF can set the viewmodel but nothing can read it back.
            set
            {
                if (DataContext != null)
                {
                    // Cleared first so bindings detach from the old viewmodel before the new one
                    // is attached.
                    DataContext = null;
                }
                DataContext = value;
            }
        }
    }
}
