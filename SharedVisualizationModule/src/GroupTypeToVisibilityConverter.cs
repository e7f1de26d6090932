/*
 * Converts a GroupType binding value into Visible or Collapsed, one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RalnoVan.WiFi.Enums;

namespace SharedVisualizationModule
{
    [ValueConversion(typeof(GroupType), typeof(Visibility))]
    public partial class GroupTypeToVisibilityConverter : global::System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Visible where the value is the group type that the parameter names.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values are compared by their enum name text, so the XAML parameter can be a plain
            // string naming the member. A null parameter, a null value or any value that is not a
            // GroupType collapses the element.
            return value is GroupType && parameter != null && value.ToString() == parameter.ToString()
                       ? Visibility.Visible
                       : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting a visibility back into a group type is not supported, so any binding that
            // uses this converter must be one-way.
            throw new NotSupportedException();
        }
    }
}
