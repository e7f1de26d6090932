/*
 * Describes one chart axis: its tick elements, label placement, tick-mark style and unit text,
 * plus a value range and a time range. AbstractPresenter's ValueY scales against the value range,
 * and TimeX scales against the time range.
 */
using System.Collections.Generic;
using PacketModel;

namespace SharedVisualizationModule.ViewModel 
{
    public class AxisDescriptor
    {
        /// <summary>
        /// This field is static, so it is shared by every descriptor rather than held per instance,
        /// and it stays null until assigned.
        /// </summary>
        public static object ItsAxisDescriptorListLock;
        public List<AxisDescriptorElement> ItsAxisDescriptorList { get; set; }
        public AxisLabelPlacementEnumeration ItsLabelPlacment { get; set; }
        public ScalarDescriptor ItsScalarDescriptor { get; set; }
        public AxisTickMarkEnumeration ItsTickMarkControl { get; set; }
        public TimeDescriptor ItsTimeDescriptor { get; set; }
        public string ItsUnitString { get; set; }

        private List<AxisDescriptorElement> _itsAxisDescriptorList;
        private AxisLabelPlacementEnumeration _labelPlacement;
        private ScalarDescriptor _scalarDescriptor;
        private AxisTickMarkEnumeration _tickMarkControl; 
        private TimeDescriptor _timeDescriptor;
        private string _unitString;
    }
}
