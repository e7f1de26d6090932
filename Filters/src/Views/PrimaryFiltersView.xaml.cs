/*
 * Code-behind for a filters view, noting whether filter text loaded.
 */
using System.Windows.Controls;

namespace Filters.Views
{
    public partial class PrimaryFiltersView : UserControl
    {
        #region Fields

        private bool _filterTextLoaded;

        #endregion Fields
    }
}
