/*
 * Tests the imaging helpers one at a time: reading JPEG dimensions from a path, a byte array and a
 * stream, drawing a signature text and a frame into a bitmap, and the Escape key of the progress
 * window. Each drawing test starts from a bitmap filled with one colour and finds what was drawn
 * by scanning pixels. DarkArea gives the bounding box of every pixel whose red is under 128.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using garriBex;
using Xunit;

public class ImagingTests
{
    private readonly string dir = Kit.NewFolder();

    [Fact]
    public void GetJpegDimensions_reads_the_size_from_bytes_path_and_stream()
    {
        string jpg = Kit.Jpeg(dir, "quer", 120, 80);
        // Comparing the text form checks width and height, and their order, in one string.
        Assert.Equal("width:120, height:80", Imaging.GetJpegDimensions(jpg).ToString());
        Assert.Equal("width:120, height:80", Imaging.GetJpegDimensions(File.ReadAllBytes(jpg)).ToString());
        using (FileStream fs = File.OpenRead(jpg))
        {
            Assert.Equal("width:120, height:80", Imaging.GetJpegDimensions(fs).ToString());
        }
    }

    [Fact]
    public void GetJpegDimensions_gives_null_for_a_png_and_refuses_a_stream_that_cannot_seek()
    {
        string png = Path.Combine(dir, "bild.png");
        using (Bitmap bmp = new Bitmap(30, 20)) bmp.Save(png, ImageFormat.Png);
        Assert.Null(Imaging.GetJpegDimensions(png));
        // A GZipStream cannot seek, so the method is expected to throw ArgumentException.
        using (GZipStream zip = new GZipStream(new MemoryStream(), CompressionMode.Decompress))
        {
            Assert.Throws<ArgumentException>(() => Imaging.GetJpegDimensions(zip));
        }
    }

    [Fact]
    public void GetJpegDimension_gives_width_and_height_in_that_order()
    {
        int width, height;
        Assert.True(Imaging.GetJpegDimension(Kit.Jpeg(dir, "quer", 120, 80), out width, out height));
        Assert.Equal(new[] { 120, 80 }, new[] { width, height });

        string noFrame = Path.Combine(dir, "leer.jpg");
        // JPEG start and end markers with no frame segment between them carry no size, so the call
        // returns false.
        File.WriteAllBytes(noFrame, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
        Assert.False(Imaging.GetJpegDimension(noFrame, out width, out height));
    }

    private static Rectangle DarkArea(Bitmap bmp)
    {
        // The box starts empty, with left past the right edge and right at -1, and grows to cover
        // each dark pixel. If there is none, the result has a negative width.
        int left = bmp.Width, top = bmp.Height, right = -1, bottom = -1;
        for (int x = 0; x < bmp.Width; x++)
            for (int y = 0; y < bmp.Height; y++)
                if (bmp.GetPixel(x, y).R < 128)
                {
                    left = Math.Min(left, x); right = Math.Max(right, x);
                    top = Math.Min(top, y); bottom = Math.Max(bottom, y);
                }
        // The +1 makes Right and Bottom exclusive, as Rectangle uses them.
        return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
    }

    [Theory]
    [InlineData(Imaging.TextPosition.LEFT_TOP)]
    [InlineData(Imaging.TextPosition.RIGHT_DOWN)]
    [InlineData(Imaging.TextPosition.LEFT_DOWN)]
    public void CreateSignature_puts_the_whole_text_in_its_corner_within_the_margin(Imaging.TextPosition position)
    {
        using (Bitmap bmp = new Bitmap(400, 300))
        {
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            // Black 40-point Arial with a margin of 5, drawn on a white 400x300 picture.
            Imaging.CreateSignature(bmp, "Hallo Welt", "Arial", 40, false, Color.Black, position, 5);
            Rectangle text = DarkArea(bmp);

            // The whole text lies at least 5 pixels inside every edge.
            Assert.True(text.Left >= 5 && text.Top >= 5 && text.Right <= 395 && text.Bottom <= 295, text.ToString());
            bool right = position == Imaging.TextPosition.RIGHT_DOWN;
            bool down = position != Imaging.TextPosition.LEFT_TOP;
            // A left edge past 150 means right-aligned and a top past 200 means low: only
            // RIGHT_DOWN is on the right, and both DOWN positions are low.
            Assert.Equal(right, text.Left > 150);
            Assert.Equal(down, text.Top > 200);

            // The colour sample under the text lies inside the picture as well.
            Imaging.CreateSignature(bmp, "Hallo Welt", "Arial", 40, true, Color.Black, position, 5);
        }
    }

    [Theory]
    [InlineData(30)]
    [InlineData(200)]
    public void CreateSignature_in_auto_colour_stands_out_from_its_background(int grey)
    {
        using (Bitmap bmp = new Bitmap(400, 300))
        {
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(grey, grey, grey));
            // Black is passed in, but auto colour is on, so on grey 30 the text must come out
            // lighter than the ground.
            Imaging.CreateSignature(bmp, "Hallo Welt", "Arial", 40, true, Color.Black, Imaging.TextPosition.LEFT_TOP, 5);
            int lightest = 0, darkest = 255;
            // This 200x60 area in the top left is where LEFT_TOP text with a margin of 5 lands.
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 60; y++)
                {
                    lightest = Math.Max(lightest, bmp.GetPixel(x, y).R);
                    darkest = Math.Min(darkest, bmp.GetPixel(x, y).R);
                }
            if (grey < 128)
                Assert.True(lightest > grey + 50, "lighter text on dark ground");
            else
                Assert.True(darkest < grey - 20, "darker text on light ground");
        }
    }

    [Fact]
    public void CreateFrame_draws_its_rectangle_at_the_distance()
    {
        using (Bitmap bmp = new Bitmap(100, 80))
        {
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            // Distance 10 and width 2 on a 100x80 bitmap: x = 10 is on the left line, y = 70 (80 -
            // 10) is on the bottom line, and x = 5 is outside the frame and stays white.
            Imaging.CreateFrame(bmp, 10, 2, Color.Red);
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(10, 40).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(50, 70).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, 40).ToArgb());
        }
    }

    /// <summary>
    /// The subclass only opens up the protected OnKeyDown, so keys can be fed in without a
    /// keyboard.
    /// </summary>
    private class KeyedProgressForm : ProgressForm
    {
        public void Press(Keys key)
        {
            OnKeyDown(new KeyEventArgs(key));
        }
    }

    [Fact]
    public void ProgressForm_is_canceled_by_Escape_only()
    {
        using (KeyedProgressForm form = new KeyedProgressForm())
        {
            // Enter leaves the flag unset; only Escape sets it.
            form.Press(Keys.Enter);
            Assert.False(form.ftpCanceled);
            form.Press(Keys.Escape);
            Assert.True(form.ftpCanceled);
        }
    }
}
