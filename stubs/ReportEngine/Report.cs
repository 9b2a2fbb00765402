// Stand-in for the report engine's report object: it reads a report file (XML), keeps the
// registered data and prepares one page for each ReportPage element of the file.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Design;
using FastReport.Export;
using FastReport.Preview;
using FastReport.Utils;

namespace FastReport
{
  /// <summary>
  /// A report: its file, its data and its prepared pages.
  /// </summary>
  public class Report : Component
  {
    private readonly List<string> pageNames = new List<string>();

    /// <summary>
    /// The loaded report file; "" before Load.
    /// </summary>
    public string FileName { get; private set; } = "";

    /// <summary>
    /// The root element's ReportName attribute, or the file name without extension when it has none.
    /// </summary>
    public string ReportName { get; internal set; } = "";

    public Dictionary Dictionary { get; } = new Dictionary();
    public PreparedPages PreparedPages { get; } = new PreparedPages();
    public PreviewControl Preview { get; set; }

    /// <summary>
    /// The Name attributes of the file's ReportPage elements, in document order.
    /// </summary>
    internal List<string> PageNames => pageNames;

    public void Load(string fileName)
    {
      XmlDocument doc = new XmlDocument();
      doc.Load(fileName);
      FileName = fileName;
      ReportName = doc.Root.GetProp("ReportName");
      if (ReportName == "")
        ReportName = Path.GetFileNameWithoutExtension(fileName);
      pageNames.Clear();
      PreparedPages.Clear();
      FindPages(doc.Root);
    }

    private void FindPages(XmlItem item)
    {
      if (item.Name == "ReportPage")
        pageNames.Add(item.GetProp("Name"));
      for (int i = 0; i < item.Count; i++)
        FindPages(item[i]);
    }

    public void RegisterData(DataSet data, string name)
    {
      Dictionary.RegisterData(data, name);
    }

    public void RegisterData(IEnumerable data, string name)
    {
      Dictionary.RegisterData(data, name);
    }

    public bool Prepare()
    {
      PreparePhase1();
      PreparePhase2();
      return true;
    }

    /// <summary>
    /// Drops the pages of an earlier run.
    /// </summary>
    public bool PreparePhase1()
    {
      PreparedPages.Clear();
      return true;
    }

    /// <summary>
    /// Adds one prepared page for each ReportPage element.
    /// </summary>
    public void PreparePhase2()
    {
      foreach (string name in pageNames)
        PreparedPages.Add(new PreparedPage(this, name));
    }

    /// <summary>
    /// Shows page 1 in Preview, or in a new preview window when Preview is not set.
    /// </summary>
    public void ShowPrepared()
    {
      if (Preview != null)
      {
        Preview.SetReport(this);
        return;
      }
      Form form = new Form();
      form.Text = ReportName;
      form.Size = new System.Drawing.Size(600, 800);
      PreviewControl preview = new PreviewControl();
      preview.Dock = DockStyle.Fill;
      form.Controls.Add(preview);
      preview.SetReport(this);
      form.Show();
    }

    public void Design()
    {
      new DesignerForm(this).Show();
    }

    /// <summary>
    /// Prepares the report when it has no prepared pages, then runs the export.
    /// </summary>
    public void Export(ExportBase export, string fileName)
    {
      if (PreparedPages.Count == 0)
        Prepare();
      export.Export(this, fileName);
    }
  }
}
