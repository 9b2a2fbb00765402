/*
 * Preview toolbar button for opening, labelled from the "Preview,OpenText" resource, with normal,
 * hover and disabled icons taken from the UI style palette.
 */
using FastReport.Preview;
using FastReport.Utils;

namespace DemoNew.Controls.ModifiedPreviewControl
{
    class OpenTopButton : BigTopButton
    {
        public OpenTopButton() : base(Res.Get("Preview,OpenText"),
            UIStyleUtils.Palette.OpenIcon, UIStyleUtils.Palette.OpenIconHover, UIStyleUtils.Palette.OpenIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.OpenIcon, UIStyleUtils.Palette.OpenIconHover, UIStyleUtils.Palette.OpenIconDisable);
            // The base SetIcons runs after these three icons are loaded.
            base.SetIcons();
        }

        public override void Localize()
        {
            // The label is refetched and the icons reloaded, in that order, before base.Localize
            // runs.
            Name = Res.Get("Preview,OpenText");
            SetIcons();
            base.Localize();
        }
    }
}
