/*
 * Pairs a list of issue reports with a list of solution reports; the two lists are set
 * independently and stay null until assigned.
 */
using System.Collections.Generic;

namespace RalnoVan.Analyzer.Models
{
    public class Observation
    {
        private IList<ObservationReport> _itsIssues;
        private IList<ObservationReport> _itsSolutions;

        public IList<ObservationReport> ItsIssues
        {
            get { return _itsIssues; }
            set { _itsIssues = value; }
        }

        public IList<ObservationReport> ItsSolutions
        {
            get { return _itsSolutions; }
            set { _itsSolutions = value; }
        }
    }
}
