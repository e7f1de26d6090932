/*
 * Declares the bindable inputs of a bar chart view and the item type for each bar it shows. The
 * view registers its inputs as dependency properties owned by BarChartView and gets a
 * BarChartViewModel through MEF property import. Each BarChartBar pairs a key with an actual
 * value, a scaled value, a brush for its colour and a unit label, and inherits Prism's
 * NotificationObject for change notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for BarChartView.xaml
    /// </summary>
    public partial class BarChartView
    {
        /// <summary>
        /// No PropertyMetadata is given here or in the other registrations of this class. Each
        /// default is therefore the type's own default, null or false for ShowAsPercentage, and no
        /// change callback runs.
        /// </summary>
        public static readonly DependencyProperty BarChartHeightProperty =
            DependencyProperty.Register("BarChartHeight", typeof (string), typeof (BarChartView));

        public static readonly DependencyProperty DataDictionaryProperty =
            DependencyProperty.Register("DataDictionary", typeof (Dictionary<double, double>), typeof (BarChartView));

        /// <summary>
        /// An ObservableCollection lets a bound items control follow bars being added or removed
        /// without the property being set again.
        /// </summary>
        public static readonly DependencyProperty DisplayableDataCollectionProperty =
            DependencyProperty.Register("DisplayableDataCollection", typeof (ObservableCollection<BarChartBar>),
                                        typeof (BarChartView));

        public static readonly DependencyProperty GraphTitleProperty =
            DependencyProperty.Register("GraphTitle", typeof (string), typeof (BarChartView));

        public static readonly DependencyProperty ShowAsPercentageProperty =
            DependencyProperty.Register("ShowAsPercentage", typeof (bool), typeof (BarChartView));

        public static readonly DependencyProperty UnitLabelProperty =
            DependencyProperty.Register("UnitLabel", typeof (string), typeof (BarChartView));

        #region Properties
        public string BarChartHeight { get; set; }
        public Dictionary<double, double> DataDictionary { get; set; }
        public ObservableCollection<BarChartBar> DisplayableDataCollection { get; set; }
        public string GraphTitle { get; set; }
        public bool ShowAsPercentage { get; set; }
        public string UnitLabel { get; set; }

        /// <summary>
        /// MEF sets this private import only when the view is composed through a container.
        /// </summary>
        [Import]
        private BarChartViewModel ViewModel { get; set; }
        #endregion
    }

    public class BarChartBar : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        #region Fields
        private double _actualValue;
        private System.Windows.Media.SolidColorBrush _barColor;
        private double _key;
        private double _scaledValue;
        private string _unitLabel;
        #endregion

        #region Properties
        public double ItsActualValue { get; set; }

        public System.Windows.Media.SolidColorBrush ItsBarColor { get; set; }

        public double ItsKey { get; set; }

        public double ItsScaledValue { get; set; }

        public string ItsUnitLabel { get; set; }
        #endregion
    }
}
