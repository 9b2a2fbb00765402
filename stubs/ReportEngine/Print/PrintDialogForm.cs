// Stand-in for the report engine's print dialog: it names the report and the pages and
// prints nothing.
using FastReport.Forms;

namespace FastReport.Print
{
  /// <summary>
  /// The print dialog: report name, current page and page count.
  /// </summary>
  public class PrintDialogForm : StandInForm
  {
    public PrintDialogForm(Report report, int pageNo)
      : base("Print", "Report: " + (report == null ? "" : report.ReportName),
        "Current page: " + pageNo,
        "Page count: " + (report == null ? 0 : report.PreparedPages.Count),
        "The stand-in does no printing.")
    {
    }
  }
}
