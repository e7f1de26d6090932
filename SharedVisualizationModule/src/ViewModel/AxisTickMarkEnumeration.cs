/*
 * Names three tick mark styles an axis may use: none, centered, bordering.
 */
namespace SharedVisualizationModule.ViewModel
{
    public enum AxisTickMarkEnumeration
    {
        None,
        Centered,
        Bordering
    }
}
