using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share Mono's one message loop per thread: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Kit
{
    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "lusy_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>A JPEG whose left half is grey 100 and right half grey 150.</summary>
    public static string Jpeg(string folder, string name, int width, int height)
    {
        string path = Path.Combine(folder, name + ".jpg");
        using (Bitmap bmp = new Bitmap(width, height))
        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.FromArgb(100, 100, 100));
            g.FillRectangle(new SolidBrush(Color.FromArgb(150, 150, 150)), width / 2, 0, width - width / 2, height);
            bmp.Save(path, ImageFormat.Jpeg);
        }
        return path;
    }

    /// <summary>Settings with the target folder, no Explorer, and the given extra sections.</summary>
    public static string Ini(string path, string targetDir, string batchOptions = "", string more = "")
    {
        File.WriteAllText(path, "[BatchOptions]\nTargetDir=" + targetDir + "\nOpenExplorer=False\n" + batchOptions + "\n" + more);
        return path;
    }

    public static T Find<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>A click on a picture of the main window, as the mouse gives it.</summary>
    public static void Click(Control box)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
    }

    public static Size SizeOf(string path)
    {
        using (Image img = Image.FromFile(path)) return img.Size;
    }

    public static string[] Names(string folder)
    {
        return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
    }
}

/// <summary>
/// Answers each modal box the code opens, as a user does: a click on the button with the next
/// given text, or on the first button where none is left. The captions seen are kept.
/// </summary>
sealed class Answerer : IDisposable
{
    private readonly Timer timer = new Timer();
    private readonly Queue<string> answers;
    public readonly List<string> Seen = new List<string>();
    public Action<Form> BeforeAnswer;

    public Answerer(params string[] answerTexts)
    {
        answers = new Queue<string>(answerTexts);
        timer.Interval = 50;
        timer.Tick += OnTick;
        timer.Start();
    }

    private void OnTick(object sender, EventArgs e)
    {
        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
        if (box == null) return;
        List<Button> buttons = Buttons(box).ToList();
        Button button = buttons.FirstOrDefault(b => answers.Count > 0 && b.Text == answers.Peek()) ?? buttons.First();
        if (!button.CanSelect) return;
        if (answers.Count > 0) answers.Dequeue();
        Seen.Add(box.Text);
        if (BeforeAnswer != null) BeforeAnswer(box);
        button.PerformClick();
    }

    private static IEnumerable<Button> Buttons(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            if (c is Button) yield return (Button)c;
            foreach (Button b in Buttons(c)) yield return b;
        }
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
