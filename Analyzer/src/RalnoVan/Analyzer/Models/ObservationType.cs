/*
 * Lists three kinds of observation: an issue, a table, and a solution.
 */
namespace RalnoVan.Analyzer.Models
{
    public enum ObservationType
    {
        Issue,
        Table,
        Solution
    }
}
