/*
 * Shows a small always-on-top dialog with a progress bar docked along its bottom and records an
 * Escape keypress as a cancel request. Callers set progressMax and progressValue to move the bar,
 * draw status text with ProgressTextOut or TextOut, and poll ftpCanceled to decide whether to
 * stop. Text is drawn through CreateGraphics, so it is not kept and disappears on the next repaint
 * unless drawn again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace garriBex
{
    public class ProgressForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar ftpProgress;
        /// <summary>
        /// Set only by the Escape handler and never cleared, so one Escape keeps ftpCanceled true
        /// for the life of the form.
        /// </summary>
        private bool isCanceled;
        /// <summary>
        /// Vertical pixel offset for the next TextOut line; it starts at 0 and is never reset.
        /// </summary>
        private int textPos;
        public ProgressForm(bool primitive = false)
        {
            this.Height = 100;
            this.Width = 500;

            StartPosition = FormStartPosition.CenterScreen;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            ShowIcon = false;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            HelpButton = false;
            TopMost = true;
            ControlBox = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(ftpForm_KeyDown);

            ftpProgress = new System.Windows.Forms.ProgressBar();
            ftpProgress.Minimum = 0;
            ftpProgress.Maximum = 100;
            ftpProgress.Value = 0;
            ftpProgress.Parent = this;
            ftpProgress.Style = ProgressBarStyle.Continuous;
            ftpProgress.Margin = new System.Windows.Forms.Padding(5);
            ftpProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            ftpProgress.ForeColor = Color.LightSteelBlue;
            ftpProgress.Show();
            // Primitive mode shrinks the form to the bar's height, which leaves no space above the
            // bar for TextOut lines.
            if (primitive)
            {
                this.Height = ftpProgress.Height;
            }

        }

        void ftpForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                isCanceled = true;
            }
        }
        /// <summary>
        /// The text is drawn over the bar, 50 px left of its centre and 7 px above it; with a
        /// 490×23 bar it lands at (195, 4). noKB drops the KB units and the trailing label.
        /// </summary>
        public void ProgressTextOut(int transferedData, int maxData, bool noKB = false)
        {
            if (!noKB)
            {
                using (Graphics g = ftpProgress.CreateGraphics())
                using (Font font = new Font("Arial", 8.25f, FontStyle.Regular))
                    g.DrawString(transferedData.ToString() + "KB / " + maxData.ToString() + "KB übertragen.", font, Brushes.Black, new PointF(ftpProgress.Width / 2 - 50, ftpProgress.Height / 2 - 7));

            }
            else
            {
                using (Graphics g = ftpProgress.CreateGraphics())
                using (Font font = new Font("Arial", 8.25f, FontStyle.Regular))
                    g.DrawString(transferedData.ToString() + " / " + maxData.ToString(), font, Brushes.Black, new PointF(ftpProgress.Width / 2 - 50, ftpProgress.Height / 2 - 7));
            }

        }
        public void TextOut(string text)
        {
            using (Graphics g = this.CreateGraphics())
            using (Font font = new Font("Arial", 8.25f, FontStyle.Regular))
                g.DrawString(text, font, Brushes.Black, new PointF(5, textPos));
            textPos += 12;
        }
        public bool ftpCanceled
        {
            get { return isCanceled; }
        }
        public int progressValue
        {
            // ProgressBar.Value throws if the value lies outside Minimum..Maximum, so set
            // progressMax before passing larger values.
            set { ftpProgress.Value = value; }
        }
        public int progressMax
        {
            set { ftpProgress.Maximum = value; }
        }
    }
}
