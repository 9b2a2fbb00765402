/*
 * Three bottom-bar arrow buttons, each of which only fixes the palette images and the boolean flag
 * its BotArrowButton base receives. The same triple goes to the base constructor and, in SetIcons,
 * to LoadIcons, so icons reloaded later match the ones set at construction.
 */
using FastReport.DevComponents;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    class LeftArrowButton : BotArrowButton
    {
        /// <summary>
        /// Left and right use identical images, and the true/false argument is their only
        /// difference.
        /// </summary>
        public LeftArrowButton() : base(UIStyleUtils.Palette.BotArrow, true, UIStyleUtils.Palette.BotArrowDisable)
        {
        }
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.BotArrow, true, UIStyleUtils.Palette.BotArrowDisable);
        }
    }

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

}
