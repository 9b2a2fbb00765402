/*
 * Supplies the colours and images of the two colour modes through one class hierarchy. The light
 * palette is the base, and the dark palette overrides most colours and every resource-backed icon
 * while inheriting the red accent. Callers read the current set through UIStyleUtils.Palette,
 * whose runtime type picks the mode. The disabled versions of several top icons have no resources.
 * They are greyed copies of whichever normal icon the current palette returns, so they follow the
 * mode on their own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
    /// <summary>
    /// Colours and icons of the light colour mode. Icons come from ResourceLight; a disabled icon
    /// that has no resource is the greyed normal one.
    /// </summary>
    internal class LightPalette
    {
        #region Colors

        /// <summary>
        /// Light mode pairs dark top and bottom panels (58, 58, 58) with light text (238, 238,
        /// 238). The same light grey is used for the preview background and the folder description.
        /// </summary>
        public virtual Color LeftDockColor => Color.FromArgb(250, 250, 250);
        public virtual Color FolderDescriptionColor => Color.FromArgb(238, 238, 238);
        public virtual Color FolderDescriptionTextColor => Color.FromArgb(58, 58, 58);
        public virtual Color MainColorRed => Color.FromArgb(185, 36, 30);
        public virtual Color PreviewControlBackColor => Color.FromArgb(238, 238, 238);
        public virtual Color TopPanelColor => Color.FromArgb(58, 58, 58);
        public virtual Color BottomPanelColor => Color.FromArgb(58, 58, 58);
        public virtual Color ForeColor => Color.FromArgb(238, 238, 238);
        /// <summary>
        /// Reads MainColorRed through the virtual property, so a palette that overrides
        /// MainColorRed recolours the underline as well. DarkPalette overrides neither, so both
        /// modes use 185, 36, 30.
        /// </summary>
        public virtual Color StrokeUnderlineColor => MainColorRed;

        #endregion Colors

        #region Icons

        /// <summary>
        /// Normal and hover images come in pairs. Every one is virtual, so DarkPalette can swap
        /// each pair for its ResourceDark counterpart.
        /// </summary>
        public virtual Image DesignIcon => ResourceLight.TopDesignerIcon;
        public virtual Image DesignIconHover => ResourceLight.TopDesignerIconHover;
        public virtual Image PrintIcon => ResourceLight.TopPrintIcon;
        public virtual Image PrintIconHover => ResourceLight.TopPrintIconHover;
        public virtual Image SaveIcon => ResourceLight.TopSaveIcon;
        public virtual Image SaveIconHover => ResourceLight.TopSaveIconHover;
        public virtual Image OpenIcon => ResourceLight.TopOpenFileIcon;
        public virtual Image OpenIconHover => ResourceLight.TopOpenFileIconHover;
        public virtual Image TopMoreIcons => ResourceLight.TopMoreIcons;
        public virtual Image TopMoreIconsHover => ResourceLight.TopMoreIconsHover;
        public virtual Image EMailSendIcon => ResourceLight.TopMailIcon;
        public virtual Image EMailSendIconHover => ResourceLight.TopMailIconHover;
        public virtual Image FindIcon => ResourceLight.TopFindIcon;
        public virtual Image FindIconHover => ResourceLight.TopFindIconHover;
        public virtual Image OutlineIcon => ResourceLight.TopOutlineIcon;
        public virtual Image OutlineIconHover => ResourceLight.TopOutlineIconHover;
        public virtual Image SetupIcon => ResourceLight.TopPageSetupIcon;
        public virtual Image SetupIconHover => ResourceLight.TopPageSetupIconHover;
        public virtual Image EditIcon => ResourceLight.TopEditPageIcon;
        public virtual Image EditIconHover => ResourceLight.TopEditPageIconHover;
        public virtual Image CopyIcon => ResourceLight.TopCopyPageIcon;
        public virtual Image CopyIconHover => ResourceLight.TopCopyPageIconHover;
        public virtual Image DeleteIcon => ResourceLight.TopDeletePageIcon;
        public virtual Image DeleteIconHover => ResourceLight.TopDeletePageIconHover;
        public virtual Image WatermarkIcon => ResourceLight.TopWatermarkIcon;
        public virtual Image WatermarkIconHover => ResourceLight.TopWatermarkIconHover;
        /// <summary>
        /// Unlike the top icons, the bottom arrows have disabled images that are resources of their
        /// own, not greyed copies.
        /// </summary>
        public virtual Image BotArrow => ResourceLight.BotArrow;
        public virtual Image BotArrowDisable => ResourceLight.BotArrowDisable;
        public virtual Image BotArrowEnd => ResourceLight.BotArrowEnd;
        public virtual Image BotArrowEndDisable => ResourceLight.BotArrowEndDisable;
        public virtual Image FolderModeIcon => ResourceLight.FolderModeIcon;
        public virtual Image PlateModeIcon => ResourceLight.PlateModeIcon;
        public virtual Image Loupe => ResourceLight.Loupe;

        /// <summary>
        /// These properties are not virtual and call the virtual normal icon, so in dark mode they
        /// grey the ResourceDark image. Each read returns a newly created image. The designer,
        /// print, save, open and overflow icons have no disabled form here.
        /// </summary>
        public Image EMailSendIconDisable => Grey(EMailSendIcon);
        public Image FindIconDisable => Grey(FindIcon);
        public Image OutlineIconDisable => Grey(OutlineIcon);
        public Image SetupIconDisable => Grey(SetupIcon);
        public Image EditIconDisable => Grey(EditIcon);
        public Image CopyIconDisable => Grey(CopyIcon);
        public Image DeleteIconDisable => Grey(DeleteIcon);
        public Image WatermarkIconDisable => Grey(WatermarkIcon);

        #endregion Icons

        /// <summary>
        /// ToolStripRenderer.CreateDisabledImage draws the image in the faded style WinForms uses
        /// for disabled tool strip items.
        /// </summary>
        private static Image Grey(Image image)
        {
            return ToolStripRenderer.CreateDisabledImage(image);
        }
    }

    /// <summary>
    /// Colours and icons of the dark colour mode, from ResourceDark.
    /// </summary>
    internal class DarkPalette : LightPalette
    {
        #region Colors

        /// <summary>
        /// Seven of the nine light colours are overridden. MainColorRed and StrokeUnderlineColor
        /// are inherited, so the red accent is the same in both modes.
        /// </summary>
        public override Color LeftDockColor => Color.FromArgb(45, 45, 48);
        public override Color FolderDescriptionColor => Color.FromArgb(62, 62, 66);
        public override Color FolderDescriptionTextColor => Color.FromArgb(220, 220, 220);
        public override Color PreviewControlBackColor => Color.FromArgb(37, 37, 38);
        /// <summary>
        /// As in light mode, the panels contrast with the preview background. Here they are darker
        /// (30 against 37), whereas in light mode they are 58 against 238.
        /// </summary>
        public override Color TopPanelColor => Color.FromArgb(30, 30, 30);
        public override Color BottomPanelColor => Color.FromArgb(30, 30, 30);
        public override Color ForeColor => Color.FromArgb(220, 220, 220);

        #endregion Colors

        #region Icons

        /// <summary>
        /// Every virtual icon of LightPalette is overridden below, so no ResourceLight image
        /// appears in dark mode. The greyed disabled icons follow through the overridden normal
        /// ones.
        /// </summary>
        public override Image DesignIcon => ResourceDark.TopDesignerIcon;
        public override Image DesignIconHover => ResourceDark.TopDesignerIconHover;
        public override Image PrintIcon => ResourceDark.TopPrintIcon;
        public override Image PrintIconHover => ResourceDark.TopPrintIconHover;
        public override Image SaveIcon => ResourceDark.TopSaveIcon;
        public override Image SaveIconHover => ResourceDark.TopSaveIconHover;
        public override Image OpenIcon => ResourceDark.TopOpenFileIcon;
        public override Image OpenIconHover => ResourceDark.TopOpenFileIconHover;
        public override Image TopMoreIcons => ResourceDark.TopMoreIcons;
        public override Image TopMoreIconsHover => ResourceDark.TopMoreIconsHover;
        public override Image EMailSendIcon => ResourceDark.TopMailIcon;
        public override Image EMailSendIconHover => ResourceDark.TopMailIconHover;
        public override Image FindIcon => ResourceDark.TopFindIcon;
        public override Image FindIconHover => ResourceDark.TopFindIconHover;
        public override Image OutlineIcon => ResourceDark.TopOutlineIcon;
        public override Image OutlineIconHover => ResourceDark.TopOutlineIconHover;
        public override Image SetupIcon => ResourceDark.TopPageSetupIcon;
        public override Image SetupIconHover => ResourceDark.TopPageSetupIconHover;
        public override Image EditIcon => ResourceDark.TopEditPageIcon;
        public override Image EditIconHover => ResourceDark.TopEditPageIconHover;
        public override Image CopyIcon => ResourceDark.TopCopyPageIcon;
        public override Image CopyIconHover => ResourceDark.TopCopyPageIconHover;
        public override Image DeleteIcon => ResourceDark.TopDeletePageIcon;
        public override Image DeleteIconHover => ResourceDark.TopDeletePageIconHover;
        public override Image WatermarkIcon => ResourceDark.TopWatermarkIcon;
        public override Image WatermarkIconHover => ResourceDark.TopWatermarkIconHover;
        /// <summary>
        /// Dark mode's arrows, including their disabled forms, come from ResourceDark rather than
        /// being derived.
        /// </summary>
        public override Image BotArrow => ResourceDark.BotArrow;
        public override Image BotArrowDisable => ResourceDark.BotArrowDisable;
        public override Image BotArrowEnd => ResourceDark.BotArrowEnd;
        public override Image BotArrowEndDisable => ResourceDark.BotArrowEndDisable;
        public override Image FolderModeIcon => ResourceDark.FolderModeIcon;
        public override Image PlateModeIcon => ResourceDark.PlateModeIcon;
        public override Image Loupe => ResourceDark.Loupe;

        #endregion Icons
    }
}
