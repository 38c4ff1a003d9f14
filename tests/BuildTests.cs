/*
 * Checks how the parts connect: the main window lists and marks pictures and opens the batch
 * dialog, the dialog loads and stores its settings through IniFile, and the /batch command line
 * runs through the real entry point. Modal boxes are answered by an Answerer, so no test waits on
 * a user, and each test checks which boxes appeared.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using garriBex;
using Lusy;
using Lusy.Tools;
using Xunit;

public class BuildTests
{
    [Fact]
    public void The_main_window_shows_the_pictures_marks_a_clicked_one_and_opens_the_batch_dialog()
    {
        string src = Kit.NewFolder();
        Kit.Jpeg(src, "a", 400, 300);
        Kit.Jpeg(src, "b", 300, 600);
        // The settings hold a NewSize of 321, which the dialog opened from the main window must
        // show.
        string ini = Kit.Ini(Path.Combine(src, "Lusy.ini"), src, "NewSize=321");
        using (MainForm main = new MainForm(src, ini))
        {
            main.Show();
            solravoPictureBox[] boxes = MainForm.picBoxes.picBoxArray;
            // Two JPEGs give two boxes: the settings file in the same folder gets none, and boxes
            // follow file name order.
            Assert.Equal(2, MainForm.picBoxes.picBoxQuantity);
            Assert.Equal(Path.Combine(src, "b.jpg"), boxes[1].Tag);

            Kit.Click(boxes[1]);
            Assert.Equal(solravoPictureBox.BoxMarked.IsMarked, boxes[1].BoxMarking);
            // markedBoxesCount counts over every box of the main window, so box 0 reports the mark
            // of box 1.
            Assert.Equal(1, boxes[0].markedBoxesCount);
            // A second click on the same box removes the mark.
            Kit.Click(boxes[1]);
            Assert.Equal(0, boxes[0].markedBoxesCount);

            string pixelSize = null;
            // The batch dialog opens modally. The Answerer reads its pixel size box in
            // BeforeAnswer, just before Abbruch / Schliessen closes it.
            using (Answerer answers = new Answerer("Abbruch / Schliessen"))
            {
                answers.BeforeAnswer = dialog => pixelSize = Kit.Find<TextBox>(dialog, "textBoxSizePixel").Text;
                Kit.Find<Button>(main, "btnBatch").PerformClick();
                Assert.Single(answers.Seen);
            }
            Assert.Equal("321", pixelSize);
        }
    }

    [Fact]
    public void The_batch_dialog_takes_its_settings_from_the_ini_file_and_stores_each_change()
    {
        string ini = Path.Combine(Kit.NewFolder(), "Lusy.ini");
        // The target /nirgends is never used because no batch runs here. Sharpen is given with a
        // comma, 1,5.
        Kit.Ini(ini, "/nirgends", "NewSize=321", "[Sharpen]\nSetting=1,5\n[Signature]\nPosition=RIGHT_DOWN\n");
        using (Answerer answers = new Answerer())
        {
            using (BatchForm batch = new BatchForm(ini))
            {
                Assert.Equal("321", Kit.Find<TextBox>(batch, "textBoxSizePixel").Text);
                Assert.Equal(1.5m, Kit.Find<NumericUpDown>(batch, "numericUpDown1").Value);
                Assert.True(Kit.Find<RadioButton>(batch, "radioButtonRechtsUnten").Checked);

                // No save is called: the dialog is disposed after these changes, and a separate
                // IniFile must still find them in the file.
                Kit.Find<RadioButton>(batch, "radioButtonLinksUnten").Checked = true;
                Kit.Find<NumericUpDown>(batch, "numericMaxKB").Value = 800;
                Kit.Find<NumericUpDown>(batch, "numericUpDown1").Value = 2.5m;
            }
            IniFile saved = new IniFile(ini);
            Assert.Equal("LEFT_DOWN", saved.GetString("Signature", "Position", ""));
            Assert.Equal("2,5", saved.GetString("Sharpen", "Setting", ""));
            // Frame Distance was never written, so GetInt32 returns the default of 7 that it is
            // given.
            Assert.Equal(7, saved.GetInt32("Frame", "Distance", 7));

            // A new dialog on the same file shows the stored values.
            using (BatchForm next = new BatchForm(ini))
            {
                Assert.Equal(800, Kit.Find<NumericUpDown>(next, "numericMaxKB").Value);
                Assert.Equal(2.5m, Kit.Find<NumericUpDown>(next, "numericUpDown1").Value);
                Assert.True(Kit.Find<RadioButton>(next, "radioButtonLinksUnten").Checked);
            }

            // The comma values load under a culture that writes numbers with a dot, too.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under en-US the decimal separator is a dot, yet the comma value must still load as
            // 2.5.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (BatchForm english = new BatchForm(ini))
                {
                    Assert.Equal(2.5m, Kit.Find<NumericUpDown>(english, "numericUpDown1").Value);
                    Assert.Equal(8m, Kit.Find<NumericUpDown>(english, "numericUpDownSigSize").Value);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // No modal box may appear anywhere in this test.
            Assert.Empty(answers.Seen);
        }
    }

    [Fact]
    public void The_batch_start_converts_each_picture_of_a_folder_and_fills_its_progress_bar()
    {
        string src = Kit.NewFolder();
        string target = Kit.NewFolder();
        Kit.Jpeg(src, "a", 400, 300);
        Kit.Jpeg(src, "b", 300, 600);
        // Main looks for Lusy.ini in the program's base folder, so the settings are written there.
        Kit.Ini(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lusy.ini"), target, "NewSize=120");

        ProgressBar bar = null;
        using (Answerer answers = new Answerer())
        using (Timer watch = new Timer())
        {
            // The timer catches the ProgressForm while it is open and keeps its ProgressBar for
            // the checks after the run.
            watch.Interval = 1;
            watch.Tick += delegate
            {
                foreach (ProgressForm shown in Application.OpenForms.OfType<ProgressForm>())
                    bar = shown.Controls.OfType<ProgressBar>().Single();
            };
            watch.Start();
            // Main is invoked with /batch and a folder; it returns only after the conversion,
            // without a main window.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/batch", src } });
            Assert.Empty(answers.Seen);
        }

        Assert.Equal(new[] { "Lusy_a_120px.jpg", "Lusy_b_120px.jpg" }, Kit.Names(target));
        // In folder mode every picture is converted. A NewSize of 120 bounds the long side:
        // 400x300 becomes 120x90 and 300x600 becomes 60x120.
        Assert.Equal(new Size(120, 90), Kit.SizeOf(Path.Combine(target, "Lusy_a_120px.jpg")));
        Assert.Equal(new Size(60, 120), Kit.SizeOf(Path.Combine(target, "Lusy_b_120px.jpg")));
        // The bar ends full: value 2 of maximum 2 for two pictures.
        Assert.Equal(new[] { 2, 2 }, new[] { bar.Value, bar.Maximum });
    }
}
