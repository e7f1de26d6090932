using System.ComponentModel.Composition;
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
    }
}
