/*
 * Extends the base report with a list of strings, one per table row.
 */
using System.Collections.Generic;

namespace RalnoVan.Analyzer.Models
{
    public class ObservationTableReport : ObservationReport
    {
        private IList<string> _itsRows;

        public IList<string> ItsRows
        {
            get { return _itsRows; }
            set { _itsRows = value; }
        }
    }
}
