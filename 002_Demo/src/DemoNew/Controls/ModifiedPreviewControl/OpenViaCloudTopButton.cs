/*
 * Preview toolbar button labelled from the "Preview,OpenViaCloud" resource, with normal, hover and
 * disabled icons from the UI style palette; it is built like the plain open button.
 */
using FastReport.Preview;
using FastReport.Utils;

namespace DemoNew.Controls.ModifiedPreviewControl
{
    class OpenViaCloudTopButton : BigTopButton
    {
        public OpenViaCloudTopButton() : base(Res.Get("Preview,OpenViaCloud"),
            UIStyleUtils.Palette.OpenViaCloudIcon, UIStyleUtils.Palette.OpenViaCloudIconHover, UIStyleUtils.Palette.OpenViaCloudIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.OpenViaCloudIcon, UIStyleUtils.Palette.OpenViaCloudIconHover, UIStyleUtils.Palette.OpenViaCloudIconDisable);
            // The base SetIcons runs after the cloud icons are loaded.
            base.SetIcons();
        }

        public override void Localize()
        {
            // The resource text and icons are refreshed before base.Localize runs.
            Name = Res.Get("Preview,OpenViaCloud");
            SetIcons();
            base.Localize();
        }
    }
}
