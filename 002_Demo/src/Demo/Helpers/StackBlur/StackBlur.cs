using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Demo.Helpers.StackBlur
{
    /// <summary>
    /// Stack blur: each pixel becomes the average of its neighbours within the radius, weighted
    /// radius + 1 - distance, first along rows, then along columns. Pixels past an edge repeat the
    /// edge pixel, so any radius works, also one larger than the image.
    /// </summary>
    internal static class StackBlur
    {
        /// <summary>
        /// Blurs the bitmap in place.
        /// </summary>
        public static void Process(Bitmap bitmap, int radius)
        {
            if (radius < 1)
                return;
            int width = bitmap.Width;
            int height = bitmap.Height;
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int[] pixels = new int[width * height];
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width, width);

                int[] line = new int[Math.Max(width, height)];
                for (int y = 0; y < height; y++)
                    BlurLine(pixels, y * width, 1, width, radius, line);
                for (int x = 0; x < width; x++)
                    BlurLine(pixels, x, width, height, radius, line);

                for (int y = 0; y < height; y++)
                    Marshal.Copy(pixels, y * width, data.Scan0 + y * data.Stride, width);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }

        /// <summary>
        /// Blurs count pixels that start at offset and lie stride apart. The weighted sum moves one
        /// pixel on by taking off the pixels up to the centre and adding the next radius + 1.
        /// </summary>
        private static void BlurLine(int[] pixels, int offset, int stride, int count, int radius, int[] line)
        {
            for (int i = 0; i < count; i++)
                line[i] = pixels[offset + i * stride];
            int divisor = (radius + 1) * (radius + 1);

            for (int shift = 0; shift < 32; shift += 8)
            {
                long sum = 0, sumOut = 0, sumIn = 0;
                for (int i = -radius; i <= radius; i++)
                    sum += (radius + 1 - Math.Abs(i)) * Channel(line, i, count, shift);
                for (int i = -radius; i <= 0; i++)
                    sumOut += Channel(line, i, count, shift);
                for (int i = 1; i <= radius + 1; i++)
                    sumIn += Channel(line, i, count, shift);

                for (int x = 0; x < count; x++)
                {
                    int value = (int)(sum / divisor);
                    int index = offset + x * stride;
                    pixels[index] = (pixels[index] & ~(0xFF << shift)) | (value << shift);

                    sum += sumIn - sumOut;
                    int next = Channel(line, x + 1, count, shift);
                    sumOut += next - Channel(line, x - radius, count, shift);
                    sumIn += Channel(line, x + radius + 2, count, shift) - next;
                }
            }
        }

        private static int Channel(int[] line, int index, int count, int shift)
        {
            index = Math.Max(0, Math.Min(count - 1, index));
            return (line[index] >> shift) & 0xFF;
        }
    }
}
