/*
 * Lists the .jpg files of a folder, sorted, as clickable picture boxes in a scrolling panel, and a
 * bottom button opens the batch dialog with the settings file path. The boxes live in a static
 * holder shared by the whole process, which picture boxes read to count the marked ones; each new
 * main window replaces its array.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lusy.Tools;

namespace Lusy
{
    /// <summary>
    /// The pictures the main window shows, in the order of their boxes.
    /// </summary>
    public class PicBoxHolder
    {
        /// <summary>
        /// Starts empty, so picBoxQuantity is 0 until a main window has loaded a folder.
        /// </summary>
        public solravoPictureBox[] picBoxArray = new solravoPictureBox[0];

        public int picBoxQuantity
        {
            get { return picBoxArray.Length; }
        }
    }

    /// <summary>
    /// Shows the *.jpg files of a folder; a click marks a picture, the button opens the batch
    /// dialog for the marked ones.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Static, so every instance shares one set; building a second window discards the boxes of
        /// the first from this holder.
        /// </summary>
        public static PicBoxHolder picBoxes = new PicBoxHolder();
        private readonly string ConfigFile;

        public MainForm(string folder, string cfgFile)
        {
            ConfigFile  = cfgFile;
            Text        = "Lusy - " + folder;
            Width       = 800;
            Height      = 700;

            FlowLayoutPanel flowPictures = new FlowLayoutPanel();
            flowPictures.Name       = "flowPictures";
            flowPictures.Dock       = DockStyle.Fill;
            flowPictures.AutoScroll = true;

            Button btnBatch = new Button();
            btnBatch.Name   = "btnBatch";
            btnBatch.Text   = "Stapelverarbeitung ...";
            btnBatch.Dock   = DockStyle.Bottom;
            btnBatch.Height = 30;
            btnBatch.Click += btnBatch_Click;

            Controls.Add(flowPictures);
            Controls.Add(btnBatch);

            string[] files = Directory.GetFiles(folder, "*.jpg");
            // Sorted with the current culture's string comparison of full paths, which fixes the
            // box order and the array order alike.
            Array.Sort(files);
            picBoxes.picBoxArray = new solravoPictureBox[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                // Each box opens its file at once to build a thumbnail, so an unreadable file
                // throws out of this constructor.
                picBoxes.picBoxArray[i] = new solravoPictureBox(files[i]);
                flowPictures.Controls.Add(picBoxes.picBoxArray[i]);
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when closed, so the using releases it
            // after the dialog returns.
            using (BatchForm batch = new BatchForm(ConfigFile))
            {
                batch.ShowDialog(this);
            }
        }
    }
}
