/*
 * Describes one axis tick: its position as a time or as a value, its label text and the value step
 * to the next label.
 */
using System;
namespace SharedVisualizationModule.ViewModel 
{
    public class AxisDescriptorElement
    {
        public DateTime ItsCenterTime { get; set; }
        public double ItsCenterValue { get; set; }
        public string ItsLabelString { get; set; }
        public double ItsValueStepBetweenLabels { get; set; }

        private DateTime _centerTime;
        private double _centerValue;
        private string _labelString;
        private double _valueStepBetweenLabels;
        
    }
}
