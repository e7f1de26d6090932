using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Windows.Interfaces;
using Microsoft.Practices.Prism.ViewModel;

namespace CaptureModule.ViewModels
{
    /// <summary>
    /// Viewmodel for the Capture Chanalyzer dashboard explorer view
    /// </summary>
    [Export]
    public class CaptureDashboardViewModel : NotificationObject, IDashboardView
    {
        /// <summary>
        /// Readonly and never assigned here, so the title stays null.
        /// </summary>
        private readonly string itsTitle;

        /// <summary>
        /// Gets a flag that represents if this view can be come active or not.
        /// </summary>
        public bool ItsCanBecomeActiveFlag { get; set; }

        /// <summary>
        /// Gets the value of the tabtag, which is a object that is 
        /// given to the tab view,
        /// see the TabTag declaration in the ExplorerWindow viewmodel flag for more explanation
        /// </summary>
        public string ItsTabTag { get; set; }

        /// <summary>
        /// Gets the title that this view will appear as in the dashboard explorer's tabs
        /// </summary>
        public string ItsTitle
        {
            // Returns null because the field is never given a value.
            get {   return itsTitle; }
        }
    }
}
