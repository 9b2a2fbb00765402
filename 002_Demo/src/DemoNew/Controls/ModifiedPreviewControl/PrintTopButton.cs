/*
 * Preview toolbar button for printing, labelled from the "Preview,PrintText" resource, with
 * normal, hover and disabled icons taken from the UI style palette.
 */
using FastReport.Preview;
using FastReport.Utils;

namespace DemoNew.Controls.ModifiedPreviewControl
{
    class PrintTopButton : BigTopButton
    {
        public PrintTopButton() : base(Res.Get("Preview,PrintText"),
            UIStyleUtils.Palette.PrintIcon, UIStyleUtils.Palette.PrintIconHover, UIStyleUtils.Palette.PrintIconDisable)
        {
        }

        public override void SetIcons()
        {
            // Reads the print icons from the palette again on every call.
            LoadIcons(UIStyleUtils.Palette.PrintIcon, UIStyleUtils.Palette.PrintIconHover, UIStyleUtils.Palette.PrintIconDisable);
        }

        public override void Localize()
        {
            // The label and icons are refreshed before base.Localize runs.
            Name = Res.Get("Preview,PrintText");
            SetIcons();
            base.Localize();
        }
    }
}
