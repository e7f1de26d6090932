/*
 * Code-behind for a tab view, tracking whether a close is manual.
 */
using System.Windows.Controls;

namespace Filters.Views
{
    public partial class FilterTabsView : UserControl
    {
        #region Fields

        private bool _isManuallyClosing;

        #endregion Fields
    }
}
