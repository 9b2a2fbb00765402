// Stand-in for the report engine's dialogs: one plain form that names the dialog, shows
// the lines it was handed and closes with one button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport.Forms
{
  /// <summary>
  /// A plain dialog: title, read-only lines and a "Close" button.
  /// </summary>
  public class StandInForm : Form
  {
    public string[] Lines { get; }

    public StandInForm(string title, params string[] lines)
    {
      Text = title;
      Lines = lines;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      ClientSize = new Size(380, 200);

      TextBox text = new TextBox();
      text.Multiline = true;
      text.ReadOnly = true;
      text.TabStop = false;
      text.ScrollBars = ScrollBars.Vertical;
      text.Dock = DockStyle.Fill;
      text.Lines = lines;
      Button close = new Button();
      close.Text = "Close";
      close.Dock = DockStyle.Bottom;
      close.DialogResult = DialogResult.OK;
      close.Click += (s, e) => Close();
      Controls.Add(text);
      Controls.Add(close);
      AcceptButton = close;
      CancelButton = close;
    }

    /// <summary>
    /// What a dialog shows in place of a password or secret.
    /// </summary>
    protected static string Hidden(string value)
    {
      return String.IsNullOrEmpty(value) ? "(empty)" : "(set)";
    }
  }
}
