/*
 * Eight small buttons for the preview's top bar, each a SmallTopButton subclass tied to one Res
 * key and one normal, hover and disabled icon triple from UIStyleUtils.Palette. The constructor
 * passes the localized text and icons to the base. SetIcons reloads the same triple from the
 * palette and then calls base.SetIcons. Localize re-reads the text, rebuilds the tooltip from it,
 * reloads the icons and ends with base.Localize. Within each class the key and palette members
 * must agree across the constructor, SetIcons and Localize.
 */
using FastReport.Utils;

namespace Demo.Controls.ModifiedPreviewControl.SingleElements
{
    class SendEmailTopButton : SmallTopButton
    {
        /// <summary>
        /// Res.Get runs during construction, so the first caption comes from the resources loaded
        /// at that moment; Localize repeats the lookup with the same key.
        /// </summary>
        public SendEmailTopButton() : 
            base(Res.Get("Preview,Email"), 
            UIStyleUtils.Palette.EMailSendIcon, 
            UIStyleUtils.Palette.EMailSendIconHover, 
            UIStyleUtils.Palette.EMailSendIconDisable)
        {
        }

        /// <summary>
        /// LoadIcons comes before base.SetIcons, so the base call runs only after this button's
        /// e-mail images are loaded.
        /// </summary>
        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.EMailSendIcon,
                UIStyleUtils.Palette.EMailSendIconHover,
                UIStyleUtils.Palette.EMailSendIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            // Name is set first because the tooltip on the next line is built from it. Swapping
            // the two lines would leave the tooltip showing the previous text.
            Name = Res.Get("Preview,Email");
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            // Icons are read again from UIStyleUtils.Palette here, so whatever the palette holds
            // at this point decides the images.
            SetIcons();
            // The base call runs last, after Name, ToolTip and icons are all updated.
            base.Localize();
        }

        #endregion
    }

    class FindTopButton : SmallTopButton
    {
        /// <summary>
        /// Keyed by Preview,Find with the Find icon triple; Localize must use the same key or the
        /// caption changes on its first call.
        /// </summary>
        public FindTopButton() : 
            base(Res.Get("Preview,Find"),
            UIStyleUtils.Palette.FindIcon,
            UIStyleUtils.Palette.FindIconHover,
            UIStyleUtils.Palette.FindIconDisable)
        {
        }

        public override void SetIcons()
        {
            // The palette members must match the constructor's three, or icons would switch after
            // the first reload.
            LoadIcons(UIStyleUtils.Palette.FindIcon,
            UIStyleUtils.Palette.FindIconHover,
            UIStyleUtils.Palette.FindIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            Name = Res.Get("Preview,Find");
            // Every button in this file gives its tooltip the Top arrow.
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            SetIcons();
            base.Localize();
        }

        #endregion
    }

    class OutlineTopButton : SmallTopButton
    {
        /// <summary>
        /// Keyed by Preview,Outline with the Outline icon triple.
        /// </summary>
        public OutlineTopButton() : 
            base(Res.Get("Preview,Outline"),
            UIStyleUtils.Palette.OutlineIcon,
            UIStyleUtils.Palette.OutlineIconHover,
            UIStyleUtils.Palette.OutlineIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.OutlineIcon,
            UIStyleUtils.Palette.OutlineIconHover,
            UIStyleUtils.Palette.OutlineIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            // This must be the constructor's key for the caption to stay consistent.
            Name = Res.Get("Preview,Outline");
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            SetIcons();
            base.Localize();
        }

        #endregion
    }

    class PageSetupTopButton : SmallTopButton
    {
        /// <summary>
        /// The resource key is Preview,PageSetup, but the icons are the Setup palette members;
        /// SetIcons must name the same three.
        /// </summary>
        public PageSetupTopButton() : 
            base(Res.Get("Preview,PageSetup"),
            UIStyleUtils.Palette.SetupIcon,
            UIStyleUtils.Palette.SetupIconHover,
            UIStyleUtils.Palette.SetupIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.SetupIcon,
           UIStyleUtils.Palette.SetupIconHover,
           UIStyleUtils.Palette.SetupIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            // Reassigning Name here is what lets the caption follow a language change.
            Name = Res.Get("Preview,PageSetup");
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            SetIcons();
            base.Localize();
        }

        #endregion
    }

    class EditPageTopButton : SmallTopButton
    {
        /// <summary>
        /// The resource key is Preview,Edit and the icons are the Edit triple, although the class
        /// is named EditPage.
        /// </summary>
        public EditPageTopButton() : 
            base(Res.Get("Preview,Edit"),
            UIStyleUtils.Palette.EditIcon,
            UIStyleUtils.Palette.EditIconHover,
            UIStyleUtils.Palette.EditIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.EditIcon,
           UIStyleUtils.Palette.EditIconHover,
           UIStyleUtils.Palette.EditIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            Name = Res.Get("Preview,Edit");
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            // The reload happens before base.Localize, matching the order in the other buttons.
            SetIcons();
            base.Localize();
        }

        #endregion

    }

    class CopyPageTopButton : SmallTopButton
    {
        /// <summary>
        /// Keyed by Preview,CopyPage with the Copy icon triple.
        /// </summary>
        public CopyPageTopButton() : 
            base(Res.Get("Preview,CopyPage"),
            UIStyleUtils.Palette.CopyIcon,
            UIStyleUtils.Palette.CopyIconHover,
            UIStyleUtils.Palette.CopyIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.CopyIcon,
           UIStyleUtils.Palette.CopyIconHover,
           UIStyleUtils.Palette.CopyIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            Name = Res.Get("Preview,CopyPage");
            // A new FlatToolTip is created on each Localize call rather than the old one being
            // updated.
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            SetIcons();
            base.Localize();
        }

        #endregion
    }

    class DeletePageTopButton : SmallTopButton
    {
        /// <summary>
        /// Keyed by Preview,DeletePage with the Delete icon triple.
        /// </summary>
        public DeletePageTopButton() : 
            base(Res.Get("Preview,DeletePage"),
            UIStyleUtils.Palette.DeleteIcon,
            UIStyleUtils.Palette.DeleteIconHover,
            UIStyleUtils.Palette.DeleteIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.DeleteIcon,
           UIStyleUtils.Palette.DeleteIconHover,
           UIStyleUtils.Palette.DeleteIconDisable);
            // As in every class here, the base SetIcons follows the button's own LoadIcons.
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            Name = Res.Get("Preview,DeletePage");
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            SetIcons();
            base.Localize();
        }

        #endregion
    }

    class WatermarkTopButton : SmallTopButton
    {
        /// <summary>
        /// Keyed by Preview,Watermark with the Watermark icon triple.
        /// </summary>
        public WatermarkTopButton() : 
            base(Res.Get("Preview,Watermark"),
            UIStyleUtils.Palette.WatermarkIcon,
            UIStyleUtils.Palette.WatermarkIconHover,
            UIStyleUtils.Palette.WatermarkIconDisable)
        {
        }

        public override void SetIcons()
        {
            LoadIcons(UIStyleUtils.Palette.WatermarkIcon,
           UIStyleUtils.Palette.WatermarkIconHover,
           UIStyleUtils.Palette.WatermarkIconDisable);
            base.SetIcons();
        }

        #region Public methods

        public override void Localize()
        {
            // The same key as the constructor, looked up again so the caption reflects the current
            // resources.
            Name = Res.Get("Preview,Watermark");
            ToolTip = new FlatToolTip(Name, FlatToolTip.ToolTipArrow.Top);
            SetIcons();
            base.Localize();
        }

        #endregion
    }
}
