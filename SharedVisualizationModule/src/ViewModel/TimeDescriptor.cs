/*
 * Holds a minimum and a maximum DateTime and derives their span as ItsRange, which comes out
 * negative when the maximum is earlier than the minimum.
 */
using System;

namespace SharedVisualizationModule.ViewModel
{
    public class TimeDescriptor
    {
        private DateTime _maxTime;
        private DateTime _minTime;

        public DateTime ItsMaxValue { get; set; }

        public DateTime ItsMinValue { get; set; }

        public TimeSpan ItsRange
        {
            get { return (ItsMaxValue - ItsMinValue); }
        }
    }
}
