/*
 * Reads pixel width and height from JPEG data without decoding the image, and draws a text
 * signature or a rectangular frame directly onto an existing Image. GetJpegDimensions opens the
 * data as a stream and jumps from segment to segment using each segment's length field.
 * GetJpegDimension instead reads a file marker by marker through a BinaryReader. CreateSignature
 * measures the text and places it in a chosen corner. It can also pick a text colour from the
 * average colour of the pixels under the text. Both drawing methods change the caller's image in
 * place.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace garriBex
{
    public static class Imaging
    {
        public class Dimensions
        {
            private readonly int width;
            private readonly int height;

            public Dimensions(int width, int height)
            {
                this.width = width;
                this.height = height;
            }
            public int Width { get { return width; } }
            public int Height { get { return height; } }
            public override string ToString()
            {
                return string.Format("width:{0}, height:{1}", Width, Height);
            }
        }

        /// <summary>
        /// The byte-array and path overloads both hand off to the stream overload. The path
        /// overload disposes the file stream once that overload returns.
        /// </summary>
        public static Dimensions GetJpegDimensions(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                return Imaging.GetJpegDimensions(stream);
            }
        }
        public static Dimensions GetJpegDimensions(string filePath)
        {
            var fs = System.IO.File.OpenRead(filePath);
            var result = Imaging.GetJpegDimensions(fs);
            fs.Dispose();
            return result;
        }
        public static Dimensions GetJpegDimensions(System.IO.Stream fs)
        {
            // Seeking is required because the scan moves Position forward past whole segments.
            if (!fs.CanSeek)
            {
                throw new ArgumentException("Stream must be seekable");
            }
            byte[] bytes = new byte[4];

            long rewind;
            fs.Read(bytes, 0, 4);
            System.Byte []preJFIF = new System.Byte[4] 
                { 0xFF, 0xD8, 0xFF, 0xE0 };
            System.Byte[] preEXIF = new System.Byte[4] 
                { 0xFF, 0xD8, 0xFF, 0xE1 };
            if (bytes.SequenceEqual(preJFIF) || bytes.SequenceEqual(preEXIF))
            {
                // Position here is 4, the offset of the first segment's length field, so adding
                // that length lands on the next marker.
                rewind = fs.Position;   //remember where we are
                fs.Read(bytes, 0, 2);
                // Lengths are big-endian and include their own two bytes; bytes 0x00,0x10 give 16,
                // so the next marker is at 4 + 16 = 20.
                int length = (bytes[0] << 8) + bytes[1];
                fs.Read(bytes, 0, 4);
                // ReadByte runs only when the four ASCII letters match, and it consumes the
                // terminating zero byte.
                if ((Encoding.ASCII.GetString(bytes, 0, 4) == "JFIF" && fs.ReadByte() == 0) ||
                    (Encoding.ASCII.GetString(bytes, 0, 4) == "Exif" && fs.ReadByte() == 0))
                {
                    rewind += length;
                    while (rewind < fs.Length)
                    {
                        fs.Position = rewind;
                        fs.Read(bytes, 0, 4);
                        // Each step reads the two marker bytes plus the two length bytes, and
                        // takes the segment length from the last two.
                        length = (bytes[2] << 8) + bytes[3];
                        if (length >= 7 && bytes[0] == 0xFF && bytes[1] == 0xC0)
                        {
                            // The skipped byte comes before the height and width fields of the
                            // frame header; both are big-endian, so 0x01,0xE0 gives 480.
                            fs.Position += 1;//skip a byte
                            fs.Read(bytes, 0, 4);
                            int height = (bytes[0] << 8) + bytes[1];
                            int width = (bytes[2] << 8) + bytes[3];
                            return new Dimensions(width, height);
                        }
                        // The +2 covers the marker bytes, which the length does not count.
                        rewind += length + 2;
                    }
                }
            }
            // null means the signature or the identifier did not match, or no matching frame
            // segment was found before the end of the stream.
            return null;
        }
        /// <summary>
        /// Returns false, with width and height left at 0, when no frame header is read before the
        /// end marker, the start of scan, or the end of the file.
        /// </summary>
        public static bool GetJpegDimension(string fileName, out int width, out int height)
        {
            width = height = 0;
            bool found = false;
            bool eof = false;

            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader JPEG = new BinaryReader(stream))
            {
                // Keeps reading until a SOF0 has been found or an end-of-image marker was seen,
                // stopping at the end of the stream.
                while ((found == false && eof == false) && JPEG.BaseStream.Position < JPEG.BaseStream.Length)
                {
                    JPEG.ReadByte(); // 0xFF
                    byte code = JPEG.ReadByte(); // marker code

                    int chunkLength = 0;
                    switch (code)
                    {
                        case 0xd8:
                        case 0xd9:
                            chunkLength = 0;
                            break;
                        case 0xdd:
                            JPEG.ReadBytes(2); // length, always 4
                            chunkLength = 2;
                            break; // DRI
                        default:
                            int lenHi = JPEG.ReadByte();
                            int lenLo = JPEG.ReadByte();
                            // The stored length counts its own two bytes, so 0x00,0x11 leaves 15
                            // bytes of data to read.
                            chunkLength = (lenHi << 8 | lenLo) - 2;
                            break;
                    }

                    // The frame header comes before the first scan, so the search also ends at the
                    // start of scan; the entropy-coded data after it is no chain of segments.
                    if (code == 0xd9 || code == 0xda)
                    {
                        eof = true;
                    }


                    if (chunkLength > 0)  // read chunk 
                    {
                        byte[] chunk = JPEG.ReadBytes(chunkLength); // get binary data of chunk
                        // In this chunk byte 0 is skipped; height is in bytes 1–2 and width in
                        // bytes 3–4, big-endian.
                        if (code == 0xc0)
                        {
                            height = (chunk[1] << 8 | chunk[2]);
                            width = (chunk[3] << 8 | chunk[4]);
                            found = true;
                        }
                    }
                }
            }
            return found;
        }
        public enum TextPosition
        {
            LEFT_TOP,
            RIGHT_TOP,
            RIGHT_DOWN,
            LEFT_DOWN
        };
        /// <summary>
        /// Draws on img through a Graphics taken from it. The text is measured with img.Width as
        /// the maximum width, so long text wraps within the image.
        /// </summary>
        public static void CreateSignature(System.Drawing.Image img, string sigText, string fontFamily, float FontSize, bool ColorAuto,Color textColor ,TextPosition position, int Distance)
        {
            Graphics GraphicsObject = Graphics.FromImage(img);
            GraphicsObject.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Font Font = new Font(fontFamily, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            StringFormat Format = new StringFormat();
            Format.FormatFlags = StringFormatFlags.FitBlackBox;
            Format.LineAlignment = StringAlignment.Near;
            Format.Trimming = StringTrimming.Character;
            SizeF textSize = GraphicsObject.MeasureString(sigText, Font, img.Width, Format);
            SolidBrush br = null;
            int LocationX = 0;
            int LocationY = 0;
            switch(position)
            {
                case TextPosition.LEFT_DOWN:
                    LocationX = Distance;
                    // Bottom placement lifts the text by its full measured height.
                    LocationY = (int)(img.Height - Distance - textSize.Height);
                    break;
                case TextPosition.LEFT_TOP:
                    LocationX = Distance;
                    LocationY = Distance;
                    break;
                case TextPosition.RIGHT_DOWN:
                    // Right placement subtracts the rounded text width, so the text ends Distance
                    // pixels from the right edge.
                    LocationX = img.Width - Distance - (int)Math.Round(textSize.Width,0);
                    LocationY = (int)(img.Height - Distance - textSize.Height);
                    break;
                case TextPosition.RIGHT_TOP:
                    LocationX = img.Width - Distance - (int)Math.Round(textSize.Width, 0);
                    LocationY = Distance;
                    break;
            }
            if (ColorAuto)
            {
                // The sampled area is the text width wide but only FontSize tall, not the measured
                // text height.
                Rectangle rectangle = new Rectangle(LocationX, LocationY, (int)textSize.Width, (int)FontSize);
                Bitmap originalBitmap = new Bitmap(img);
                Bitmap bitmap = (Bitmap)originalBitmap.Clone(rectangle, originalBitmap.PixelFormat);
                
                double Red = 0;
                double Green = 0;
                double Blue = 0;
                // Each pixel is divided by n as it is added, so the sums end as the mean of each
                // channel.
                double n = bitmap.Width * bitmap.Height;
                for (int i = 0; i < bitmap.Width; i++)
                {
                    for (int j = 0; j < bitmap.Height; j++)
                    {
                        Color Pixel = bitmap.GetPixel(i, j);
                        Red = Red + Pixel.R / n;
                        Green = Green + Pixel.G / n;
                        Blue = Blue + Pixel.B / n;                    
                    }
                }                
                bitmap.Dispose();
                originalBitmap.Dispose();
                // A dark background moves each channel a third of the way toward 255, e.g. 60 → 60
                // + 195/3 = 125. A light background subtracts half the gap to 255, e.g. 200 → 200
                // − 55/2 = 172.5, stored as 172.
                if ((Red + Green + Blue) / 3 <= 128)
                {
                    Red = ((255 - Red) / 3) + Red;
                    Blue = ((255 - Blue) / 3 )+ Blue;
                    Green = ((255 - Green) / 3) + Green;
                }
                else
                {
                    Red = Red-((255-Red)/2);
                    Blue = Blue-((255-Blue)/2);
                    Green = Green-((255-Green)/2);
                }
                
                // The darkening branch can go below zero (10 → 10 − 245/2 = −112.5), so each
                // channel is clamped to 0..255 before FromArgb, which rejects values outside that
                // range.
                if (Red > 255) Red = 255;
                if (Green > 255) Green = 255;
                if (Blue > 255) Blue = 255;
                if (Red < 0) Red = 0;
                if (Green < 0) Green = 0;
                if (Blue < 0) Blue = 0;

                System.Drawing.Color SameColor = Color.FromArgb((int)Red, (int)Green, (int)Blue);
                br = new SolidBrush(SameColor);
            }
            else
            {
                br = new SolidBrush(textColor);
            }
            GraphicsObject.DrawString(sigText, Font, br, new PointF(LocationX, LocationY));
            br.Dispose();
            Format.Dispose();
            Font.Dispose();
            GraphicsObject.Dispose();
        }
        /// <summary>
        /// The rectangle is inset by distance on every side; a 200×100 image with distance 10 gives
        /// (10, 10, 180, 80). The pen is centred on that outline, so half of frameWidth falls
        /// outside it.
        /// </summary>
        public static void CreateFrame(System.Drawing.Image img, int distance ,int frameWidth, System.Drawing.Color frameColor)
        {
            Graphics GraphicsObject = Graphics.FromImage(img);
            Pen p = new Pen(frameColor,frameWidth);
            int PosX = distance;
            int PosY = distance;
            int Width = img.Width - (distance*2);
            int Height = img.Height - (distance*2);            
            GraphicsObject.DrawRectangle(p, PosX, PosY, Width, Height);
            p.Dispose();
            GraphicsObject.Dispose();
        }
    }
}
