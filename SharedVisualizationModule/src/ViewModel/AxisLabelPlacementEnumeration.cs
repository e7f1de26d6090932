/*
 * Lists where an axis may place labels: none, min, max or both.
 */
namespace SharedVisualizationModule.ViewModel
{
    public enum AxisLabelPlacementEnumeration
    {
        None,
        Min,
        Max,
        MinMax
    }
}
