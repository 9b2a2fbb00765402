// Stand-in for the report engine's export base: the export-options dialog names the export
// and the report; the stand-in writes no file unless an export overrides Export.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FastReport.Forms;

namespace FastReport.Export
{
  /// <summary>
  /// The base of every export.
  /// </summary>
  public abstract class ExportBase : Component
  {
    /// <summary>
    /// The pages to export: "" for all, or numbers and ranges such as "1", "1,3", "2-4".
    /// </summary>
    public string PageNumbers { get; set; } = "";

    /// <summary>
    /// Shows the export's options dialog (non-blocking).
    /// </summary>
    public void Export(Report report)
    {
      ShowDialog(report);
    }

    /// <summary>
    /// Shows the options dialog with the file name; no file is written.
    /// </summary>
    public virtual void Export(Report report, string fileName)
    {
      ShowDialog(report, "File: " + fileName, "The stand-in writes no file.");
    }

    private void ShowDialog(Report report, params string[] more)
    {
      List<string> lines = new List<string>();
      lines.Add("Report: " + report.ReportName);
      lines.Add("Pages: " + report.PreparedPages.Count);
      lines.AddRange(more);
      new StandInForm(GetType().Name, lines.ToArray()).Show();
    }

    /// <summary>
    /// The 0-based indexes PageNumbers chooses among count pages, in the order given.
    /// </summary>
    internal List<int> GetPageIndexes(int count)
    {
      List<int> result = new List<int>();
      if (String.IsNullOrWhiteSpace(PageNumbers))
      {
        for (int i = 0; i < count; i++)
          result.Add(i);
        return result;
      }
      foreach (string part in PageNumbers.Split(','))
      {
        string[] range = part.Split('-');
        int first, last;
        if (!int.TryParse(range[0].Trim(), out first))
          continue;
        last = first;
        if (range.Length > 1 && !int.TryParse(range[1].Trim(), out last))
          continue;
        for (int n = first; n <= last; n++)
          if (n >= 1 && n <= count)
            result.Add(n - 1);
      }
      return result;
    }
  }
}
