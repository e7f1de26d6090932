using System.Windows.Controls;

namespace CaptureModule.Views
{
    /// <summary>
    /// Control to indicate an indeterminate progress bar.
    /// </summary>
    public class IndeterminateProgressBar : UserControl
    {
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        private bool isRunning;
    }
}
