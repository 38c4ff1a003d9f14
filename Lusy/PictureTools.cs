/*
 * Static bitmap helpers for scaling, sharpening and finding an image encoder by MIME type. Both
 * image methods return a new bitmap and leave the input as it is, so the caller owns and disposes
 * both.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Lusy
{
    public static class PictureTools
    {
        /// <summary>
        /// Returns a new picture whose longer side is size pixels; the aspect ratio is kept.
        /// </summary>
        public static Bitmap Resize(Bitmap img, int size, bool highQuality)
        {
            // Scales the longer side to size: a 4000x3000 picture with size 800 gives 0.2 and so
            // 800x600; a size above the longer side enlarges.
            double factor = (double)size / Math.Max(img.Width, img.Height);
            // Max(1, ...) keeps a thin side from rounding to zero, which Bitmap rejects: 1000x2 at
            // size 100 gives 100x1.
            int width = Math.Max(1, (int)Math.Round(img.Width * factor));
            int height = Math.Max(1, (int)Math.Round(img.Height * factor));
            // 32 bpp: libgdiplus crashes rotating a 24 bpp bitmap that a Graphics has drawn on.
            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                if (highQuality)
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                }
                // Without highQuality the Graphics object's default interpolation is used.
                g.DrawImage(img, 0, 0, width, height);
            }
            return result;
        }

        /// <summary>
        /// Returns a sharpened copy: a 3x3 kernel whose centre is 1 + 4 * strength and whose four
        /// direct neighbours are -strength each.
        /// </summary>
        public static Bitmap SharpenImage(Bitmap img, double strength)
        {
            Rectangle rect = new Rectangle(0, 0, img.Width, img.Height);
            // The clone is converted to 24 bpp, so each pixel is three bytes, which the byte
            // stepping below relies on.
            Bitmap result = img.Clone(rect, PixelFormat.Format24bppRgb);
            BitmapData data = result.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            int stride = data.Stride;
            // Stride may include row padding beyond Width * 3, so whole rows are copied and
            // indexing uses stride, not width.
            byte[] src = new byte[stride * img.Height];
            Marshal.Copy(data.Scan0, src, 0, src.Length);
            // Writes go to a copy so every pixel is computed from unsharpened neighbours; the
            // outermost rows and columns keep their original values.
            byte[] dst = (byte[])src.Clone();
            for (int y = 1; y < img.Height - 1; y++)
            {
                // x counts bytes and skips the first and last pixel; each byte is one colour
                // channel, and i - 3 and i + 3 are the same channel of the neighbouring pixels.
                for (int x = 3; x < (img.Width - 1) * 3; x++)
                {
                    int i = y * stride + x;
                    // Flat areas stay unchanged; with strength 0.5, a 100 beside two 100s and two
                    // 150s gives 300 - 250 = 50, so edges gain contrast.
                    double v = src[i] * (1 + 4 * strength)
                        - strength * (src[i - 3] + src[i + 3] + src[i - stride] + src[i + stride]);
                    dst[i] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(v)));
                }
            }
            Marshal.Copy(dst, 0, data.Scan0, dst.Length);
            result.UnlockBits(data);
            return result;
        }

        /// <summary>
        /// Returns the first encoder whose MimeType equals the text exactly, as with "image/jpeg",
        /// or null when none does.
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.MimeType == mimeType)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
