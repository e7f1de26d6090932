/*
 * Base report entry with an action text, an info text and an observation type.
 */
namespace RalnoVan.Analyzer.Models
{
    public class ObservationReport
    {
        private string _itsAction;
        private string _itsInfo;
        private ObservationType _itsObservationType;

        public string ItsAction
        {
            get { return _itsAction; }
            set { _itsAction = value; }
        }

        public string ItsInfo
        {
            get { return _itsInfo; }
            set { _itsInfo = value; }
        }

        public ObservationType ItsObservationType
        {
            get { return _itsObservationType; }
            // Protected setter: only this class and its subclasses can set the type, so otherwise
            // it keeps the enum's default value.
            protected set { _itsObservationType = value; }
        }
    }
}
