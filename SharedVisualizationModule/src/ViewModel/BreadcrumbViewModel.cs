using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.ViewModel;

namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// View model of the breadcrumb shown in the tab header.
    /// </summary>
    [Export]
    public class BreadcrumbViewModel : NotificationObject
    {
    }
}
