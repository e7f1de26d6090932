using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using CaptureModule.ViewModels;
using Infrastructure.Services;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Regions;

namespace CaptureModule.Views
{
    /// <summary>
    /// Interaction logic for CaptureDashboardView.xaml
    /// </summary>
    [Export(typeof(IWorkflowTabView))]
    [Export]
    [ViewSortHint("02")]
    public partial class CaptureDashboardView : UserControl, IWorkflowTabView, IActiveAware
    {
        /// <summary>
        /// Set once by MEF through ItsViewModel below.
        /// </summary>
        private CaptureDashboardViewModel theirViewModel;

        /// <summary>
        /// Backing field for IActiveAware.IsActive.
        /// </summary>
        private bool isActive;

        /// <summary>
        /// Raised when the value of IsActive changes.
        /// Imlements IActiveAware
        /// </summary>
        public event EventHandler IsActiveChanged;

        /// <summary>
        /// True until the view is first loaded.
        /// </summary>
        private bool isFirstLoad = true;

        public CaptureDashboardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the first viewmodel is kept; later imports are ignored, so the DataContext never
        /// changes after it is set.
        /// </summary>
        [Import]
        private CaptureDashboardViewModel ItsViewModel
        {
            get { return theirViewModel; }
            set
            {
                if (theirViewModel != null)
                {
                    // A second assignment does nothing.
                    return;
                }
                theirViewModel = value;
                // Becomes the binding source for the dashboard view.
                DataContext = theirViewModel;
            }
        }


        /// <summary>
        /// Gets the value of the title for the button that indicates this view in the dashboard explorer
        /// </summary>
        public string ItsTitle
        {
            // A fixed tab title that does not use the viewmodel's own title.
            get { return "Capture"; }
        }

        /// <summary>
        /// Gets or sets a flag that determines if this view is active or not.
        /// Imlements IActiveAware
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive != value)
                {
                    isActive = value;
                    IsActiveChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

    }
}
