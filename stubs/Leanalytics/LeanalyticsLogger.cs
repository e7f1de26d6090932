// Stand-in for the analytics service this program reports to: a plain logger that sends
// nothing anywhere, so the parts that import ILeanalyticsLogger can be composed.
using System.ComponentModel.Composition;
using RalnoVan.Leanalytics.Interfaces;

namespace RalnoVan.Leanalytics
{
    [Export(typeof(ILeanalyticsLogger))]
    public class LeanalyticsLogger : ILeanalyticsLogger
    {
    }
}
