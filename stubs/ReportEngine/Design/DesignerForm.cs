// Stand-in for the report engine's designer: it shows the report's name, file and page
// names and edits nothing.
using System.Collections.Generic;
using FastReport.Forms;

namespace FastReport.Design
{
  /// <summary>
  /// The designer window: report name, file and the names of its pages.
  /// </summary>
  public class DesignerForm : StandInForm
  {
    public DesignerForm(Report report)
      : base("Designer", Describe(report))
    {
    }

    private static string[] Describe(Report report)
    {
      List<string> lines = new List<string>();
      lines.Add("Report: " + report.ReportName);
      lines.Add("File: " + report.FileName);
      lines.Add("Pages:");
      foreach (string name in report.PageNames)
        lines.Add("  " + name);
      lines.Add("The stand-in designer cannot edit the report.");
      return lines.ToArray();
    }
  }
}
