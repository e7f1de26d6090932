/*
 * Carries five percentages that split air time into control, data, management, other-network and
 * retransmit shares, as plain read-write properties. No range checks are made, and nothing
 * enforces that the values add up to any total.
 */
namespace RalnoVan.Analyzer.Models
{
    public class AirTimeBreakdownData
    {
        /// <summary>
        /// Each field reads 0.0 until set, and this class does not fix whether values run from 0 to
        /// 1 or from 0 to 100.
        /// </summary>
        private double _itsControlPercent;
        private double _itsDataPercent;
        private double _itsManagementPercent;
        private double _itsOtherNetworksPercent;
        private double _itsRestransmitsPercent;

        public double ItsControlPercent
        {
            get { return _itsControlPercent; }
            set { _itsControlPercent = value; }
        }

        public double ItsDataPercent
        {
            get { return _itsDataPercent; }
            set { _itsDataPercent = value; }
        }

        public double ItsManagementPercent
        {
            get { return _itsManagementPercent; }
            set { _itsManagementPercent = value; }
        }

        public double ItsOtherNetworksPercent
        {
            get { return _itsOtherNetworksPercent; }
            set { _itsOtherNetworksPercent = value; }
        }

        public double ItsRestransmitsPercent
        {
            get { return _itsRestransmitsPercent; }
            set { _itsRestransmitsPercent = value; }
        }
    }
}
