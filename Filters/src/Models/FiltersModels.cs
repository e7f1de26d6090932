using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Filters.Models
{
    /// <summary>
    /// The filters panel of the packets dashboard.
    /// </summary>
    [Export]
    public class FiltersView : UserControl
    {
    }

    /// <summary>
    /// An element shown in a tab header.
    /// </summary>
    public interface IHeaderTabElement
    {
        object ItsTag { get; set; }
    }

    /// <summary>
    /// A node of the WiFi tree shown in the selection panel.
    /// </summary>
    public interface IWiFiNode
    {
    }
}
