/*
 * Tests for the report preview's toolbar controls: the top panel's buttons and save menu, the
 * bottom panel's page arrows and page box, the overflow button and the language switch. Each test
 * builds controls, shows them on a form through Show, drives them by invoking protected handlers
 * and reading private fields through reflection, asserts, then hides the form. The language test
 * switches the locale back to English in its finally block so that other tests still start from
 * English captions.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Demo;
using Demo.Controls.ModifiedPreviewControl;
using Demo.Controls.ModifiedPreviewControl.Modules;
using Demo.Controls.ModifiedPreviewControl.Panels;
using Demo.Controls.ModifiedPreviewControl.SingleElements;
using Demo.DemoModel;
using FastReport.Utils;
using Xunit;

namespace Tests
{
  public class PreviewBarsTests
  {
    // The forms are hidden, not closed: controls stay subscribed to the language change, and a
    // disposed big button could not measure its caption again.
    static Form Show(params Control[] controls)
    {
      Form form = new Form();
      // Set on the class rather than the form, so it points at whichever form was shown last, and
      // it is set before the controls are added.
      FlatToolTip.ParentControl = form;
      form.Controls.AddRange(controls);
      form.Show();
      return form;
    }

    static void Invoke(Control control, string method, EventArgs args)
    {
      // Reflection calls the method virtually, so a subclass override of the handler runs. An
      // unknown name makes GetMethod return null, and the Invoke call then throws.
      typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
    }

    static void Click(Control control)
    {
      // A click is simulated by a left mouse-up at (0,0) alone. No mouse-down is sent first.
      Invoke(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
    }

    static T Field<T>(object owner, string name)
    {
      // The lookup starts at the owner's runtime type. A private field declared on a base class is
      // not found and ends in a null reference exception.
      return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [Fact]
    public void TopPanelHoldsTheButtonsAndTheSaveMenu()
    {
      TopPreviewPanel panel = new TopPreviewPanel { Dock = DockStyle.Top, Height = 50 };
      Form form = Show(panel);

      // Sequence equality checks order, so the buttons must sit in Controls in exactly this order.
      Assert.Equal(new[] { typeof(DesignerTopButton), typeof(PrintTopButton), typeof(SaveTopButton), typeof(OpenTopButton) },
        panel.Controls.OfType<BigTopButton>().Select(b => b.GetType()));
      Assert.Equal(new[] { typeof(SendEmailTopButton), typeof(FindTopButton), typeof(OutlineTopButton), typeof(PageSetupTopButton),
        typeof(EditPageTopButton), typeof(CopyPageTopButton), typeof(DeletePageTopButton), typeof(WatermarkTopButton) },
        panel.Controls.OfType<SmallTopButton>().Select(b => b.GetType()));

      ToolStripItemCollection menu = panel.Controls.OfType<SaveTopButton>().Single().ContextMenuStrip.Items;
      // The first menu entry is the native save, which has no export type.
      ToolStripItemHover native = Assert.IsType<ToolStripItemHover>(menu[0]);
      Assert.Equal(Res.Get("Preview,SaveNative"), native.Text);
      Assert.Null(native.Type);
      var entries = menu.OfType<ToolStripItemHover>().ToList();
      Assert.Contains(entries, e => e.Type == typeof(FastReport.Export.Pdf.PDFExport));
      // Groups without items get no check. Every other group needs exactly one entry titled with
      // its name, because Single throws on none or on duplicates, and its sub-items must follow
      // the group's order.
      foreach (ExportStruct group in Model.GetInstance().GetExports().Where(g => g.Items.Count != 0))
      {
        ToolStripItemHover subMenu = entries.Single(e => e.Text == group.Name);
        Assert.Equal(group.Items.Select(i => i.Type), subMenu.DropDownItems.OfType<ToolStripItemHover>().Select(i => i.Type));
      }
      form.Hide();
    }

    [Fact]
    public void SmallButtonClickRaisesButtonMouseUp()
    {
      TopPreviewPanel panel = new TopPreviewPanel { Dock = DockStyle.Top, Height = 50 };
      Form form = Show(panel);
      object clicked = null;
      panel.ButtonMouseUp += (s, e) => clicked = s;

      FindTopButton find = panel.Controls.OfType<FindTopButton>().Single();
      Click(find);

      // The panel passes the clicked button itself as the sender.
      Assert.Same(find, clicked);
      form.Hide();
    }

    [Fact]
    public void DeleteButtonNeedsMoreThanOnePage()
    {
      TopPreviewPanel panel = new TopPreviewPanel { Dock = DockStyle.Top, Height = 50 };
      Form form = Show(panel);
      DeletePageTopButton delete = panel.Controls.OfType<DeletePageTopButton>().Single();

      // One page leaves the delete button disabled, and three pages enable it.
      panel.CheckDeleteButtonEnabled(1);
      Assert.False(delete.Enabled);
      panel.CheckDeleteButtonEnabled(3);
      Assert.True(delete.Enabled);
      form.Hide();
    }

    /// <summary>
    /// Page 1 of 1 disables both arrow pairs. Page 1 of 5 enables only forward, page 3 of 5 enables
    /// both, and page 5 of 5 enables only back.
    /// </summary>
    [Theory]
    [InlineData(1, 1, false, false)]
    [InlineData(1, 5, false, true)]
    [InlineData(3, 5, true, true)]
    [InlineData(5, 5, true, false)]
    public void ArrowsFollowThePage(int page, int count, bool backEnabled, bool forwardEnabled)
    {
      BotPreviewPanel bar = new BotPreviewPanel { Dock = DockStyle.Bottom, Height = 40 };
      Form form = Show(bar);
      MiddleBotPanel middle = new MiddleBotPanel(bar);

      middle.SetReportPages(page, count);

      Assert.Equal(backEnabled, Field<BotArrowButton>(middle, "leftend").IsEnabled);
      Assert.Equal(backEnabled, Field<BotArrowButton>(middle, "left").IsEnabled);
      Assert.Equal(forwardEnabled, Field<BotArrowButton>(middle, "right").IsEnabled);
      Assert.Equal(forwardEnabled, Field<BotArrowButton>(middle, "rightend").IsEnabled);
      form.Hide();
    }

    [Fact]
    public void TypedPageIsTakenOnlyWhenItIsAPageOfTheReport()
    {
      BotPreviewPanel bar = new BotPreviewPanel { Dock = DockStyle.Bottom, Height = 40 };
      Form form = Show(bar);
      MiddleBotPanel middle = new MiddleBotPanel(bar);
      middle.SetReportPages(2, 5);
      int changes = 0;
      middle.CurrentPageChanged += (s, e) => changes++;
      CountPageViewer viewer = Field<CountPageViewer>(middle, "pageViewer");
      TextBox box = Field<TextBox>(viewer, "pageBox");

      // "0" falls below the first page, "abc" is not a number, and "6" is past the 5 pages. Each
      // is refused, the page stays 2, the box shows "2" again and no change event fires.
      foreach (string refused in new[] { "0", "abc", "6" })
      {
        box.Text = refused;
        Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Assert.Equal(2, viewer.CurrentPage);
        Assert.Equal("2", box.Text);
      }
      Assert.Equal(0, changes);

      // Both Enter and leaving the box commit a valid page, so the two accepted values give
      // exactly two changes.
      box.Text = "4";
      Invoke(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
      Assert.Equal(4, viewer.CurrentPage);
      box.Text = "5";
      Invoke(box, "OnLeave", EventArgs.Empty);
      Assert.Equal(5, viewer.CurrentPage);
      Assert.Equal(2, changes);
      form.Hide();
    }

    [Fact]
    public void MoreIconsGivesHiddenButtonsBackLastFirst()
    {
      MoreIconsTopButton more = new MoreIconsTopButton();
      Form form = Show(more);
      FindTopButton find = new FindTopButton();
      CopyPageTopButton copy = new CopyPageTopButton();
      // Hidden buttons are stacked, so Pop returns them newest first and detaches each from its
      // parent. The button stays visible while any remain, and Pop returns null once none are
      // left.
      more.AddHideButton(find);
      more.AddHideButton(copy);

      Assert.Same(copy, more.Pop());
      Assert.Null(copy.Parent);
      Assert.True(more.Visible);
      Assert.Same(find, more.Pop());
      Assert.False(more.Visible);
      Assert.Null(more.Pop());
      form.Hide();
    }

    [Fact]
    public void LanguageEntryChangesLocaleAndCaptions()
    {
      TopPreviewPanel panel = new TopPreviewPanel { Dock = DockStyle.Top, Height = 50 };
      SwitchLanguageButton language = new SwitchLanguageButton();
      language.InitLanguages();
      Form form = Show(panel, language);
      DesignerTopButton designer = panel.Controls.OfType<DesignerTopButton>().Single();
      // The big button keeps its caption in Name.
      string englishCaption = designer.Name;
      Model model = Model.GetInstance();
      ToolTip tip = Field<ToolTip>(language, "tip");
      // Picks the first language entry whose tooltip, mapped to its English name, is not English.
      Control entry = Field<PopupMenu>(language, "languagePanel").Buttons
        .First(b => model.FromNativeToEnglish(tip.GetToolTip(b)) != "English");
      try
      {
        Click(entry);

        Assert.Equal(model.FromNativeToEnglish(tip.GetToolTip(entry)), model.GetCurrentLocale());
        Assert.Equal(Res.Get("Preview,DesignText"), designer.Name);
        Assert.NotEqual(englishCaption, designer.Name);
      }
      finally
      {
        // Restores English and raises the language change so that captions are measured again.
        model.SetLocalename("English");
        UIStyleUtils.OnLanguageChanged(null);
        form.Hide();
      }
    }
  }
}
