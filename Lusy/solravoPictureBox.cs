using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lusy
{
    /// <summary>
    /// A picture of the main window. Tag holds the picture's file path; a click marks or
    /// unmarks it.
    /// </summary>
    public class solravoPictureBox : PictureBox
    {
        public enum BoxMarked
        {
            NotMarked = 0,
            IsMarked  = 1
        }

        public BoxMarked BoxMarking = BoxMarked.NotMarked;

        public solravoPictureBox(string fileName)
        {
            Tag         = fileName;
            Width       = 160;
            Height      = 120;
            SizeMode    = PictureBoxSizeMode.Zoom;
            // Only a small copy is kept, so the file itself is neither locked nor held in memory.
            using (Image img = Image.FromFile(fileName))
            {
                double factor = Math.Min((double)Width / img.Width, (double)Height / img.Height);
                Image = new Bitmap(img, Math.Max(1, (int)(img.Width * factor)), Math.Max(1, (int)(img.Height * factor)));
            }
        }

        /// <summary>
        /// How many boxes of the main window are marked.
        /// </summary>
        public int markedBoxesCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < MainForm.picBoxes.picBoxQuantity; i++)
                {
                    if (MainForm.picBoxes.picBoxArray[i].BoxMarking == BoxMarked.IsMarked)
                        count++;
                }
                return count;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            BoxMarking = BoxMarking == BoxMarked.IsMarked ? BoxMarked.NotMarked : BoxMarked.IsMarked;
            Invalidate();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (BoxMarking == BoxMarked.IsMarked)
            {
                using (Pen pen = new Pen(Color.Red, 6))
                {
                    pe.Graphics.DrawRectangle(pen, 3, 3, Width - 6, Height - 6);
                }
            }
        }
    }
}
