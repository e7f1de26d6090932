/*
 * Bundles the reports of the access points on one channel with that channel's air-time breakdown.
 */
using System.Collections.Generic;

namespace RalnoVan.Analyzer.Models
{
    public class ChannelObservationReport
    {
        private List<AccessPointObservationReport> _itsAccessPointObservationReports;
        private AirTimeBreakdownData _itsAirTimeBreakdownData;
        private int _itsChannel;

        public List<AccessPointObservationReport> ItsAccessPointObservationReports
        {
            get { return _itsAccessPointObservationReports; }
            set { _itsAccessPointObservationReports = value; }
        }

        public AirTimeBreakdownData ItsAirTimeBreakdownData
        {
            get { return _itsAirTimeBreakdownData; }
            set { _itsAirTimeBreakdownData = value; }
        }

        /// <summary>
        /// Only code inside this class can set the channel, and until it does the value reads 0.
        /// </summary>
        public int ItsChannel
        {
            get { return _itsChannel; }
            private set { _itsChannel = value; }
        }
    }
}
