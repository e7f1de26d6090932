using RalnoVan.Infrastructure.Events;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.Infrastructure.ViewModels;
using System;
using System.ComponentModel.Composition;
using CaptureModule.Services;

namespace CaptureModule.ViewModels
{
    /// <summary>
    /// ViewModel for the view that displays the details of the current capture
    /// </summary>
    [Export]
    public partial class CaptureDetailsViewModel : NotificationObject, IDisposable
    {
        /// <summary>
        /// Reference to the CaptureHandler singleton that has all of the capture data and packet handling
        /// </summary>
        [Import]
        private CaptureHandler theirCaptureHandler;

        /// <summary>
        /// pointer to the leana logger
        /// </summary>
        [Import]
        private ILeanalyticsLogger itsLogger;

        /// <summary>
        /// Stores the value of the capture file size
        /// </summary>
        private string itsFileSizeString;

        /// <summary>
        /// Stores the value of the file duration
        /// </summary>
        private string itsDurationString;

        /// <summary>
        /// Stores the value of the total number of packets captured
        /// </summary>
        private string itsTotalPacketsString;

        /// <summary>
        /// Stores the value of the total number of bad packets captured
        /// </summary>
        private string itsBadPacketsString;

        /// <summary>
        /// Records the EventAggregator object that will manage the applications events
        /// </summary>
        private readonly IEventAggregator itsAggregator;

        /// <summary>
        /// Token for the Subscribed Event from the filter, so that it can be unsubscribed later
        /// </summary>
        private SubscriptionToken itsFilterResultsSubscriptionToken;

        /// <summary>
        /// Token for the Subscribed Event from capture handler when it's completed all analysis
        /// </summary>
        private SubscriptionToken itsAnalysisCompletedSubscriptionToken;

        /// <summary>
        /// Cancelation Token Source so that the reset request can be cancelled
        /// </summary>
        private System.Threading.CancellationTokenSource itsResetRequestCancellationTokenSource;

        /// <summary>
        /// determines if the capture is in progress, if so, it means the user is trying to save a new file
        /// </summary>
        private bool itsCaptureInProgressFlag ;

        /// <summary>
        /// Gets or sets the file size string for the capture window display
        /// </summary>
        public string ItsFileSizeString
        {
            // These four strings back the details display and are stored as given.
            get
            {
                return itsFileSizeString;
            }
            set
            {
                // No change notification is raised, so a binding will not refresh when this is
                // assigned in code.
                itsFileSizeString = value;
            }
        }

        /// <summary>
        /// Gets or sets the duration string for the capture window display
        /// </summary>
        public string ItsDurationString
        {
            get
            {
                return itsDurationString;
            }
            set
            {
                // As with file size, assigning here raises no PropertyChanged.
                itsDurationString = value;
            }
        }

        /// <summary>
        /// Gets or sets the TotalPacketString for display in the capture window
        /// </summary>
        public string ItsTotalPacketsString
        {
            get 
            {
                return itsTotalPacketsString;
            }
            set 
            {
                // Holds formatted text, not a number; it is not derived from the capture handler's
                // counters here.
                itsTotalPacketsString = value;
            }
        }

        /// <summary>
        /// Gets or sets the string for displayed for the Total Bad Packets
        /// </summary>
        public string ItsBadPacketsString
        {
            get
            {
                return itsBadPacketsString;
            }
            set
            {
                // Raises no notification; the view only shows the value it read at binding time.
                itsBadPacketsString = value;
            }
        }

        /// <summary>
        /// Gets or sets the boolean value that determines if the current Capture is still in progress
        /// or if the user is attempting to save a new file
        /// </summary>
        public bool ItsCaptureInProgressFlag
        {
            // True means a capture is still running, so a save request is for a new file.
            get
            {
                return itsCaptureInProgressFlag;
            }
            set
            {
                // Stored as given; nothing here acts on the change.
                itsCaptureInProgressFlag = value;
            }
        }

        public void Dispose()
        {
            itsFilterResultsSubscriptionToken?.Dispose();
            itsAnalysisCompletedSubscriptionToken?.Dispose();
            itsResetRequestCancellationTokenSource?.Cancel();
            itsResetRequestCancellationTokenSource?.Dispose();
        }
    }
}
