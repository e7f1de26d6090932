using System.Windows;
using System.Windows.Data;
using RalnoVan.WiFi.Enums;

namespace SharedVisualizationModule
{
    [ValueConversion(typeof(GroupType), typeof(Visibility))]
    public partial class GroupTypeToVisibilityConverter : global::System.Windows.Data.IValueConverter
    {
    }
}
