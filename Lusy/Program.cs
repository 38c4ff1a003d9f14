using System;
using System.IO;
using System.Windows.Forms;
using Lusy.Tools;

namespace Lusy
{
    static class Program
    {
        /// <summary>
        /// Lusy.exe [folder] opens the main window on that folder, the current one without an
        /// argument. Lusy.exe /batch &lt;file.jpg|folder&gt; converts with the saved settings and exits.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string cfgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lusy.ini");

            if (args.Length == 2 && args[0] == "/batch")
            {
                BatchForm batch = new BatchForm(cfgFile);
                batch.DoConvert(BatchForm.ConvertMode.ResizeTurn, true, args[1]);
                return;
            }
            Application.Run(new MainForm(args.Length > 0 ? args[0] : Environment.CurrentDirectory, cfgFile));
        }
    }
}
