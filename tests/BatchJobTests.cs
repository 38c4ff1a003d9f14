/*
 * Drives the batch dialog end to end against temporary folders. Each test builds three grey JPEGs,
 * opens the main window on them, marks a and c with simulated clicks, and then opens the dialog on
 * a settings file that names the target folder. A run starts with a click on btnOk while an
 * Answerer clicks the named button of each modal box, and the number of boxes seen is checked. The
 * tests then compare the target folder's file names, picture sizes and pixels. Dispose tears down
 * both forms and folders, so every test calls Open first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lusy;
using Lusy.Tools;
using Xunit;

/// <summary>
/// The jobs of the batch dialog as the program joins it: the main window on a folder of three
/// pictures, a and c clicked, the dialog opened on its settings file.
/// </summary>
public class BatchJobTests : IDisposable
{
    /// <summary>
    /// Both folders are fresh temporary folders, and xUnit builds a new instance for each test, so
    /// no files carry over from one test to the next.
    /// </summary>
    private readonly string src = Kit.NewFolder();
    private readonly string target = Kit.NewFolder();
    private MainForm main;
    private BatchForm batch;

    /// <summary>
    /// The three pictures have different proportions: a is 400x300, b is 300x600 and c is 800x400,
    /// so a resize result shows which side was bounded.
    /// </summary>
    public BatchJobTests()
    {
        Kit.Jpeg(src, "a", 400, 300);
        Kit.Jpeg(src, "b", 300, 600);
        Kit.Jpeg(src, "c", 800, 400);
    }

    private void Open(string batchOptions = "", string more = "")
    {
        // The settings file goes into the source folder, which is why that folder holds four files
        // and the missing-target test expects four.
        string ini = Kit.Ini(Path.Combine(src, "Lusy.ini"), target, batchOptions, more);
        main = new MainForm(src, ini);
        // Boxes 0 and 2 are a.jpg and c.jpg because boxes follow file name order. The dialog gets
        // only the settings path, and these marks sit in the static MainForm.picBoxes.
        Kit.Click(MainForm.picBoxes.picBoxArray[0]);
        Kit.Click(MainForm.picBoxes.picBoxArray[2]);
        batch = new BatchForm(ini);
        batch.Show();
    }

    private void Run(params string[] answerTexts)
    {
        // Each text answers one modal box in order. The count check makes sure exactly that many
        // boxes appeared, so an unexpected overwrite question or error box fails the test even
        // though its first button gets clicked.
        using (Answerer answers = new Answerer(answerTexts))
        {
            Kit.Find<Button>(batch, "btnOk").PerformClick();
            Assert.Equal(answerTexts.Length, answers.Seen.Count);
        }
    }

    /// <summary>Runs the batch while a user clicks Abbruch as soon as the condition holds.</summary>
    private void RunClickingAbbruchWhen(Func<bool> condition)
    {
        Button abbruch = Kit.Find<Button>(batch, "btnAbbruch");
        // A WinForms timer ticks through this thread's message loop, so the condition is checked
        // whenever the running batch lets messages through. Once the condition holds, every later
        // tick clicks Abbruch again.
        using (Timer user = new Timer())
        {
            user.Interval = 1;
            user.Tick += delegate
            {
                if (condition()) abbruch.PerformClick();
            };
            user.Start();
            Run();
        }
    }

    private void SelectCopy()
    {
        // Tab index 1 switches the dialog to copying the marked originals, as the byte-for-byte
        // checks of the copy tests show.
        Kit.Find<TabControl>(batch, "tabControl1").SelectedIndex = 1;
    }

    private string Target(string name)
    {
        return Path.Combine(target, name);
    }

    private void AssertCopied(string name)
    {
        // Equal bytes show that the file was copied, not decoded and saved again.
        Assert.Equal(File.ReadAllBytes(Path.Combine(src, name)), File.ReadAllBytes(Target(name)));
    }

    public void Dispose()
    {
        batch.Dispose();
        main.Dispose();
        Directory.Delete(src, true);
        // The target may already be gone, because the missing-folder test deletes it and nothing
        // recreates it.
        if (Directory.Exists(target)) Directory.Delete(target, true);
    }

    [Fact]
    public void Convert_writes_the_marked_pictures_resized_turned_signed_and_framed()
    {
        Open("NewSize=200", "[Signature]\nUse=True\nText=Hallo\nTextSize=20\nPosition=RIGHT_DOWN\nBorderDistance=20\n"
            + "[Frame]\nUse=True\nDistance=5\nWidth=5\n");
        Kit.Find<RadioButton>(batch, "radioButton90Turn").Checked = true;
        Run();

        // Output names are Lusy_, the base name and the pixel size. For c, 800x400 scaled to a
        // long side of 200 gives 200x100, and the quarter turn makes it 100x200.
        Assert.Equal(new[] { "Lusy_a_200px.jpg", "Lusy_c_200px.jpg" }, Kit.Names(target));
        Assert.Equal(new Size(100, 200), Kit.SizeOf(Target("Lusy_c_200px.jpg")));
        string a = Target("Lusy_a_200px.jpg");
        // a goes from 400x300 to 200x150, and after the turn to 150x200.
        Assert.Equal(new Size(150, 200), Kit.SizeOf(a));
        // One progress step per marked picture, so the unmarked b does not count.
        Assert.Equal(2, Kit.Find<ProgressBar>(batch, "progressBar1").Maximum);
        using (Bitmap bmp = new Bitmap(a))
        {
            // Turned clockwise: the dark left half is now on top.
            Assert.InRange(bmp.GetPixel(75, 50).R, 90, 110);
            Assert.InRange(bmp.GetPixel(75, 150).R, 140, 160);
            // A distance of 5 and a width of 5 put the frame line over x = 5, dark against the
            // grey 100.
            Assert.True(bmp.GetPixel(5, 100).R < 40, "frame");
            // RIGHT_DOWN with a border distance of 20 puts the text low on the right; pixels
            // darker than both greys in this box count as signature.
            int dark = 0;
            for (int x = 70; x < 130; x++)
                for (int y = 150; y < 180; y++)
                    if (bmp.GetPixel(x, y).R < 60) dark++;
            Assert.True(dark > 30, "signature");
        }
    }

    [Fact]
    public void Convert_sizes_by_percent_or_not_at_all()
    {
        Open("NewSize=200");
        Kit.Find<RadioButton>(batch, "radioButtonSizePercent").Checked = true;
        Kit.Find<NumericUpDown>(batch, "numericUpDownPercent").Value = 25;
        Run();
        // 25 percent of 400x300 is 100x75 and of 800x400 is 200x100, while the name keeps the 200
        // px of NewSize.
        Assert.Equal(new Size(100, 75), Kit.SizeOf(Target("Lusy_a_200px.jpg")));
        Assert.Equal(new Size(200, 100), Kit.SizeOf(Target("Lusy_c_200px.jpg")));

        Kit.Find<RadioButton>(batch, "radioButtonSizeNone").Checked = true;
        // Both files from the first run exist, so one overwrite question comes and Ja, Alle
        // answers it for both; unscaled pictures keep their original sizes.
        Run("Ja, Alle");
        Assert.Equal(new Size(400, 300), Kit.SizeOf(Target("Lusy_a_200px.jpg")));
        Assert.Equal(new Size(800, 400), Kit.SizeOf(Target("Lusy_c_200px.jpg")));
    }

    [Fact]
    public void Copy_writes_the_marked_originals_unchanged()
    {
        Open();
        SelectCopy();
        Run();
        // Copies keep the source names with no prefix or size, and the unmarked b and the settings
        // file are not copied.
        Assert.Equal(new[] { "a.jpg", "c.jpg" }, Kit.Names(target));
        AssertCopied("a.jpg");
        AssertCopied("c.jpg");
    }

    [Fact]
    public void An_existing_file_is_overwritten_only_as_answered()
    {
        Open();
        SelectCopy();
        // Text files under the target names force the overwrite question for both pictures.
        File.WriteAllText(Target("a.jpg"), "alt");
        File.WriteAllText(Target("c.jpg"), "alt");

        // Nein, Alle refuses both pictures with a single answer, so only one box appears.
        Run("Nein, Alle");
        Assert.Equal("alt", File.ReadAllText(Target("a.jpg")));
        Assert.Equal("alt", File.ReadAllText(Target("c.jpg")));

        // Without an "all" answer each file asks anew in marking order: Nein keeps a and Ja
        // replaces c.
        Run("Nein", "Ja");
        Assert.Equal("alt", File.ReadAllText(Target("a.jpg")));
        AssertCopied("c.jpg");

        // c is spoiled again so that Ja, Alle must overwrite both files with one answer.
        File.WriteAllText(Target("c.jpg"), "alt");
        Run("Ja, Alle");
        AssertCopied("a.jpg");
        AssertCopied("c.jpg");
    }

    [Fact]
    public void A_missing_target_folder_is_reported_and_nothing_is_written()
    {
        Directory.Delete(target);
        Open();
        // With no answer texts, the error box captioned Fehler is closed by its first button, and
        // it is the only box.
        using (Answerer answers = new Answerer())
        {
            Kit.Find<Button>(batch, "btnOk").PerformClick();
            Assert.Equal(new[] { "Fehler" }, answers.Seen);
        }
        Assert.False(Directory.Exists(target));
        // Four files means the three pictures plus the settings file, so nothing was added to the
        // source folder either.
        Assert.Equal(4, Directory.GetFiles(src).Length);
    }

    [Fact]
    public void Abbruch_stops_a_running_batch_before_the_next_picture_and_closes_an_idle_dialog()
    {
        Open();
        // Abbruch is clicked as soon as the first output exists, and c, the next picture, must not
        // be written.
        RunClickingAbbruchWhen(() => File.Exists(Target("Lusy_a_1000px.jpg")));
        Assert.Equal(new[] { "Lusy_a_1000px.jpg" }, Kit.Names(target));

        // Abbruch while a large picture is loaded and resized: that picture is not written either.
        File.Delete(Target("Lusy_a_1000px.jpg"));
        // A 4000x3000 a makes loading and resizing slow enough that a click 20 ms in lands during
        // that work.
        Kit.Jpeg(src, "a", 4000, 3000);
        Stopwatch started = Stopwatch.StartNew();
        RunClickingAbbruchWhen(() => started.ElapsedMilliseconds > 20);
        Assert.Empty(Kit.Names(target));

        // With no batch running, Abbruch closes the dialog, which FormClosed records.
        bool closed = false;
        batch.FormClosed += delegate { closed = true; };
        Kit.Find<Button>(batch, "btnAbbruch").PerformClick();
        Assert.True(closed);
    }

    [Fact]
    public void After_the_batch_the_target_folder_is_handed_to_Explorer()
    {
        // A shell script named explorer.exe, placed first on PATH, records the arguments it is
        // started with. Because of chmod, sh and the colon separator, this test needs a Unix-like
        // system.
        string bin = Kit.NewFolder();
        string log = Path.Combine(bin, "args.txt");
        string explorer = Path.Combine(bin, "explorer.exe");
        File.WriteAllText(explorer, "#!/bin/sh\necho \"$@\" > '" + log + "'\n");
        Process.Start(new ProcessStartInfo("chmod", "+x " + explorer) { UseShellExecute = false }).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            Open();
            SelectCopy();
            Kit.Find<CheckBox>(batch, "checkBoxOpenExplorer").Checked = true;
            Run();
            // The script runs as its own process, so the log is polled for up to ten seconds.
            Stopwatch wait = Stopwatch.StartNew();
            while (!File.Exists(log) && wait.ElapsedMilliseconds < 10000) System.Threading.Thread.Sleep(50);
            // Explorer receives /e, followed by the target folder.
            Assert.Equal("/e," + target, File.ReadAllText(log).Trim());
        }
        finally
        {
            // PATH is process-wide, so it is restored even when an assertion fails.
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(bin, true);
        }
    }

    [Fact]
    public void The_size_question_comes_only_when_the_limit_is_missed()
    {
        // A picture of noise stays far over 50 KB at any quality the loop tries.
        using (Bitmap noise = new Bitmap(800, 600, PixelFormat.Format24bppRgb))
        {
            // Random bytes copied straight into the pixel buffer give noise that JPEG cannot
            // compress well. The buffer spans stride times height, and the fixed seed 1 makes the
            // file the same on every run.
            BitmapData data = noise.LockBits(new Rectangle(0, 0, 800, 600), ImageLockMode.WriteOnly, noise.PixelFormat);
            byte[] bytes = new byte[data.Stride * 600];
            new Random(1).NextBytes(bytes);
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            noise.UnlockBits(data);
            noise.Save(Path.Combine(src, "a.jpg"), ImageFormat.Jpeg);
        }
        // A 10000 KB limit is never missed, so the first run asks nothing and writes both
        // pictures.
        Open("NewSize=800\nMaxKBSize=10000");
        Kit.Find<NumericUpDown>(batch, "numericUpDownJPGQuality").Value = 40;
        Run();
        Assert.Equal(2, Kit.Names(target).Length);

        Array.ForEach(Directory.GetFiles(target), File.Delete);
        Kit.Find<NumericUpDown>(batch, "numericUpDownJPGQuality").Value = 55;
        // At a 50 KB limit the noise picture a misses the limit and a single question comes. No
        // declines it, so only c is written.
        Kit.Find<NumericUpDown>(batch, "numericMaxKB").Value = 50;
        Run("No");
        Assert.Equal(new[] { "Lusy_c_800px.jpg" }, Kit.Names(target));
    }

    [Fact]
    public void The_ticked_sharpen_box_sharpens_from_the_start()
    {
        Open("NewSize=400");
        // The test never sets this box: it must be ticked from the start, and the run sharpens
        // without any change to it.
        Assert.True(Kit.Find<CheckBox>(batch, "checkBoxDoSharpen").Checked);
        Run();
        // a at 400 px keeps its 400x300 size, so the edge stays at x = 200 and only sharpening can
        // push its sides past the two greys.
        using (Bitmap bmp = new Bitmap(Target("Lusy_a_400px.jpg")))
        {
            // The edge between grey 100 and grey 150 at x = 200 is steeper on both sides.
            Assert.True(bmp.GetPixel(199, 150).R < 85);
            Assert.True(bmp.GetPixel(200, 150).R > 165);
        }
    }
}
