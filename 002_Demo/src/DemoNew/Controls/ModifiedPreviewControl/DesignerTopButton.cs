/*
 * Preview toolbar button for designing, labelled from the "Preview,DesignText" resource, with
 * normal, hover and disabled icons taken from the UI style palette.
 */
using FastReport.Preview;
using FastReport.Utils;

namespace DemoNew.Controls.ModifiedPreviewControl
{
    class DesignerTopButton : BigTopButton
    {
        public DesignerTopButton() : base(Res.Get("Preview,DesignText"),
            UIStyleUtils.Palette.DesignIcon, UIStyleUtils.Palette.DesignIconHover, UIStyleUtils.Palette.DesignIconDisable)
        {
        }

        public override void SetIcons()
        {
            // Reads the three icons from the palette afresh on each call instead of reusing the
            // images given to the constructor.
            LoadIcons(UIStyleUtils.Palette.DesignIcon, UIStyleUtils.Palette.DesignIconHover, UIStyleUtils.Palette.DesignIconDisable);
        }

        public override void Localize()
        {
            // Text and icons are both refreshed before base.Localize runs.
            Name = Res.Get("Preview,DesignText");
            SetIcons();
            base.Localize();
        }
    }
}
