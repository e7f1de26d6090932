/*
 * A user control exported to MEF under the IHeaderTabElement contract; it carries an arbitrary
 * ItsTag object and receives a BreadcrumbViewModel through a private import.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Filters.Models;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for BreadcrumbUserControl.xaml
    /// </summary>
    [Export(typeof (IHeaderTabElement))]
    public partial class BreadcrumbUserControl : UserControl, IHeaderTabElement
    {
        private object _tag;

        public object ItsTag { get; set; }

        [Import]
        private BreadcrumbViewModel ViewModel { get; set; }
    }
}
