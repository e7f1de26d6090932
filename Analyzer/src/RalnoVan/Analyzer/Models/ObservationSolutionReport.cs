/*
 * Extends the base report with a reference to another report, held as its issue.
 */
namespace RalnoVan.Analyzer.Models
{
    public class ObservationSolutionReport : ObservationReport
    {
        private ObservationReport _itsIssue;

        public ObservationReport ItsIssue
        {
            get { return _itsIssue; }
            set { _itsIssue = value; }
        }
    }
}
