using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// The control that selects the time range of the slidie.
    /// </summary>
    public class RangeSlider : Control
    {
    }
}
