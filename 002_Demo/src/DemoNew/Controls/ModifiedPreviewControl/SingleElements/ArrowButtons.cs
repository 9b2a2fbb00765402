using FastReport.DevComponents;

namespace DemoNew.Controls.ModifiedPreviewControl.SingleElements
{
    /// <summary>
    /// Goes to an end of the page range; the true flag and the shared end-arrow icons set which way
    /// it points.
    /// </summary>
    class LeftEndArrowButton : BotArrowButton
    {
        /// <summary>
        /// The constructor and SetIcons must pass the same icon and direction arguments, or a theme
        /// reload would change the look of the button.
        /// </summary>
        public LeftEndArrowButton() : base(UIStyleUtils.Palette.BotArrowEnd, true, UIStyleUtils.Palette.BotArrowEndDisable)
        {
        }
        /// <summary>
        /// Reloads the same icons as the constructor so a palette change redraws the button with
        /// the current theme.
        /// </summary>
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.BotArrowEnd, true, UIStyleUtils.Palette.BotArrowEndDisable);
        }
    }

    /// <summary>
    /// Steps one page at a time; uses the plain arrow icon, not the end icon, with the true
    /// direction flag.
    /// </summary>
    class LeftArrowButton : BotArrowButton
    {
        public LeftArrowButton() : base(UIStyleUtils.Palette.BotArrow, true, UIStyleUtils.Palette.BotArrowDisable)
        {
        }
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.BotArrow, true, UIStyleUtils.Palette.BotArrowDisable);
        }
    }

    /// <summary>
    /// Same icons as LeftArrowButton; only the false direction flag tells the two apart.
    /// </summary>
    class RightArrowButton : BotArrowButton
    {
        public RightArrowButton() : base(UIStyleUtils.Palette.BotArrow, false, UIStyleUtils.Palette.BotArrowDisable)
        {
        }
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.BotArrow, false, UIStyleUtils.Palette.BotArrowDisable);
        }
    }

    /// <summary>
    /// Goes to an end of the page range; shares icons with LeftEndArrowButton and differs only in
    /// the false direction flag.
    /// </summary>
    class RightEndArrowButton : BotArrowButton
    {
        public RightEndArrowButton() : base(UIStyleUtils.Palette.BotArrowEnd, false, UIStyleUtils.Palette.BotArrowEndDisable)
        {
        }
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.BotArrowEnd, false, UIStyleUtils.Palette.BotArrowEndDisable);
        }
    }

    /// <summary>
    /// The size goes through DpiHelper.ConvertUnits so the button scales with screen DPI; 22 here
    /// against 18 for the other page-distance buttons.
    /// </summary>
    class PageWidthButton : PageDistanceButton
    {
        public PageWidthButton() : base(UIStyleUtils.Palette.PageDistanceWidthHover, UIStyleUtils.Palette.PageDistanceWidth, DpiHelper.ConvertUnits(22, false))
        {
        }

        /// <summary>
        /// Recomputes the DPI-scaled size as well as the icons, so keep the 22 in step with the
        /// constructor.
        /// </summary>
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.PageDistanceWidthHover, UIStyleUtils.Palette.PageDistanceWidth, DpiHelper.ConvertUnits(22, false));
        }
    }

    class PageWholeButton : PageDistanceButton
    {
        /// <summary>
        /// Uses 18 before DPI scaling; if this changes, change SetIcons below to match.
        /// </summary>
        public PageWholeButton() : base(UIStyleUtils.Palette.PageDistanceWholeHover, UIStyleUtils.Palette.PageDistanceWhole, DpiHelper.ConvertUnits(18, false))
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.PageDistanceWholeHover, UIStyleUtils.Palette.PageDistanceWhole, DpiHelper.ConvertUnits(18, false));
        }


    }
    /// <summary>
    /// The name spelling matches the palette members it reads, so renaming one side breaks the
    /// link.
    /// </summary>
    class PageStandartButton : PageDistanceButton
    {
        public PageStandartButton() : base(UIStyleUtils.Palette.PageDistanceStandartHover, UIStyleUtils.Palette.PageDistanceStandart, DpiHelper.ConvertUnits(18, false))
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.PageDistanceStandartHover, UIStyleUtils.Palette.PageDistanceStandart, DpiHelper.ConvertUnits(18, false));
        }


    }
}
