/*
 * An exported view model for a bar chart. It exposes the bars, the title, the min and max labels,
 * a unit label, the chart height and a flag for showing values as percentages, all as plain
 * auto-properties for the view to bind.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.ViewModel;
using SharedVisualizationModule.View;
using PacketModel;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public class BarChartViewModel : NotificationObject
    {
        public double ItsBarChartHeight { get; set; }

        /// <summary>
        /// Starts null until assigned, so the view has no bars before then.
        /// </summary>
        public ObservableCollection<BarChartBar> ItsDisplayableDataCollection { get; set; }

        public string ItsGraphTitle { get; set; }

        public string ItsMaxLabel { get; set; }

        public string ItsMinLabel { get; set; }

        public bool ItsShowAsPercentageFlag { get; set; }

        public string ItsUnitLabel { get; set; }

        private double _barChartHeight;
        private ObservableCollection<BarChartBar> _displayableDataCollection;

        private string _maxKey;
        private string _minKey;

        private string _graphTitle;

        private bool _showAsPercentageFlag;

        private string _unitLabel;
    }
}
