/*
 * Tests the Model singleton and the helpers around it: the folder list and locale list read from
 * shipped data, locale switching as seen through Res, thumbnail data, StackBlur, and colour mode
 * switching in UIStyleUtils, which is saved to Config. Locale and colour mode are global, so the
 * tests that change them set them back in finally blocks.
 */
using Demo;
using Demo.Controls.ModifiedPreviewControl;
using Demo.DemoModel;
using Demo.Helpers.StackBlur;
using FastReport.Utils;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Compared with the first four bytes of each thumbnail's data.
        /// </summary>
        private static readonly byte[] PngSignature = { 0x89, 0x50, 0x4E, 0x47 };

        [Fact]
        public void FolderListComesFromShippedReportsXmlWithoutHiddenEntries()
        {
            var folders = Model.GetInstance().GetFoldertList();

            // The exact folder names and their order are checked.
            Assert.Equal(new[] { "Basic Reports", "Business Objects", "Printing" }, folders.Select(f => f.FolderName));
            var basic = folders[0];
            Assert.StartsWith("Simple lists", basic.Description);
            Assert.Equal(new[] { "Simple List", "Groups", "Master-Detail" }, basic.Reports.Select(r => r.FileName));
            // FileName is the display name, while File is the file name with its extension.
            Assert.Equal("Groups.frx", basic.Reports[1].File);
        }

        [Fact]
        public void LocalesListMarksSharedTwoLetterCodesAndAlwaysHasEnglish()
        {
            var locales = Model.GetInstance().GetLocalesList();

            Assert.Contains(locales, l => l.EnglishName == "English" && !l.LettersRepeat);
            Assert.Contains(locales, l => l.EnglishName == "German" && !l.LettersRepeat);
            // Two locales share the code "PT"; both are flagged and have different three-letter
            // codes.
            var portuguese = locales.Where(l => l.TwoLetters == "PT").ToList();
            Assert.Equal(2, portuguese.Count);
            Assert.All(portuguese, l => Assert.True(l.LettersRepeat));
            Assert.NotEqual(portuguese[0].ThreeLetters, portuguese[1].ThreeLetters);
        }

        [Fact]
        public void SettingTheLocaleChangesCurrentLocaleAndResources()
        {
            Model model = Model.GetInstance();
            try
            {
                model.SetLocalename("German");
                Assert.Equal("German", model.GetCurrentLocale());
                Assert.Equal("Entwerfen", Res.Get("Preview,DesignText"));
                // A key the locale file lacks falls back to the built-in English.
                Assert.Equal("Excel 2007 file", Res.Get("Export,Xlsx,File"));
            }
            finally
            {
                // Restored in finally so a failed assertion cannot leave German resources for
                // later tests.
                model.SetLocalename("English");
            }
            Assert.Equal("English", model.GetCurrentLocale());
            Assert.Equal("Design", Res.Get("Preview,DesignText"));
        }

        [Fact]
        public void ThumbnailsArePngAndTheBlurredOneDiffers()
        {
            Model model = Model.GetInstance();
            byte[] plain = model.GetThumbnailData("Groups.frx");
            byte[] blurred;
            // The blurred data is made from the decoded plain thumbnail, which the using block
            // disposes afterwards.
            using (Image image = Image.FromStream(new MemoryStream(plain)))
                blurred = model.GetBluredThumbnailData("Groups.frx", image);

            Assert.Equal(PngSignature, plain.Take(4));
            Assert.Equal(PngSignature, blurred.Take(4));
            Assert.NotEqual(plain, blurred);
        }

        [Fact]
        public void StackBlurEvensOutASharpEdgeForAnyRadius()
        {
            using (Bitmap bitmap = HalfBlackHalfWhite(20, 4))
            {
                // With radius 3, column 0 and column 19 lie more than 3 columns from the edge
                // between columns 9 and 10, so they stay pure black and white. Columns 9 and 10
                // mix and stay on their own side of the midpoint.
                StackBlur.Process(bitmap, 3);
                int left = bitmap.GetPixel(0, 1).R, edgeLeft = bitmap.GetPixel(9, 1).R;
                int edgeRight = bitmap.GetPixel(10, 1).R, right = bitmap.GetPixel(19, 1).R;
                Assert.Equal(0, left);
                Assert.Equal(255, right);
                Assert.InRange(edgeLeft, 1, 127);
                Assert.InRange(edgeRight, 128, 254);
            }
            using (Bitmap bitmap = HalfBlackHalfWhite(20, 4))
            {
                // A radius far past the image still blurs: the edge pixels repeat.
                StackBlur.Process(bitmap, 140);
                // A radius of 140 is wider than the image, so the repeated edge pixels pull every
                // pixel towards mid grey.
                Assert.InRange(bitmap.GetPixel(0, 0).R, 100, 155);
                Assert.InRange(bitmap.GetPixel(19, 3).R, 100, 155);
            }
        }

        [Fact]
        public void SwitchingTheColourModeSwapsThePaletteAndRaisesTheEvent()
        {
            int raised = 0;
            EventHandler handler = (s, e) => raised++;
            UIStyleUtils.ColorModeChanged += handler;
            // A disposed control no longer follows the palette.
            DesignerTopButton disposed = new DesignerTopButton();
            // Disposed before the switch, so it should keep the light palette's colour.
            disposed.Dispose();
            try
            {
                // Setting the mode swaps the palette, raises ColorModeChanged and writes the mode
                // into Config. FindItem creates the "Demo" item when it is missing, so GetProp
                // returns "" rather than throwing if nothing was written.
                UIStyleUtils.ColorMode = ColorMode.Dark;
                Assert.IsType<DarkPalette>(UIStyleUtils.Palette);
                Assert.Equal(new LightPalette().TopPanelColor, disposed.BackColor);
                Assert.Equal("Dark", Config.Root.FindItem("Demo").GetProp("ColorMode"));
                UIStyleUtils.ColorMode = ColorMode.Light;
                Assert.IsNotType<DarkPalette>(UIStyleUtils.Palette);
                // One event for each of the two changes.
                Assert.Equal(2, raised);
            }
            finally
            {
                UIStyleUtils.ColorModeChanged -= handler;
                // Light is set again even on failure, so the shared palette stays as the other
                // tests expect.
                UIStyleUtils.ColorMode = ColorMode.Light;
            }
        }

        private static Bitmap HalfBlackHalfWhite(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    bitmap.SetPixel(x, y, x < width / 2 ? Color.Black : Color.White);
            return bitmap;
        }
    }
}
