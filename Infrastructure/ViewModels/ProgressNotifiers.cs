using System.ComponentModel.Composition;

namespace Infrastructure.ViewModels
{
    [Export]
    public class ProgressNotificationViewModel
    {
    }

    [Export]
    public class ProcessingProgressNotifier
    {
    }

    [Export]
    public class LoadingProgressNotifier
    {
    }

    /// <summary>
    /// Tells the user that a capture step is under way.
    /// </summary>
    [Export]
    public class CapturingProgressNotifier : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        private string itsBusyMessage;

        /// <summary>
        /// Gets the text of the busy indicator; null while it is hidden.
        /// </summary>
        public string ItsBusyMessage
        {
            get { return itsBusyMessage; }
            private set
            {
                itsBusyMessage = value;
                OnPropertyChanged("ItsBusyMessage");
            }
        }

        public void ShowBusyIndicator(string message)
        {
            ItsBusyMessage = message;
        }

        public void HideBusyIndicator()
        {
            ItsBusyMessage = null;
        }
    }
}
