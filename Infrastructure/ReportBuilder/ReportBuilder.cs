/*
 * Report contracts: a report delegate names its report, and ReportBuilderService is exported to
 * MEF.
 */
using System.ComponentModel.Composition;

namespace RalnoVan.ReportBuilder.Models
{
    /// <summary>
    /// Something that contributes a named report.
    /// </summary>
    public interface IReportDelegate
    {
        string ItsReportName { get; }
    }

    public interface IReportControlsHost
    {
    }

    public interface IReportBuilderService
    {
    }

    /// <summary>
    /// Exported under the interface type, so importers of IReportBuilderService receive this class.
    /// </summary>
    [Export(typeof(IReportBuilderService))]
    public class ReportBuilderService : IReportBuilderService
    {
    }
}
