namespace Lusy.Tools
{
    partial class BatchForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numericUpDownRandabstand = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonLinksUnten = new System.Windows.Forms.RadioButton();
            this.radioButtonRechtsUnten = new System.Windows.Forms.RadioButton();
            this.radioButtonRechtsOben = new System.Windows.Forms.RadioButton();
            this.radioButtonLinksOben = new System.Windows.Forms.RadioButton();
            this.comboFont = new System.Windows.Forms.ComboBox();
            this.chkColorAuto = new System.Windows.Forms.CheckBox();
            this.pnlSigColor = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownSigSize = new System.Windows.Forms.NumericUpDown();
            this.chkUseSig = new System.Windows.Forms.CheckBox();
            this.txtSig = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxOpenExplorer = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericMaxKB = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxDoSharpen = new System.Windows.Forms.CheckBox();
            this.numericUpDownJPGQuality = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSizeNone = new System.Windows.Forms.RadioButton();
            this.numericUpDownPercent = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSizePercent = new System.Windows.Forms.RadioButton();
            this.textBoxSizePixel = new System.Windows.Forms.TextBox();
            this.radioButtonSizePixel = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton270Turn = new System.Windows.Forms.RadioButton();
            this.radioButton180Turn = new System.Windows.Forms.RadioButton();
            this.radioButton90Turn = new System.Windows.Forms.RadioButton();
            this.radioButtonNoTurn = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pnlFrameColor = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownRandFrame = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRahmenDicke = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxFrame = new System.Windows.Forms.CheckBox();
            this.numericUpDownTransparency = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandabstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigSize)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxKB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJPGQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercent)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRahmenDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransparency)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(384, 612);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(376, 586);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Konvertieren";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(370, 580);
            this.panel2.TabIndex = 12;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.comboFont);
            this.groupBox5.Controls.Add(this.chkColorAuto);
            this.groupBox5.Controls.Add(this.pnlSigColor);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.numericUpDownSigSize);
            this.groupBox5.Controls.Add(this.chkUseSig);
            this.groupBox5.Controls.Add(this.txtSig);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 289);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(370, 174);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Signatur";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numericUpDownRandabstand);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.radioButtonLinksUnten);
            this.groupBox6.Controls.Add(this.radioButtonRechtsUnten);
            this.groupBox6.Controls.Add(this.radioButtonRechtsOben);
            this.groupBox6.Controls.Add(this.radioButtonLinksOben);
            this.groupBox6.Location = new System.Drawing.Point(245, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(106, 144);
            this.groupBox6.TabIndex = 13;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Position";
            // 
            // numericUpDownRandabstand
            // 
            this.numericUpDownRandabstand.Location = new System.Drawing.Point(7, 107);
            this.numericUpDownRandabstand.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownRandabstand.Name = "numericUpDownRandabstand";
            this.numericUpDownRandabstand.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownRandabstand.TabIndex = 5;
            this.numericUpDownRandabstand.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownRandabstand.ValueChanged += new System.EventHandler(this.numericUpDownRandabstand_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Randabstand";
            // 
            // radioButtonLinksUnten
            // 
            this.radioButtonLinksUnten.AutoSize = true;
            this.radioButtonLinksUnten.Location = new System.Drawing.Point(8, 64);
            this.radioButtonLinksUnten.Name = "radioButtonLinksUnten";
            this.radioButtonLinksUnten.Size = new System.Drawing.Size(82, 17);
            this.radioButtonLinksUnten.TabIndex = 3;
            this.radioButtonLinksUnten.Text = "Links-Unten";
            this.radioButtonLinksUnten.UseVisualStyleBackColor = true;
            this.radioButtonLinksUnten.CheckedChanged += new System.EventHandler(this.radioButtonLinksUnten_CheckedChanged);
            // 
            // radioButtonRechtsUnten
            // 
            this.radioButtonRechtsUnten.AutoSize = true;
            this.radioButtonRechtsUnten.Location = new System.Drawing.Point(8, 49);
            this.radioButtonRechtsUnten.Name = "radioButtonRechtsUnten";
            this.radioButtonRechtsUnten.Size = new System.Drawing.Size(91, 17);
            this.radioButtonRechtsUnten.TabIndex = 2;
            this.radioButtonRechtsUnten.Text = "Rechts-Unten";
            this.radioButtonRechtsUnten.UseVisualStyleBackColor = true;
            this.radioButtonRechtsUnten.CheckedChanged += new System.EventHandler(this.radioButtonRechtsUnten_CheckedChanged);
            // 
            // radioButtonRechtsOben
            // 
            this.radioButtonRechtsOben.AutoSize = true;
            this.radioButtonRechtsOben.Location = new System.Drawing.Point(8, 34);
            this.radioButtonRechtsOben.Name = "radioButtonRechtsOben";
            this.radioButtonRechtsOben.Size = new System.Drawing.Size(88, 17);
            this.radioButtonRechtsOben.TabIndex = 1;
            this.radioButtonRechtsOben.Text = "Rechts-Oben";
            this.radioButtonRechtsOben.UseVisualStyleBackColor = true;
            this.radioButtonRechtsOben.CheckedChanged += new System.EventHandler(this.radioButtonRechtsOben_CheckedChanged);
            // 
            // radioButtonLinksOben
            // 
            this.radioButtonLinksOben.AutoSize = true;
            this.radioButtonLinksOben.Checked = true;
            this.radioButtonLinksOben.Location = new System.Drawing.Point(8, 19);
            this.radioButtonLinksOben.Name = "radioButtonLinksOben";
            this.radioButtonLinksOben.Size = new System.Drawing.Size(79, 17);
            this.radioButtonLinksOben.TabIndex = 0;
            this.radioButtonLinksOben.TabStop = true;
            this.radioButtonLinksOben.Text = "Links-Oben";
            this.radioButtonLinksOben.UseVisualStyleBackColor = true;
            this.radioButtonLinksOben.CheckedChanged += new System.EventHandler(this.radioButtonLinksOben_CheckedChanged);
            // 
            // comboFont
            // 
            this.comboFont.FormattingEnabled = true;
            this.comboFont.Location = new System.Drawing.Point(9, 68);
            this.comboFont.Name = "comboFont";
            this.comboFont.Size = new System.Drawing.Size(140, 21);
            this.comboFont.TabIndex = 12;
            // 
            // chkColorAuto
            // 
            this.chkColorAuto.AutoSize = true;
            this.chkColorAuto.Checked = true;
            this.chkColorAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkColorAuto.Location = new System.Drawing.Point(9, 124);
            this.chkColorAuto.Name = "chkColorAuto";
            this.chkColorAuto.Size = new System.Drawing.Size(78, 17);
            this.chkColorAuto.TabIndex = 11;
            this.chkColorAuto.Text = "Auto-Farbe";
            this.chkColorAuto.UseVisualStyleBackColor = true;
            this.chkColorAuto.CheckedChanged += new System.EventHandler(this.chkColorAuto_CheckedChanged);
            // 
            // pnlSigColor
            // 
            this.pnlSigColor.BackColor = System.Drawing.Color.Black;
            this.pnlSigColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSigColor.Location = new System.Drawing.Point(9, 142);
            this.pnlSigColor.Name = "pnlSigColor";
            this.pnlSigColor.Size = new System.Drawing.Size(78, 16);
            this.pnlSigColor.TabIndex = 10;
            this.pnlSigColor.Click += new System.EventHandler(this.pnlSigColor_Click);
            this.pnlSigColor.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSigColor_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Texthöhe (px)";
            // 
            // numericUpDownSigSize
            // 
            this.numericUpDownSigSize.Location = new System.Drawing.Point(99, 98);
            this.numericUpDownSigSize.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownSigSize.Name = "numericUpDownSigSize";
            this.numericUpDownSigSize.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownSigSize.TabIndex = 8;
            this.numericUpDownSigSize.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownSigSize.ValueChanged += new System.EventHandler(this.numericUpDownSigSize_ValueChanged);
            // 
            // chkUseSig
            // 
            this.chkUseSig.AutoSize = true;
            this.chkUseSig.Checked = true;
            this.chkUseSig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSig.Location = new System.Drawing.Point(9, 19);
            this.chkUseSig.Name = "chkUseSig";
            this.chkUseSig.Size = new System.Drawing.Size(120, 17);
            this.chkUseSig.TabIndex = 1;
            this.chkUseSig.Text = "Signatur hinzufügen";
            this.chkUseSig.UseVisualStyleBackColor = true;
            this.chkUseSig.CheckedChanged += new System.EventHandler(this.chkUseSig_CheckedChanged);
            // 
            // txtSig
            // 
            this.txtSig.Location = new System.Drawing.Point(9, 42);
            this.txtSig.Name = "txtSig";
            this.txtSig.Size = new System.Drawing.Size(140, 20);
            this.txtSig.TabIndex = 0;
            this.txtSig.TextChanged += new System.EventHandler(this.txtSig_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxOpenExplorer);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Controls.Add(this.textBoxTarget);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 463);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 94);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zielpfad";
            // 
            // checkBoxOpenExplorer
            // 
            this.checkBoxOpenExplorer.AutoSize = true;
            this.checkBoxOpenExplorer.Checked = true;
            this.checkBoxOpenExplorer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOpenExplorer.Location = new System.Drawing.Point(3, 42);
            this.checkBoxOpenExplorer.Name = "checkBoxOpenExplorer";
            this.checkBoxOpenExplorer.Size = new System.Drawing.Size(242, 17);
            this.checkBoxOpenExplorer.TabIndex = 2;
            this.checkBoxOpenExplorer.Text = "Windows Explorer nach Abschluss hier öffnen";
            this.checkBoxOpenExplorer.UseVisualStyleBackColor = true;
            this.checkBoxOpenExplorer.CheckedChanged += new System.EventHandler(this.checkBoxOpenExplorer_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.progressBar1.Location = new System.Drawing.Point(3, 68);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(364, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 1;
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTarget.Location = new System.Drawing.Point(3, 16);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.Size = new System.Drawing.Size(364, 20);
            this.textBoxTarget.TabIndex = 0;
            this.textBoxTarget.Click += new System.EventHandler(this.textBox1_Click);
            this.textBoxTarget.TextChanged += new System.EventHandler(this.textBoxTarget_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox7);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(370, 289);
            this.panel3.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.radioButtonSizeNone);
            this.groupBox1.Controls.Add(this.numericUpDownPercent);
            this.groupBox1.Controls.Add(this.radioButtonSizePercent);
            this.groupBox1.Controls.Add(this.textBoxSizePixel);
            this.groupBox1.Controls.Add(this.radioButtonSizePixel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 199);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grösse festlegen";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.numericMaxKB);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.numericUpDown1);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.checkBoxDoSharpen);
            this.groupBox4.Controls.Add(this.numericUpDownJPGQuality);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox4.Location = new System.Drawing.Point(3, 91);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(364, 105);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Optionen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(241, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Max. Dateigrösse in KB, kann Qualität reduzieren!";
            // 
            // numericMaxKB
            // 
            this.numericMaxKB.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericMaxKB.Location = new System.Drawing.Point(6, 45);
            this.numericMaxKB.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericMaxKB.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericMaxKB.Name = "numericMaxKB";
            this.numericMaxKB.Size = new System.Drawing.Size(50, 20);
            this.numericMaxKB.TabIndex = 9;
            this.numericMaxKB.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericMaxKB.ValueChanged += new System.EventHandler(this.numericMaxKB_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Filterstärke (Standard 0,7)";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 1;
            this.numericUpDown1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown1.Location = new System.Drawing.Point(124, 74);
            this.numericUpDown1.Maximum = new decimal(new int[] { 50, 0, 0, 65536 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] { 7, 0, 0, 65536 });
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(62, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "JPG Qualitätsstufe";
            // 
            // checkBoxDoSharpen
            // 
            this.checkBoxDoSharpen.AutoSize = true;
            this.checkBoxDoSharpen.Checked = true;
            this.checkBoxDoSharpen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDoSharpen.Location = new System.Drawing.Point(6, 75);
            this.checkBoxDoSharpen.Name = "checkBoxDoSharpen";
            this.checkBoxDoSharpen.Size = new System.Drawing.Size(87, 17);
            this.checkBoxDoSharpen.TabIndex = 5;
            this.checkBoxDoSharpen.Text = "Bild schärfen";
            this.checkBoxDoSharpen.UseVisualStyleBackColor = true;
            this.checkBoxDoSharpen.CheckedChanged += new System.EventHandler(this.checkBoxDoSharpen_CheckedChanged);
            // 
            // numericUpDownJPGQuality
            // 
            this.numericUpDownJPGQuality.Location = new System.Drawing.Point(6, 19);
            this.numericUpDownJPGQuality.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownJPGQuality.Name = "numericUpDownJPGQuality";
            this.numericUpDownJPGQuality.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownJPGQuality.TabIndex = 4;
            this.numericUpDownJPGQuality.Value = new decimal(new int[] { 95, 0, 0, 0 });
            // 
            // radioButtonSizeNone
            // 
            this.radioButtonSizeNone.AutoSize = true;
            this.radioButtonSizeNone.Checked = true;
            this.radioButtonSizeNone.Location = new System.Drawing.Point(11, 19);
            this.radioButtonSizeNone.Name = "radioButtonSizeNone";
            this.radioButtonSizeNone.Size = new System.Drawing.Size(138, 17);
            this.radioButtonSizeNone.TabIndex = 7;
            this.radioButtonSizeNone.TabStop = true;
            this.radioButtonSizeNone.Text = "keine Grössenänderung";
            this.radioButtonSizeNone.UseVisualStyleBackColor = true;
            this.radioButtonSizeNone.CheckedChanged += new System.EventHandler(this.radioButtonSizeNone_CheckedChanged);
            // 
            // numericUpDownPercent
            // 
            this.numericUpDownPercent.Enabled = false;
            this.numericUpDownPercent.Location = new System.Drawing.Point(149, 65);
            this.numericUpDownPercent.Name = "numericUpDownPercent";
            this.numericUpDownPercent.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownPercent.TabIndex = 6;
            this.numericUpDownPercent.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // radioButtonSizePercent
            // 
            this.radioButtonSizePercent.AutoSize = true;
            this.radioButtonSizePercent.Location = new System.Drawing.Point(11, 65);
            this.radioButtonSizePercent.Name = "radioButtonSizePercent";
            this.radioButtonSizePercent.Size = new System.Drawing.Size(61, 17);
            this.radioButtonSizePercent.TabIndex = 5;
            this.radioButtonSizePercent.Text = "Prozent";
            this.radioButtonSizePercent.UseVisualStyleBackColor = true;
            this.radioButtonSizePercent.CheckedChanged += new System.EventHandler(this.radioButtonSizePercent_CheckedChanged);
            // 
            // textBoxSizePixel
            // 
            this.textBoxSizePixel.Location = new System.Drawing.Point(149, 41);
            this.textBoxSizePixel.MaxLength = 5;
            this.textBoxSizePixel.Name = "textBoxSizePixel";
            this.textBoxSizePixel.Size = new System.Drawing.Size(52, 20);
            this.textBoxSizePixel.TabIndex = 0;
            this.textBoxSizePixel.TextChanged += new System.EventHandler(this.textBoxSizePixel_TextChanged);
            this.textBoxSizePixel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSizePixel_KeyDown);
            this.textBoxSizePixel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSizePixel_KeyPress);
            // 
            // radioButtonSizePixel
            // 
            this.radioButtonSizePixel.AutoSize = true;
            this.radioButtonSizePixel.Location = new System.Drawing.Point(11, 42);
            this.radioButtonSizePixel.Name = "radioButtonSizePixel";
            this.radioButtonSizePixel.Size = new System.Drawing.Size(126, 17);
            this.radioButtonSizePixel.TabIndex = 4;
            this.radioButtonSizePixel.Text = "Längste Seite in Pixel";
            this.radioButtonSizePixel.UseVisualStyleBackColor = true;
            this.radioButtonSizePixel.CheckedChanged += new System.EventHandler(this.radioButtonSizePixel_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton270Turn);
            this.groupBox2.Controls.Add(this.radioButton180Turn);
            this.groupBox2.Controls.Add(this.radioButton90Turn);
            this.groupBox2.Controls.Add(this.radioButtonNoTurn);
            this.groupBox2.Location = new System.Drawing.Point(0, 201);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(129, 88);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Drehung";
            // 
            // radioButton270Turn
            // 
            this.radioButton270Turn.AutoSize = true;
            this.radioButton270Turn.Location = new System.Drawing.Point(11, 65);
            this.radioButton270Turn.Name = "radioButton270Turn";
            this.radioButton270Turn.Size = new System.Drawing.Size(91, 17);
            this.radioButton270Turn.TabIndex = 3;
            this.radioButton270Turn.Text = "270° Drehung";
            this.radioButton270Turn.UseVisualStyleBackColor = true;
            this.radioButton270Turn.CheckedChanged += new System.EventHandler(this.radioButton270Turn_CheckedChanged);
            // 
            // radioButton180Turn
            // 
            this.radioButton180Turn.AutoSize = true;
            this.radioButton180Turn.Location = new System.Drawing.Point(11, 50);
            this.radioButton180Turn.Name = "radioButton180Turn";
            this.radioButton180Turn.Size = new System.Drawing.Size(91, 17);
            this.radioButton180Turn.TabIndex = 2;
            this.radioButton180Turn.Text = "180° Drehung";
            this.radioButton180Turn.UseVisualStyleBackColor = true;
            this.radioButton180Turn.CheckedChanged += new System.EventHandler(this.radioButton180Turn_CheckedChanged);
            // 
            // radioButton90Turn
            // 
            this.radioButton90Turn.AutoSize = true;
            this.radioButton90Turn.Location = new System.Drawing.Point(11, 35);
            this.radioButton90Turn.Name = "radioButton90Turn";
            this.radioButton90Turn.Size = new System.Drawing.Size(85, 17);
            this.radioButton90Turn.TabIndex = 1;
            this.radioButton90Turn.Text = "90° Drehung";
            this.radioButton90Turn.UseVisualStyleBackColor = true;
            this.radioButton90Turn.CheckedChanged += new System.EventHandler(this.radioButton90Turn_CheckedChanged);
            // 
            // radioButtonNoTurn
            // 
            this.radioButtonNoTurn.AutoSize = true;
            this.radioButtonNoTurn.Checked = true;
            this.radioButtonNoTurn.Location = new System.Drawing.Point(11, 20);
            this.radioButtonNoTurn.Name = "radioButtonNoTurn";
            this.radioButtonNoTurn.Size = new System.Drawing.Size(96, 17);
            this.radioButtonNoTurn.TabIndex = 0;
            this.radioButtonNoTurn.TabStop = true;
            this.radioButtonNoTurn.Text = "Keine Drehung";
            this.radioButtonNoTurn.UseVisualStyleBackColor = true;
            this.radioButtonNoTurn.CheckedChanged += new System.EventHandler(this.radioButtonNoTurn_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAbbruch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 557);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 23);
            this.panel1.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOk.Location = new System.Drawing.Point(0, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(125, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Ausführen";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAbbruch.Location = new System.Drawing.Point(245, 0);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(125, 23);
            this.btnAbbruch.TabIndex = 10;
            this.btnAbbruch.Text = "Abbruch / Schliessen";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(326, 586);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Kopieren";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.numericUpDownTransparency);
            this.groupBox7.Controls.Add(this.checkBoxFrame);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.numericUpDownRahmenDicke);
            this.groupBox7.Controls.Add(this.numericUpDownRandFrame);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.pnlFrameColor);
            this.groupBox7.Location = new System.Drawing.Point(136, 201);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(231, 88);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Rahmen";
            // 
            // pnlFrameColor
            // 
            this.pnlFrameColor.BackColor = System.Drawing.Color.Black;
            this.pnlFrameColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFrameColor.Location = new System.Drawing.Point(176, 16);
            this.pnlFrameColor.Name = "pnlFrameColor";
            this.pnlFrameColor.Size = new System.Drawing.Size(44, 16);
            this.pnlFrameColor.TabIndex = 11;
            this.pnlFrameColor.Click += new System.EventHandler(this.pnlFrameColor_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(136, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Farbe";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Abstand";
            // 
            // numericUpDownRandFrame
            // 
            this.numericUpDownRandFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownRandFrame.Location = new System.Drawing.Point(59, 35);
            this.numericUpDownRandFrame.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDownRandFrame.Name = "numericUpDownRandFrame";
            this.numericUpDownRandFrame.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownRandFrame.TabIndex = 14;
            this.numericUpDownRandFrame.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownRandFrame.ValueChanged += new System.EventHandler(this.numericUpDownRandFrame_ValueChanged);
            // 
            // numericUpDownRahmenDicke
            // 
            this.numericUpDownRahmenDicke.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownRahmenDicke.Location = new System.Drawing.Point(59, 56);
            this.numericUpDownRahmenDicke.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownRahmenDicke.Name = "numericUpDownRahmenDicke";
            this.numericUpDownRahmenDicke.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownRahmenDicke.TabIndex = 15;
            this.numericUpDownRahmenDicke.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownRahmenDicke.ValueChanged += new System.EventHandler(this.numericUpDownRahmenDicke_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Dicke";
            // 
            // checkBoxFrame
            // 
            this.checkBoxFrame.AutoSize = true;
            this.checkBoxFrame.Location = new System.Drawing.Point(10, 15);
            this.checkBoxFrame.Name = "checkBoxFrame";
            this.checkBoxFrame.Size = new System.Drawing.Size(121, 17);
            this.checkBoxFrame.TabIndex = 17;
            this.checkBoxFrame.Text = "Rahmen hinzufügen";
            this.checkBoxFrame.UseVisualStyleBackColor = true;
            this.checkBoxFrame.CheckedChanged += new System.EventHandler(this.checkBoxFrame_CheckedChanged);
            // 
            // numericUpDownTransparency
            // 
            this.numericUpDownTransparency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTransparency.Location = new System.Drawing.Point(139, 56);
            this.numericUpDownTransparency.Name = "numericUpDownTransparency";
            this.numericUpDownTransparency.Size = new System.Drawing.Size(81, 20);
            this.numericUpDownTransparency.TabIndex = 18;
            this.numericUpDownTransparency.ValueChanged += new System.EventHandler(this.numericUpDownTransparency_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Transparenz (%)";
            // 
            // BatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 612);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 650);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 650);
            this.Name = "BatchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandabstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigSize)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxKB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJPGQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercent)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRandFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRahmenDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransparency)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBoxSizePixel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonSizePercent;
        private System.Windows.Forms.RadioButton radioButtonSizePixel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton270Turn;
        private System.Windows.Forms.RadioButton radioButton180Turn;
        private System.Windows.Forms.RadioButton radioButton90Turn;
        private System.Windows.Forms.RadioButton radioButtonNoTurn;
        private System.Windows.Forms.TextBox textBoxTarget;
        private System.Windows.Forms.Button btnAbbruch;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDownPercent;
        private System.Windows.Forms.RadioButton radioButtonSizeNone;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownJPGQuality;
        private System.Windows.Forms.CheckBox checkBoxDoSharpen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBoxOpenExplorer;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown numericUpDownSigSize;
        private System.Windows.Forms.CheckBox chkUseSig;
        private System.Windows.Forms.TextBox txtSig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSigColor;
        private System.Windows.Forms.CheckBox chkColorAuto;
        private System.Windows.Forms.ComboBox comboFont;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericMaxKB;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown numericUpDownRandabstand;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonLinksUnten;
        private System.Windows.Forms.RadioButton radioButtonRechtsUnten;
        private System.Windows.Forms.RadioButton radioButtonRechtsOben;
        private System.Windows.Forms.RadioButton radioButtonLinksOben;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel pnlFrameColor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownTransparency;
        private System.Windows.Forms.CheckBox checkBoxFrame;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownRahmenDicke;
        private System.Windows.Forms.NumericUpDown numericUpDownRandFrame;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
    }
}
