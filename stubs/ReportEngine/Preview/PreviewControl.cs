// Stand-in for the report engine's preview control: shows one prepared page at a time on a
// grey background, with page navigation, page copy/delete, save/load of the prepared pages
// and an optional list of the pages.
using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Forms;
using FastReport.Print;
using FastReport.Utils;

namespace FastReport.Preview
{
  /// <summary>
  /// Shows the prepared pages of a report.
  /// </summary>
  public class PreviewControl : UserControl
  {
    private readonly SheetPanel sheet = new SheetPanel();
    private readonly ListBox outline = new ListBox();
    private int pageNo = 1;

    private class SheetPanel : Panel
    {
      public SheetPanel()
      {
        DoubleBuffered = true;
        ResizeRedraw = true;
        BackColor = Color.Gray;
      }
    }

    public PreviewControl()
    {
      sheet.Dock = DockStyle.Fill;
      sheet.Paint += (s, e) => DrawPage(e.Graphics);
      outline.Dock = DockStyle.Left;
      outline.Width = 120;
      outline.Visible = false;
      outline.SelectedIndexChanged += (s, e) =>
      {
        if (outline.SelectedIndex >= 0)
          PageNo = outline.SelectedIndex + 1;
      };
      Controls.Add(sheet);
      Controls.Add(outline);
    }

    /// <summary>
    /// The report whose pages are shown; set by Report.ShowPrepared.
    /// </summary>
    public Report Report { get; private set; }

    public event EventHandler PageChanged;

    public int PageCount => Report == null ? 0 : Report.PreparedPages.Count;

    /// <summary>
    /// The current page, 1-based, kept within 1..PageCount.
    /// </summary>
    public int PageNo
    {
      get { return pageNo; }
      set { GoTo(value, false); }
    }

    public bool OutlineVisible
    {
      get { return outline.Visible; }
      set { outline.Visible = value; }
    }

    internal void SetReport(Report report)
    {
      Report = report;
      GoTo(1, true);
    }

    private void GoTo(int value, bool changed)
    {
      value = Math.Max(1, Math.Min(value, PageCount));
      changed |= value != pageNo;
      pageNo = value;
      if (outline.Items.Count != PageCount)
      {
        outline.Items.Clear();
        for (int i = 1; i <= PageCount; i++)
          outline.Items.Add("Page " + i);
      }
      if (pageNo <= outline.Items.Count)
        outline.SelectedIndex = pageNo - 1;
      sheet.Invalidate();
      if (changed)
        PageChanged?.Invoke(this, EventArgs.Empty);
    }

    private void DrawPage(Graphics g)
    {
      if (pageNo > PageCount)
        return;
      Rectangle area = sheet.ClientRectangle;
      area.Inflate(-10, -10);
      Report.PreparedPages[pageNo - 1].Draw(g, area);
    }

    public void First() => PageNo = 1;
    public void Prior() => PageNo = pageNo - 1;
    public void Next() => PageNo = pageNo + 1;
    public void Last() => PageNo = PageCount;

    /// <summary>
    /// Inserts a copy of the current page after it and goes to the copy.
    /// </summary>
    public void CopyPage()
    {
      if (PageCount == 0)
        return;
      PreparedPages pages = Report.PreparedPages;
      pages.Insert(pageNo, new PreparedPage(Report, pages[pageNo - 1].PageName));
      GoTo(pageNo + 1, true);
    }

    /// <summary>
    /// Removes the current page unless it is the only one.
    /// </summary>
    public void DeletePage()
    {
      if (PageCount <= 1)
        return;
      Report.PreparedPages.RemoveAt(pageNo - 1);
      GoTo(pageNo, true);
    }

    public void Save()
    {
      using (SaveFileDialog dialog = new SaveFileDialog())
      {
        dialog.Filter = "Prepared report (*.fpx)|*.fpx";
        if (dialog.ShowDialog() == DialogResult.OK)
          Save(dialog.FileName);
      }
    }

    /// <summary>
    /// Writes the report name and the page names, in order, as XML.
    /// </summary>
    public void Save(string fileName)
    {
      using (XmlDocument doc = new XmlDocument())
      {
        doc.AutoIndent = true;
        doc.Root.Name = "PreparedReport";
        doc.Root.SetProp("ReportName", Report == null ? "" : Report.ReportName);
        for (int i = 0; i < PageCount; i++)
        {
          XmlItem item = doc.Root.Add();
          item.Name = "Page";
          item.SetProp("Name", Report.PreparedPages[i].PageName);
        }
        doc.Save(fileName);
      }
    }

    public new void Load()
    {
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.Filter = "Prepared report (*.fpx)|*.fpx";
        if (dialog.ShowDialog() == DialogResult.OK)
          Load(dialog.FileName);
      }
    }

    /// <summary>
    /// Replaces the report's name and prepared pages with the file's and shows page 1; without a
    /// Report it creates one.
    /// </summary>
    public new void Load(string fileName)
    {
      using (XmlDocument doc = new XmlDocument())
      {
        doc.Load(fileName);
        if (Report == null)
          Report = new Report();
        Report.ReportName = doc.Root.GetProp("ReportName");
        Report.PreparedPages.Clear();
        for (int i = 0; i < doc.Root.Count; i++)
          Report.PreparedPages.Add(new PreparedPage(Report, doc.Root[i].GetProp("Name")));
      }
      GoTo(1, true);
    }

    private void ShowDialog(string title, string work)
    {
      new StandInForm(title, "Report: " + (Report == null ? "" : Report.ReportName),
        "Page: " + pageNo + " of " + PageCount, "The stand-in does no " + work + ".").Show();
    }

    public void Print() => new PrintDialogForm(Report, pageNo).Show();
    public void SendEmail() => ShowDialog("Send Email", "e-mail work");
    public void Find() => ShowDialog("Find", "search");
    public void PageSetup() => ShowDialog("Page Setup", "page setup");
    public void EditPage() => ShowDialog("Edit Page", "page editing");
    public void EditWatermark() => ShowDialog("Watermark", "watermark work");
  }
}
