// Left out of the build: a repeat of LeftEndArrowButton (the one used is in
// Demo/Controls/ModifiedPreviewControl/SingleElements/SwitchLanguageButton.cs) and the page-distance
// buttons, which nothing calls. Moved here unchanged from ArrowButtons.cs.
using FastReport.DevComponents;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    /// <summary>
    /// Four buttons, each of which takes its images from the current palette. Each constructor
    /// passes the palette images to its base class. SetIcons passes the same arguments to LoadIcons
    /// again, reading the palette at the moment it is called, so the button picks up whatever
    /// images the palette holds then.
    /// </summary>
    class LeftEndArrowButton : BotArrowButton
    {
        public LeftEndArrowButton() : base(UIStyleUtils.Palette.BotArrowEnd, true, UIStyleUtils.Palette.BotArrowEndDisable)
        {
        }
        public override void SetIcons()
        {
            // These must match the constructor's arguments, or a button's look changes when its
            // icons are reloaded.
            LoadIcons(UIStyleUtils.Palette.BotArrowEnd, true, UIStyleUtils.Palette.BotArrowEndDisable);
        }
    }

    class PageWidthButton : PageDistanceButton
    {
        public PageWidthButton() : base(UIStyleUtils.Palette.PageDistanceWidthHover, UIStyleUtils.Palette.PageDistanceWidth, DpiHelper.ConvertUnits(22, false))
        {
        }

        public override void SetIcons()
        {
            // The width button uses 22 units, converted through DpiHelper.ConvertUnits; the other
            // two page-distance buttons use 18.
            LoadIcons(UIStyleUtils.Palette.PageDistanceWidthHover, UIStyleUtils.Palette.PageDistanceWidth, DpiHelper.ConvertUnits(22, false));
        }
    }

    class PageWholeButton : PageDistanceButton
    {
        public PageWholeButton() : base(UIStyleUtils.Palette.PageDistanceWholeHover, UIStyleUtils.Palette.PageDistanceWhole, DpiHelper.ConvertUnits(18, false))
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.PageDistanceWholeHover, UIStyleUtils.Palette.PageDistanceWhole, DpiHelper.ConvertUnits(18, false));
        }


    }
    class PageStandartButton : PageDistanceButton
    {
        public PageStandartButton() : base(UIStyleUtils.Palette.PageDistanceStandartHover, UIStyleUtils.Palette.PageDistanceStandart, DpiHelper.ConvertUnits(18, false))
        {
        }

        public override void SetIcons()
        {
            // These are the same arguments as in the constructor, so a reload keeps the button's
            // size.
            LoadIcons(UIStyleUtils.Palette.PageDistanceStandartHover, UIStyleUtils.Palette.PageDistanceStandart, DpiHelper.ConvertUnits(18, false));
        }


    }
}
