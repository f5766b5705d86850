/*
 * A report view option passed to keyword queries; it has only IsShowReport.
 */
namespace Editor.Domain.Common.Report
{
    public class GridReportFilter
    {
        public bool IsShowReport { get; set; }
    }
}
