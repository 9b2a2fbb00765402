using FastReport.Utils;
using System;

namespace Demo
{
    public enum ColorMode { Light, Dark }

    /// <summary>
    /// The current palette and the colour mode, kept in the engine's settings (Light by default).
    /// </summary>
    internal static class UIStyleUtils
    {
        #region Private Fields

        private static ColorMode colorMode;

        #endregion Private Fields

        #region Public Properties

        public static LightPalette Palette { get; private set; }

        /// <summary>
        /// Setting a mode stores it, swaps the palette and raises ColorModeChanged.
        /// </summary>
        public static ColorMode ColorMode
        {
            get => colorMode;
            set
            {
                colorMode = value;
                Config.Root.FindItem("Demo").SetProp("ColorMode", value.ToString());
                Palette = value == ColorMode.Dark ? new DarkPalette() : new LightPalette();
                ColorModeChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        #endregion Public Properties

        #region Events

        public static event EventHandler ColorModeChanged;
        public static event EventHandler LanguageChanged;

        #endregion Events

        #region Public Methods

        static UIStyleUtils()
        {
            // The stored mode is applied at start; anything else means Light.
            Enum.TryParse(Config.Root.FindItem("Demo").GetProp("ColorMode"), out colorMode);
            Palette = colorMode == ColorMode.Dark ? new DarkPalette() : new LightPalette();
        }

        public static void OnLanguageChanged(object sender)
        {
            LanguageChanged?.Invoke(sender, EventArgs.Empty);
        }

        #endregion Public Methods
    }
}
