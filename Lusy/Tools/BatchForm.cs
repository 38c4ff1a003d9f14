/*
 * Runs a batch over JPEG files: it resizes, rotates, sharpens and marks them, or copies them
 * unchanged, and writes the results into one target folder. The constructor reads every saved
 * option from the ini file at ConfigFile into the controls and fields. After that, each control's
 * change handler writes its value back to the same file and updates the field DoConvert reads.
 * DoConvert takes its sources from the marked picture boxes of the main form, or from a path it is
 * given. It steps through them one by one and calls CheckAbbruch between steps, so the Cancel
 * button can stop the batch. The nested AskFileExistForm asks whether an existing target file may
 * be overwritten.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using garriBex;
using TextPosition = garriBex.Imaging.TextPosition;

namespace Lusy.Tools
{
    public partial class BatchForm : Form
    {
        /// <summary>
        /// Read in DoConvert before sharpening. It is set by checkBoxDoSharpen and SetSharpen.
        /// Unlike most options it is not stored in the ini file.
        /// </summary>
        private bool DoSharpen = true;
        private bool DoSignature = false;
        private bool DoFrame = false;

        /// <summary>
        /// Size limit in KB for a saved JPEG. The constructor replaces it with the ini value, and
        /// numericMaxKB_ValueChanged keeps it in step with numericMaxKB.
        /// </summary>
        private double MaxKB = 1000;
        /// <summary>
        /// Sharpen strength passed to PictureTools.SharpenImage. The control holds it with one
        /// decimal place, from 0.1 to 5.0.
        /// </summary>
        private double FilterSetting = 0.7;
        /// <summary>
        /// Target length of the longest side in Pixel mode. It is also the number in the name of
        /// every resized output file.
        /// </summary>
        private int PixelSize = 1000;

        TextPosition SignaturePosition = TextPosition.LEFT_TOP;
        /// <summary>
        /// Starts at NoTurn, the enum's zero value, which matches the radio button that is checked
        /// by default.
        /// </summary>
        TurnTo picTurn;
        /// <summary>
        /// Set only through the size radio buttons or SetSizeMode. The constructor checks the Pixel
        /// button, so each opened form starts in Pixel mode.
        /// </summary>
        SizeMode sizingMode;
        string targetDir;
        /// <summary>
        /// Cancel flag. btnAbbruch_Click sets it while isRunning is true, DoConvert polls it
        /// through CheckAbbruch, and it is cleared at the end of every run.
        /// </summary>
        bool Abbruch;
        bool isRunning;

        /// <summary>
        /// Remembers the last answer from the overwrite dialog during one run. After YesToAll or
        /// NoToAll, the dialog is not shown again. DoConvert resets it at the start of each run.
        /// </summary>
        AskFileExistForm.BtnClicked OverwriteMode =AskFileExistForm.BtnClicked.Undefined;
        string ConfigFile = "";
        private string fontFamily = "";

        public enum ConvertMode
        {
            ResizeTurn = 0,
            CopyOnly   = 1
        }

        public enum SizeMode
        { 
            NoSize  = 0,
            Pixel   = 1,
            Percent = 2 
        }

        public enum TurnTo 
        { 
            NoTurn   = 0, 
            Turn90   = 1,
            Turn180  = 2,
            Turn270  = 3 
        }

        /// <summary>
        /// SetTargetDir and the setters below write the same fields that the controls write. This
        /// lets DoConvert run with values that were not typed into the form. Quality, percent,
        /// signature text and frame settings are still read from the controls.
        /// </summary>
        public void SetTargetDir(string dir)
        {
            targetDir = dir;
        }

        public void SetSizeMode(SizeMode sMode)
        {
            sizingMode = sMode;
        }

        public void SetSharpen(bool doSharp,double Setting)
        {
            DoSharpen       = doSharp;
            FilterSetting   = Setting;
        }

        public void SetSignature(bool doSig)
        {
            DoSignature = doSig;
        }

        public void SetMaxKB(double max)
        {
            MaxKB = max;
        }

        public void SetPixelSize(int size)
        {
            PixelSize = size;
        }
        #region WinForms-Zeugs

        /// <summary>
        /// Loading the settings fires the change handlers that InitializeComponent attached. Each
        /// handler writes its value back to the ini file and updates its field. Any exception stops
        /// the loading at that point and only shows a message. For example, a stored MaxKBSize of
        /// 20 is below numericMaxKB's minimum of 50, so the assignment throws and every later
        /// setting keeps its designer default.
        /// </summary>
        public BatchForm(string cfgFile)
        {
            InitializeComponent();
            ConfigFile          = cfgFile;
            IniFile ini         = new IniFile(ConfigFile);

            try
            {
                // Boolean.Parse accepts only True or False, in any letter case. Any other stored
                // text throws and ends the loading.
                chkUseSig.Checked           = Boolean.Parse(ini.GetString("Signature", "Use", "False"));
                DoSignature                 = chkUseSig.Checked;
                chkColorAuto.Checked        = Boolean.Parse(ini.GetString("Signature", "Auto", "False"));
                txtSig.Text                 = ini.GetString("Signature", "Text", "-");
                
                // The defaults use a comma as the decimal separator, so both values are parsed
                // with German number settings whatever the current culture is.
                CultureInfo german          = new CultureInfo("de-DE");
                string tSz                  = ini.GetString("Signature", "TextSize", "8,0");
                numericUpDownSigSize.Value  = System.Convert.ToDecimal(tSz.Replace(".", ","), german);

                String fs                   = ini.GetString("Sharpen", "Setting", "0,7");
                fs                          = fs.Replace(".", ",");
                numericUpDown1.Value        = System.Convert.ToDecimal(fs, german);
                FilterSetting               = Convert.ToDouble(numericUpDown1.Value);

                // Unlike the two values above, this one is parsed with the current culture,
                // because the stored value is a whole number.
                string ms                   = ini.GetString("BatchOptions", "MaxKBSize", "1000");
                decimal mK                  = System.Convert.ToDecimal(ms);
                numericMaxKB.Value          = mK;
                MaxKB                       = Convert.ToDouble(mK);

                checkBoxOpenExplorer.Checked= Boolean.Parse(ini.GetString("BatchOptions", "OpenExplorer", "True"));

                // Color.FromArgb throws if a channel is outside 0 to 255, so a damaged value ends
                // the loading here.
                int r                       = ini.GetInt32("Signature", "ColorR",0);
                int g                       = ini.GetInt32("Signature", "ColorG",0);
                int b                       = ini.GetInt32("Signature", "ColorB",0);

                pnlSigColor.BackColor       = Color.FromArgb(r,g,b);

                // fontName is only applied further down, after the combo box has its data source.
                // Setting Text earlier would find no matching item.
                string fontName             = ini.GetString("Signature", "Font", "Arial");
                
                // Setting Text on the next line fires textBoxSizePixel_TextChanged. That handler
                // writes the size back and parses it into PixelSize again.
                PixelSize                   = ini.GetInt32("BatchOptions", "NewSize", 1000);
                textBoxSizePixel.Text       = PixelSize.ToString();
                
                // textBoxTarget_TextChanged runs when Text is set and also sets targetDir. This
                // line therefore only makes the value available before the control is filled.
                targetDir                   = ini.GetString("BatchOptions", "TargetDir", "");
                textBoxTarget.Text          = targetDir;

                r                           = ini.GetInt32("Frame", "ColorR", 0);
                g                           = ini.GetInt32("Frame", "ColorG", 0);
                b                           = ini.GetInt32("Frame", "ColorB", 0);

                pnlFrameColor.BackColor     = Color.FromArgb(r, g, b);
                checkBoxFrame.Checked       = Boolean.Parse(ini.GetString("Frame", "Use", "False"));
                DoFrame                     = checkBoxFrame.Checked;

                // A stored value outside a control's range throws here. The designer leaves the
                // transparency range at the control's default of 0 to 100.
                numericUpDownTransparency.Value = ini.GetInt32("Frame", "Transparency", 0);
                numericUpDownRahmenDicke.Value  = ini.GetInt32("Frame", "Width", 5);
                numericUpDownRandFrame.Value    = ini.GetInt32("Frame", "Distance", 5);


                // No ValueMember is set, so SelectedValue returns the FontFamily item itself.
                // comboFont_SelectedIndexChanged depends on that cast.
                FontFamily[] fm             = FontFamily.Families;
                comboFont.DataSource        = fm;
                comboFont.DisplayMember     = "Name";
                // The handler is attached before Text is set. Selecting the stored font therefore
                // runs it, which sets fontFamily and writes the font name back. Where the index
                // does not change, the stored name stays in fontFamily.
                comboFont.SelectedIndexChanged += comboFont_SelectedIndexChanged;
                fontFamily                  = fontName;
                comboFont.Text              = fontName;

                // Checking this button runs radioButtonSizePixel_CheckedChanged. That handler sets
                // sizingMode to Pixel and enables the pixel text box.
                radioButtonSizePixel.Checked = true;
                numericUpDownRandabstand.Value = ini.GetInt32("Signature", "BorderDistance",5);
               
                // The stored text must be a member name of TextPosition, such as RIGHT_DOWN. An
                // unknown name makes Enum.Parse throw, and the loading ends.
                string position             = ini.GetString("Signature", "Position", "LEFT_TOP");
                SignaturePosition           = (TextPosition)Enum.Parse(typeof(TextPosition), position);

                // Checking the matching button fires its handler, which writes the same position
                // back to the ini file. A value not listed here leaves the designer default,
                // Links-Oben, checked.
                switch (SignaturePosition)
                {
                    case TextPosition.LEFT_DOWN:
                        radioButtonLinksUnten.Checked = true;
                        break;
                    case TextPosition.LEFT_TOP:
                        radioButtonLinksOben.Checked = true;
                        break;
                    case TextPosition.RIGHT_DOWN:
                        radioButtonRechtsUnten.Checked = true;
                        break;
                    case TextPosition.RIGHT_TOP:
                        radioButtonRechtsOben.Checked = true;
                        break;
                }

            }
            catch (Exception ex)
            {
                // The form still opens after a failed load. Controls that were not reached keep
                // their designer defaults.
                MessageBox.Show(ex.Message + ex.StackTrace, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the chosen family name both in fontFamily, which Imaging.CreateSignature
        /// receives, and in the ini file.
        /// </summary>
        private void comboFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            FontFamily fam              = (FontFamily)comboFont.SelectedValue;
            fontFamily                  = fam.Name;
            IniFile ini                 = new IniFile(ConfigFile);
            ini.WriteValue("Signature", "Font", fontFamily);
        }

        /// <summary>
        /// The three size handlers work together as one radio group. Only the handler whose button
        /// became checked acts, and it enables only the input that mode uses.
        /// </summary>
        private void radioButtonSizeNone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSizeNone.Checked)
            {
                textBoxSizePixel.Enabled = false;
                numericUpDownPercent.Enabled = false;
                sizingMode = SizeMode.NoSize;
            }
        }

        private void radioButtonSizePixel_CheckedChanged(object sender, EventArgs e)
        {
             if (radioButtonSizePixel.Checked)
             {
                 textBoxSizePixel.Enabled = true;
                 numericUpDownPercent.Enabled = false;
                 sizingMode = SizeMode.Pixel;
             }
        }

        private void radioButtonSizePercent_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSizePercent.Checked)
            {
                textBoxSizePixel.Enabled = false;
                numericUpDownPercent.Enabled = true;
                sizingMode = SizeMode.Percent;
            }
        }

        /// <summary>
        /// The four turn handlers each map their button to a TurnTo value. DoConvert turns that
        /// value into the matching RotateFlipType.
        /// </summary>
        private void radioButtonNoTurn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNoTurn.Checked)
            {
                picTurn = TurnTo.NoTurn;
            }
        }

        private void radioButton90Turn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton90Turn.Checked)
            {
                picTurn = TurnTo.Turn90;
            }
        }

        private void radioButton180Turn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton180Turn.Checked)
            {
                picTurn = TurnTo.Turn180;
            }
        }

        private void radioButton270Turn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton270Turn.Checked)
            {
                picTurn = TurnTo.Turn270;
            }
        }

        /// <summary>
        /// Clicking the target text box opens a folder picker instead of placing a caret. Assigning
        /// Text then fires textBoxTarget_TextChanged, which saves the path.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog  fb = new FolderBrowserDialog();
            fb.ShowNewFolderButton = true;
            System.Windows.Forms.DialogResult dr = fb.ShowDialog();
            if (dr != System.Windows.Forms.DialogResult.Cancel)
            {
                targetDir           = fb.SelectedPath;
                textBoxTarget.Text  = targetDir;
            }
        }

        /// <summary>
        /// A single button serves two purposes: during a run it only sets the cancel flag, which
        /// DoConvert picks up at its next check; otherwise it closes the form.
        /// </summary>
        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            if (isRunning)
            {
                Abbruch = true;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Lets only the digits 0 to 9 and backspace, char 8, reach the text box. With MaxLength 5
        /// the largest size that can be typed is 99999. Pasted text does not pass through this
        /// filter, which is why TextChanged uses TryParse.
        /// </summary>
        private void textBoxSizePixel_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8)
                    e.Handled = true;
            }

        }

        private void textBoxSizePixel_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// DoConvert runs on the UI thread. DoEvents handles pending messages here, so a click on
        /// the Cancel button can set Abbruch before the flag is read.
        /// </summary>
        private bool CheckAbbruch()
        {
            Application.DoEvents();
            return Abbruch;
        }

        /// <summary>
        /// The selected tab picks the mode: tab 0 converts and tab 1 copies. Both tabs show the
        /// same panel2, as the Enter handlers move it between them.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    DoConvert(ConvertMode.ResizeTurn);
                    break;
                case 1: //Kopieren
                    DoConvert(ConvertMode.CopyOnly);
                    break;
            }
        }

        /// <summary>
        /// With FromCommandLine false, the sources are the marked picture boxes of the main form
        /// and progress goes to progressBar1. With FromCommandLine true and a SourceData path,
        /// progress goes to a separate ProgressForm. btnOk stays disabled and isRunning stays true
        /// until the cleanup at the end, so a second run cannot start from the form while one is
        /// active.
        /// </summary>
        public void DoConvert(ConvertMode convMode,bool FromCommandLine=false,string SourceData=null)
        {
            Image img = null;
            ProgressForm fr = null;
            int Quality = 0;

            btnOk.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            isRunning = true;
            bool DoFileCopy = false;
            OverwriteMode = AskFileExistForm.BtnClicked.Undefined;
            PropertyItem[] pi = null;

            try
            {
                // A missing target folder is reported here. The exception that follows jumps to
                // the catch, which recognises the "No Target" message and skips a second error
                // box.
                if (!Directory.Exists(targetDir))
                {
                    MessageBox.Show("Zielpfad existiert nicht!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw new Exception("No Target");
                }
                List<string> srcNames = new List<string>();

                // A path whose extension contains jpg, in any letter case, is taken as one file.
                // Any other path is read as a folder, and only its top-level *.jpg files are
                // listed, without subfolders.
                if (SourceData != null && FromCommandLine != false)
                {
                    string extension = Path.GetExtension(SourceData);
                    if (extension.ToLower().Contains("jpg"))
                    {
                        srcNames.Add(SourceData);
                    }
                    else
                    {
                        string[] files = System.IO.Directory.GetFiles(SourceData, "*.jpg");
                        foreach (string file in files)
                        {
                            srcNames.Add(file);
                        }
                    }
                }
                else
                {
                    // Each marked picture box contributes its Tag, which holds the source file
                    // path as a string.
                    for (int i = 0; i < MainForm.picBoxes.picBoxQuantity; i++)
                    {
                        if (MainForm.picBoxes.picBoxArray[i].BoxMarking == solravoPictureBox.BoxMarked.IsMarked)
                        {
                            srcNames.Add(MainForm.picBoxes.picBoxArray[i].Tag.ToString());
                        }
                    }
                }

                Quality = (int)numericUpDownJPGQuality.Value;

                if (!FromCommandLine)
                {
                    // The bar's maximum comes from the main form's marked-box count, while
                    // srcNames is built separately from the BoxMarking flags.
                    progressBar1.Maximum = MainForm.picBoxes.picBoxArray[0].markedBoxesCount;
                    progressBar1.Value = 0;
                }

                if (FromCommandLine)
                {
                    fr                      = new ProgressForm(true);
                    fr.progressMax          = srcNames.Count;
                    fr.progressValue        = 0;

                    fr.Show();
                }

                    for (int i = 0; i < srcNames.Count;i++ )
                    {
                        // Reset for every file, because the size loop further down lowers Quality
                        // while it searches for a small enough file.
                        Quality     = (int)numericUpDownJPGQuality.Value;
                        if (CheckAbbruch()) break;

                        switch (convMode)
                        { 
                            case ConvertMode.ResizeTurn:
                                img = Image.FromFile(srcNames[i]);
                                // The metadata is read from the source image before any resize or
                                // sharpen replaces img. It is written back onto the final image
                                // below.
                                pi = img.PropertyItems;
                                if (!CheckAbbruch())
                                {
                                    double dsiz;
                                    switch (sizingMode)
                                    {
                                        case SizeMode.Pixel:
                                            // The using block disposes the loaded source after
                                            // Resize has returned the new bitmap. img then refers
                                            // only to the result.
                                            using (Image loaded = img) img = PictureTools.Resize((Bitmap)loaded, PixelSize, true);
                                            break;
                                        case SizeMode.Percent:
                                            // Percent mode scales the longest side and passes it
                                            // as the target length. For example, 4000 x 3000 at
                                            // 50% gives dsiz = 4000 * 0.5 = 2000. A square image
                                            // uses its width, which equals its height.
                                            if (img.Height > img.Width)
                                            {
                                                dsiz = img.Height;
                                            }
                                            else
                                                if (img.Width > img.Height)
                                                {
                                                    dsiz = img.Width;
                                                }
                                                else
                                                {
                                                    dsiz = img.Width;
                                                }
                                            dsiz *= ((double)numericUpDownPercent.Value / 100);
                                            using (Image loaded = img) img = PictureTools.Resize((Bitmap)loaded, (int)dsiz, true);
                                            break;
                                        case SizeMode.NoSize:
                                            //nix tun
                                            break;
                                    }
                                    if (!CheckAbbruch())
                                    {
                                        // RotateFlip changes img in place. A 90° or 270° turn
                                        // swaps width and height after the resize, so the longest
                                        // side keeps its length.
                                        switch (picTurn)
                                        {
                                            case TurnTo.Turn90:
                                                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                                break;
                                            case TurnTo.Turn180:
                                                img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                                break;
                                            case TurnTo.Turn270:
                                                img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                                break;
                                            case TurnTo.NoTurn:
                                                //nix tun
                                                break;
                                        }
                                        if (!CheckAbbruch())
                                        {
                                            if (DoSharpen)
                                            {
                                                // Same pattern as the resize: the unsharpened bitmap
                                                // is disposed once the sharpened copy exists.
                                                using (Image unsharp = img) img = PictureTools.SharpenImage((Bitmap)unsharp, FilterSetting);
                                            }
                                            if (DoSignature)
                                            {
                                                // The signature is drawn after sharpening, so the
                                                // filter never touches the text. The frame is drawn
                                                // after the signature.
                                                Imaging.CreateSignature(img, txtSig.Text, fontFamily,
                                                    (float)numericUpDownSigSize.Value,
                                                    chkColorAuto.Checked, pnlSigColor.BackColor, SignaturePosition,
                                                    (int)numericUpDownRandabstand.Value);

                                            }

                                            if (DoFrame)
                                            {
                                                // Transparency in percent is turned into an alpha
                                                // value by alpha = 255 - 2.55 * T. For example, 0%
                                                // gives 255, fully opaque; 40% gives 255 - 102 =
                                                // 153; 100% gives 0.
                                                Imaging.CreateFrame(img,
                                                    (int)numericUpDownRandFrame.Value,
                                                    (int)numericUpDownRahmenDicke.Value,
                                                    Color.FromArgb((int)(255 - 2.55 * (double)numericUpDownTransparency.Value),pnlFrameColor.BackColor));
                                            }

                                            try
                                            {
                                                // Every property item of the source is set on the
                                                // result. Tag 305 is the EXIF Software field, and
                                                // its value is replaced with the program name and
                                                // version.
                                                foreach (PropertyItem p in pi)
                                                {
                                                    if (p.Id == 305)
                                                    {
                                                        string mname        = "Lusy V" + LusyVersionInformation.VERSION;
                                                        // EXIF ASCII values end with a zero byte. The array
                                                        // is therefore one byte longer than the text, and
                                                        // that last byte stays 0.
                                                        int numbytes        = System.Text.Encoding.ASCII.GetByteCount(mname) + 1;
                                                        Byte[] finalname    = new Byte[numbytes];
                                                        Byte[] nameBytes    = System.Text.Encoding.ASCII.GetBytes(mname);
                                                        for (int pos = 0; pos < nameBytes.Length; pos++)
                                                            finalname[pos] = nameBytes[pos];
                                                        finalname[numbytes - 1] = 0;
                                                        p.Value             = finalname;
                                                    }
                                                    img.SetPropertyItem(p);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show(ex.Message + ex.StackTrace, "Fehler in Resize, Zuweisung Exif-Daten", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                                break;
                            case ConvertMode.CopyOnly:
                                // Copy mode loads no image. The file is copied byte for byte
                                // further down.
                                img=null;
                                break;
                        }
                        // Cancelled while this file was processed: it is not written, and its
                        // image is released after the loop.
                        if (Abbruch) break;
    
                                
                        string from = srcNames[i];
                        string newpath="";

                        if (convMode == ConvertMode.ResizeTurn)
                        { 
                            // For example, IMG_1.jpg with PixelSize 1000 becomes
                            // Lusy_IMG_1_1000px.jpg. The suffix always shows PixelSize, whatever
                            // the sizing mode.
                            newpath  = Path.Combine(targetDir, "Lusy_" +
                                        Path.GetFileNameWithoutExtension(from) + "_" + PixelSize.ToString() + "px" +
                                        Path.GetExtension(from));
                        }
                        else
                        {
                            // Copies keep their source name, so a file copied into its own folder
                            // maps onto itself, and the overwrite question then applies.
                            newpath  = Path.Combine(targetDir, Path.GetFileNameWithoutExtension(from) +
                                        Path.GetExtension(from));
                        }

                        if (File.Exists(newpath))
                        {
                            // After YesToAll or NoToAll, OverwriteMode keeps that answer, and no
                            // more dialogs appear for the rest of this run.
                            if (OverwriteMode != AskFileExistForm.BtnClicked.YesToAll &&
                                OverwriteMode != AskFileExistForm.BtnClicked.NoToAll)
                            {
                                AskFileExistForm askFEForm = new AskFileExistForm("Die Datei existiert bereits! Überschreiben?",newpath);
                                askFEForm.ShowDialog();
                                OverwriteMode = askFEForm.GetButton;
                            }
                            switch (OverwriteMode)
                            {
                                case AskFileExistForm.BtnClicked.No:
                                    DoFileCopy=false;
                                    break;
                                case AskFileExistForm.BtnClicked.NoToAll:
                                    DoFileCopy=false;
                                    break;
                                case AskFileExistForm.BtnClicked.Yes:
                                    DoFileCopy=true;
                                    break;
                                case AskFileExistForm.BtnClicked.YesToAll:
                                    DoFileCopy=true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // No file with that name exists yet, so no question is asked and the
                            // file is always written.
                            DoFileCopy=true;
                        }

                        switch (convMode)
                        {
                            case ConvertMode.ResizeTurn:
                                if (DoFileCopy)
                                {
                                    EncoderParameters encoderParams = new EncoderParameters(1);

                                    ImageCodecInfo encoder = PictureTools.GetEncoderInfo("image/jpeg");
                                    Stream ms = new MemoryStream();

                                    //Die Datei mehrfach im Speicher abspeichern bis die gewünschte Grösse erreicht ist oder minQuali.
                                    do
                                    {
                                        // The stream is cleared before each pass, so ms.Length
                                        // measures only the latest encoding.
                                        ms.SetLength(0);
                                        encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Quality);
                                        img.Save(ms, encoder, encoderParams);
                                        // Quality drops by one after each pass, and the loop stops
                                        // once the size fits or Quality reaches 50. For example, a
                                        // start of 95 tries 95, 94, ... down to 51 at the lowest.
                                        // encoderParams keeps the quality of the last pass, and
                                        // the file is saved with it.
                                        Quality--;
                                    } while (ms.Length / 1024d > MaxKB && Quality > 50);

                                    // Yes is the default, so a result that fits the limit is saved
                                    // without asking.
                                    DialogResult dr = DialogResult.Yes;

                                    // The size measured in the last pass is still over the limit.
                                    // The user can then save anyway (Yes), skip this file (No) or
                                    // stop the whole batch (Cancel).
                                    if (ms.Length / 1024d > MaxKB)
                                    {
                                        dr = MessageBox.Show("Die gewünschte Dateigrösse wurde nicht erreicht. Trotzdem speichern?", "Hinweis",
                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                    }

                                    if (dr == DialogResult.Cancel)
                                    {
                                        Abbruch = true;
                                    }
                                    if (dr == DialogResult.Yes)
                                    {
                                        // The final save encodes again with the settings of the
                                        // last pass, instead of writing the stream's bytes.
                                        img.Save(newpath, encoder, encoderParams);
                                    }
                                    ms.Dispose();
                                    encoderParams.Dispose();
                                }
                                break;
                            case ConvertMode.CopyOnly:
                                if (DoFileCopy)
                                {
                                    // The overwrite argument is true because the question above
                                    // has already been answered.
                                    File.Copy(srcNames[i], newpath, true);
                                }
                                break;
                        }

                        if (!FromCommandLine)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                            // The text is drawn straight onto the bar and is not part of its own
                            // painting, so the next repaint can erase it. It is drawn about 50 px
                            // left of the bar's centre.
                            using (Graphics g = progressBar1.CreateGraphics())
                            using (System.Drawing.Font font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular))
                                g.DrawString(progressBar1.Value.ToString() + " von " +
                                progressBar1.Maximum.ToString() + " kopiert.",
                                font, Brushes.Black,
                                new PointF(progressBar1.Width / 2 - 50, progressBar1.Height / 2 - 7));
                        }
                        else
                        {
                            // The command-line progress counts the finished files.
                            fr.progressValue = i + 1;
                        }
                        // Pumps messages once per file, so the form and its progress bar keep
                        // repainting between files.
                        Application.DoEvents();
                        if (img != null)
                        {
                            img.Dispose();
                        }
                        // Each file can hold several full-size bitmaps along the way. A collection
                        // after every file keeps memory from growing over a long batch.
                        GC.Collect();
                    }
                    // This runs after a cancel too, since break only leaves the loop. The /e,
                    // switch opens Explorer with the target folder shown.
                    if (checkBoxOpenExplorer.Checked)
                    {   string arg = "/e," + targetDir;

                        System.Diagnostics.Process.Start("explorer.exe", arg);
                    }
            }//try
            catch(Exception ex)
            {
                // Compares the message text with the marker thrown for a missing target folder.
                // Any other message is reported with its stack trace.
                if (ex.Message != "No Target")
                {
                    MessageBox.Show(ex.Message + ex.StackTrace, "Fehler bei der Batchkonvertierung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Runs after success, cancel or error alike. It reenables the OK button, clears the
            // running and cancel flags for the next run and releases the progress form and image.
            btnOk.Enabled = true;
            isRunning = false;
            Abbruch = false;
            this.Cursor = Cursors.Default;
            if (!FromCommandLine)
            {
                progressBar1.Value = 0;
            }
            else if (fr != null)
            {
                fr.Dispose();
            }
            if (img != null)
            {
                img.Dispose();
            }
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// panel2 holds the target path, progress bar and buttons for both tabs. When it moves back
        /// here, the size, turn, frame and signature groups are enabled again.
        /// </summary>
        private void tabPage1_Enter(object sender, EventArgs e)
        {
            panel2.Parent   = tabPage1;
            panel3.Enabled  = true;
            groupBox5.Enabled = true;
        }

        /// <summary>
        /// In copy mode the image options are not used. Their containers are disabled while panel2
        /// sits on this tab.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            panel2.Parent   = tabPage2;
            panel3.Enabled  = false;
            groupBox5.Enabled = false;
        }

        /// <summary>
        /// Like most handlers below, it opens the ini file afresh on every change and writes the
        /// new value at once, so the saved settings always follow the controls.
        /// </summary>
        private void chkUseSig_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            DoSignature = chkUseSig.Checked;

            if (chkUseSig.Checked)
            {
                ini.WriteValue("Signature", "Use", "True");
            }
            else
            {
                ini.WriteValue("Signature", "Use", "False");                
            }
        }

        /// <summary>
        /// While the automatic colour is on, the colour panel is disabled, so clicking it cannot
        /// open the picker.
        /// </summary>
        private void chkColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            if(chkColorAuto.Checked)
            {
                ini.WriteValue("Signature", "Auto", "True");
                pnlSigColor.Enabled = false;

            }
            else
            {
                ini.WriteValue("Signature", "Auto", "False");
                pnlSigColor.Enabled = true;

            }
        }

        private void txtSig_TextChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("Signature","Text",txtSig.Text);
        }

        private void numericUpDownSigSize_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("Signature", "TextSize", numericUpDownSigSize.Value.ToString());
        }

        /// <summary>
        /// The panel's BackColor holds the chosen colour. DoConvert reads it directly, and the
        /// three channels are saved separately because the constructor reads them back as separate
        /// integers.
        /// </summary>
        private void pnlSigColor_Click(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ColorDialog cldlg;
            cldlg = new ColorDialog();
            cldlg.AnyColor = true;
            cldlg.AllowFullOpen = true;
            cldlg.FullOpen = true;
            cldlg.Color = ((Panel)sender).BackColor;
            DialogResult dr = cldlg.ShowDialog();
            if (dr != DialogResult.Cancel)
            {
                ((Panel)sender).BackColor = cldlg.Color;
                ini.WriteValue("Signature","ColorR",cldlg.Color.R);
                ini.WriteValue("Signature","ColorG",cldlg.Color.G);
                ini.WriteValue("Signature","ColorB",cldlg.Color.B);
            }

        }

        /// <summary>
        /// The raw text is saved even when it is empty or not a number. PixelSize changes only when
        /// TryParse succeeds, so in that case it keeps its last value.
        /// </summary>
        private void textBoxSizePixel_TextChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("BatchOptions", "NewSize", textBoxSizePixel.Text.ToString());
            int size;
            if (int.TryParse(textBoxSizePixel.Text, out size))
                PixelSize = size;
        }

        /// <summary>
        /// This sets targetDir on every keystroke as well as after the folder picker, so DoConvert
        /// checks the text exactly as it is shown.
        /// </summary>
        private void textBoxTarget_TextChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("BatchOptions", "TargetDir", textBoxTarget.Text.ToString());
            targetDir = textBoxTarget.Text;
        }

        /// <summary>
        /// The value is written through the ini writer's double overload. The constructor reads it
        /// back after replacing dots with commas, so either separator loads.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            double fs = (double)numericUpDown1.Value;
            ini.WriteValue("Sharpen", "Setting", fs);
            FilterSetting = (double)numericUpDown1.Value;
        }

        private void numericMaxKB_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("BatchOptions", "MaxKBSize", numericMaxKB.Value.ToString());
            MaxKB = (double)numericMaxKB.Value;
        }

        /// <summary>
        /// The four position handlers store the member name of TextPosition. The constructor parses
        /// that name back with Enum.Parse.
        /// </summary>
        private void radioButtonLinksOben_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLinksOben.Checked)
            {
                SignaturePosition = TextPosition.LEFT_TOP;
                IniFile ini = new IniFile(ConfigFile);
                ini.WriteValue("Signature", "Position", SignaturePosition.ToString());
            }
        }

        private void radioButtonRechtsOben_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRechtsOben.Checked)
            {
                SignaturePosition = TextPosition.RIGHT_TOP;
                IniFile ini = new IniFile(ConfigFile);
                ini.WriteValue("Signature", "Position", SignaturePosition.ToString());
            }
        }

        private void radioButtonLinksUnten_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLinksUnten.Checked)
            {
                SignaturePosition = TextPosition.LEFT_DOWN;
                IniFile ini = new IniFile(ConfigFile);
                ini.WriteValue("Signature", "Position", SignaturePosition.ToString());
            }
        }

        private void radioButtonRechtsUnten_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRechtsUnten.Checked)
            {
                SignaturePosition = TextPosition.RIGHT_DOWN;
                IniFile ini = new IniFile(ConfigFile);
                ini.WriteValue("Signature", "Position", SignaturePosition.ToString());
            }
        }

        private void numericUpDownRandabstand_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("Signature", "BorderDistance", (int)numericUpDownRandabstand.Value);
        }

        /// <summary>
        /// It changes only the field, so whether to sharpen is not kept between sessions, unlike
        /// the filter strength.
        /// </summary>
        private void checkBoxDoSharpen_CheckedChanged(object sender, EventArgs e)
        {
            DoSharpen = checkBoxDoSharpen.Checked;
        }

        private void checkBoxOpenExplorer_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);

            if (checkBoxOpenExplorer.Checked)
            {
                ini.WriteValue("BatchOptions", "OpenExplorer", "True");
            }
            else
            {
                ini.WriteValue("BatchOptions", "OpenExplorer", "False");
            }
        }

        private void pnlSigColor_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same flow as pnlSigColor_Click, but the colour is saved under the Frame section that the
        /// constructor reads.
        /// </summary>
        private void pnlFrameColor_Click(object sender, EventArgs e)
        {
            {
                IniFile ini = new IniFile(ConfigFile);
                ColorDialog cldlg;
                cldlg = new ColorDialog();
                cldlg.AnyColor = true;
                cldlg.AllowFullOpen = true;
                cldlg.FullOpen = true;
                cldlg.Color = ((Panel)sender).BackColor;
                DialogResult dr = cldlg.ShowDialog();
                if (dr != DialogResult.Cancel)
                {
                    ((Panel)sender).BackColor = cldlg.Color;
                    ini.WriteValue("Frame", "ColorR", cldlg.Color.R);
                    ini.WriteValue("Frame", "ColorG", cldlg.Color.G);
                    ini.WriteValue("Frame", "ColorB", cldlg.Color.B);
                }
            }
        }

        private void numericUpDownTransparency_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("Frame", "Transparency", (int)numericUpDownTransparency.Value);
        }

        private void numericUpDownRahmenDicke_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("Frame", "Width", (int)numericUpDownRahmenDicke.Value);
        }

        private void numericUpDownRandFrame_ValueChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            ini.WriteValue("Frame", "Distance", (int)numericUpDownRandFrame.Value);
        }

        /// <summary>
        /// DoFrame decides in DoConvert whether CreateFrame is called. The frame distance, width,
        /// colour and transparency are read from their controls at that moment.
        /// </summary>
        private void checkBoxFrame_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(ConfigFile);
            DoFrame = checkBoxFrame.Checked;

            if (checkBoxFrame.Checked)
            {
                ini.WriteValue("Frame", "Use", "True");
            }
            else
            {
                ini.WriteValue("Frame", "Use", "False");
            }
        }



        #region Logik der Dateiüberschreibung
        /// <summary>
        /// Kleine Form, um vor der Überschreibung einer existierenden Datei nachzufragen
        /// </summary>
        private class AskFileExistForm : Form
        {
            /// <summary>
            /// Yes to NoToAll equal the button indices 0 to 3. AskFileExistForm_Click relies on
            /// this to turn a button's Tag into an answer. Undefined is used by DoConvert to mean
            /// that no answer has been given yet in the run.
            /// </summary>
            public enum BtnClicked 
            {
                Yes         =0,
                YesToAll    =1,
                No          =2,
                NoToAll     =3,
                Undefined   =10
            }

            /// <summary>
            /// Never assigned before a button is clicked, so it holds the enum's zero value, Yes,
            /// until then.
            /// </summary>
            BtnClicked RetValue;
            public BtnClicked GetButton
            {
                get
                {
                    return RetValue;
                }
            }
            /// <summary>
            /// Builds the dialog in code: caption becomes the title bar text and infotext the
            /// label, which DoConvert fills with the target path.
            /// </summary>
            public AskFileExistForm(string caption,string infotext)
            {
                this.Height = 120;
                this.Width = 320;

                StartPosition = FormStartPosition.CenterScreen;
                SizeGripStyle = SizeGripStyle.Hide;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ShowIcon = false;
                ShowInTaskbar = false;
                MinimizeBox = false;
                MaximizeBox = false;
                HelpButton = false;
                TopMost = true;
                ControlBox = true;
                this.Text = caption;

                Label l = new Label();
                l.Parent = this;
                l.AutoSize = true;
                l.Left = 20;
                l.Top = 40;
                l.Text = infotext;

                Button[] buttons = new Button[4];

                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i] = new Button();
                    buttons[i].Width = 60;
                    // 22 px high: Mono draws no text on a 20 px high button.
                    buttons[i].Height = 22;
                    // Buttons are 60 px wide and spaced 70 px apart. Their left edges fall at 20,
                    // 90, 160 and 230, and the last ends at 290, inside the 320 px width.
                    buttons[i].Left = i * 70 + 20;
                    buttons[i].Top = 70;
                    buttons[i].Parent = this;
                    // The index stored here is the number that AskFileExistForm_Click turns into a
                    // BtnClicked value.
                    buttons[i].Tag=i;
                    buttons[i].Click += AskFileExistForm_Click;
                    switch (i)
                    {
                        case 0:
                            buttons[i].Text = "Ja";
                            break;
                        case 1:
                            buttons[i].Text = "Ja, Alle";
                            break;
                        case 2:
                            buttons[i].Text = "Nein";
                            break;
                        case 3:
                            buttons[i].Text = "Nein, Alle";
                            break;
                    }
                    buttons[i].Show();
                }

            }

            void AskFileExistForm_Click(object sender, EventArgs e)
            {
                // The Tag is an int, so ToString gives a digit such as "1". Enum.Parse accepts
                // numeric strings, so "1" becomes YesToAll. Closing then returns from ShowDialog
                // in DoConvert, which reads GetButton.
                RetValue                = (BtnClicked)Enum.Parse(typeof(BtnClicked), ((Button)sender).Tag.ToString(),true);
                this.Close();
            }
        }
        #endregion
    }
}
