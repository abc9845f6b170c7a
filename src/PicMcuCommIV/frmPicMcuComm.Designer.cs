namespace PicMcuCommIV
{
    partial class frmPicMcuComm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support. The eight register rows and the eight bit
        /// labels repeat, so they are made in loops.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenInc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenMap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenPic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSavePic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenScript = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRecentInc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentMap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentPic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentScript = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBitRegisters = new System.Windows.Forms.ToolStripMenuItem();
            this.grpLink = new System.Windows.Forms.GroupBox();
            this.cbPorts = new System.Windows.Forms.ComboBox();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lblRevision = new System.Windows.Forms.Label();
            this.grpRegisters = new System.Windows.Forms.GroupBox();
            this.grpBitRegister = new System.Windows.Forms.GroupBox();
            this.cbxBitName = new System.Windows.Forms.ComboBox();
            this.tbBitAddr = new System.Windows.Forms.TextBox();
            this.grpSlider = new System.Windows.Forms.GroupBox();
            this.cbxSliderName = new System.Windows.Forms.ComboBox();
            this.tbSliderAddr = new System.Windows.Forms.TextBox();
            this.hsSlider = new System.Windows.Forms.HScrollBar();
            this.lblSlider = new System.Windows.Forms.Label();
            this.lblTest = new System.Windows.Forms.Label();
            this.tbTest = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grpScripts = new System.Windows.Forms.GroupBox();
            this.cbScripts = new System.Windows.Forms.ComboBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.txtResults = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.grpLink.SuspendLayout();
            this.grpRegisters.SuspendLayout();
            this.grpBitRegister.SuspendLayout();
            this.grpSlider.SuspendLayout();
            this.grpScripts.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuBitRegisters});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(544, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenInc,
            this.mnuOpenMap,
            this.mnuOpenPic,
            this.mnuSavePic,
            this.mnuOpenScript,
            this.mnuSeparator1,
            this.mnuRecentInc,
            this.mnuRecentMap,
            this.mnuRecentPic,
            this.mnuRecentScript,
            this.mnuSeparator2,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            this.mnuOpenInc.Name = "mnuOpenInc";
            this.mnuOpenInc.Text = "Open &Include File...";
            this.mnuOpenInc.Click += new System.EventHandler(this.mnuOpenInc_Click);
            this.mnuOpenMap.Name = "mnuOpenMap";
            this.mnuOpenMap.Text = "Open &Map File...";
            this.mnuOpenMap.Click += new System.EventHandler(this.mnuOpenMap_Click);
            this.mnuOpenPic.Name = "mnuOpenPic";
            this.mnuOpenPic.Text = "Open &Pic File...";
            this.mnuOpenPic.Click += new System.EventHandler(this.mnuOpenPic_Click);
            this.mnuSavePic.Name = "mnuSavePic";
            this.mnuSavePic.Text = "&Save Pic File...";
            this.mnuSavePic.Click += new System.EventHandler(this.mnuSavePic_Click);
            this.mnuOpenScript.Name = "mnuOpenScript";
            this.mnuOpenScript.Text = "Open S&cript File...";
            this.mnuOpenScript.Click += new System.EventHandler(this.mnuOpenScript_Click);
            this.mnuRecentInc.Name = "mnuRecentInc";
            this.mnuRecentInc.Text = "(no include file)";
            this.mnuRecentMap.Name = "mnuRecentMap";
            this.mnuRecentMap.Text = "(no map file)";
            this.mnuRecentPic.Name = "mnuRecentPic";
            this.mnuRecentPic.Text = "(no pic file)";
            this.mnuRecentScript.Name = "mnuRecentScript";
            this.mnuRecentScript.Text = "(no script file)";
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuBitRegisters
            // 
            this.mnuBitRegisters.Name = "mnuBitRegisters";
            this.mnuBitRegisters.Text = "&Bit Registers";
            this.mnuBitRegisters.Click += new System.EventHandler(this.mnuBitRegisters_Click);
            // 
            // grpLink
            // 
            this.grpLink.Controls.Add(this.cbPorts);
            this.grpLink.Controls.Add(this.cbBaud);
            this.grpLink.Controls.Add(this.btnOpen);
            this.grpLink.Controls.Add(this.lblRevision);
            this.grpLink.Location = new System.Drawing.Point(12, 30);
            this.grpLink.Name = "grpLink";
            this.grpLink.Size = new System.Drawing.Size(520, 50);
            this.grpLink.TabIndex = 1;
            this.grpLink.TabStop = false;
            this.grpLink.Text = "Link";
            this.cbPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPorts.Location = new System.Drawing.Point(10, 18);
            this.cbPorts.Name = "cbPorts";
            this.cbPorts.Size = new System.Drawing.Size(170, 21);
            this.cbPorts.TabIndex = 0;
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.Location = new System.Drawing.Point(188, 18);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(70, 21);
            this.cbBaud.TabIndex = 1;
            this.btnOpen.Location = new System.Drawing.Point(266, 17);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(60, 23);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.lblRevision.Location = new System.Drawing.Point(334, 21);
            this.lblRevision.Name = "lblRevision";
            this.lblRevision.Size = new System.Drawing.Size(180, 18);
            this.lblRevision.TabIndex = 3;
            // 
            // grpRegisters
            // 
            this.grpRegisters.Location = new System.Drawing.Point(12, 86);
            this.grpRegisters.Name = "grpRegisters";
            this.grpRegisters.Size = new System.Drawing.Size(520, 254);
            this.grpRegisters.TabIndex = 2;
            this.grpRegisters.TabStop = false;
            this.grpRegisters.Text = "Registers";
            string[] Headings = { "Addr", "Data", "Name", "Refresh" };
            int[] Columns = { 10, 52, 184, 356 };
            for (int c = 0; c < Headings.Length; c++)
            {
                System.Windows.Forms.Label lblHeading = new System.Windows.Forms.Label();
                lblHeading.Location = new System.Drawing.Point(Columns[c], 16);
                lblHeading.Size = new System.Drawing.Size(40, 16);
                lblHeading.Text = Headings[c];
                this.grpRegisters.Controls.Add(lblHeading);
            }
            for (int i = 0; i < 8; i++)
            {
                int y = 36 + i * 26;
                this.tbAddr[i] = new System.Windows.Forms.TextBox();
                this.tbAddr[i].Location = new System.Drawing.Point(10, y);
                this.tbAddr[i].Name = "tbAddr" + (i + 1);
                this.tbAddr[i].Size = new System.Drawing.Size(34, 20);
                this.tbAddr[i].Text = "000";
                this.tbData[i] = new System.Windows.Forms.TextBox();
                this.tbData[i].Location = new System.Drawing.Point(52, y);
                this.tbData[i].Name = "tbData" + (i + 1);
                this.tbData[i].Size = new System.Drawing.Size(25, 20);
                this.tbData[i].Text = "00";
                this.chkHex[i] = new System.Windows.Forms.CheckBox();
                this.chkHex[i].Checked = true;
                this.chkHex[i].Location = new System.Drawing.Point(132, y);
                this.chkHex[i].Name = "chkHex" + (i + 1);
                this.chkHex[i].Size = new System.Drawing.Size(48, 20);
                this.chkHex[i].Text = "Hex";
                this.cbxName[i] = new System.Windows.Forms.ComboBox();
                this.cbxName[i].Location = new System.Drawing.Point(184, y);
                this.cbxName[i].Name = "cbxName" + (i + 1);
                this.cbxName[i].Size = new System.Drawing.Size(170, 21);
                this.lblMode[i] = new System.Windows.Forms.Label();
                this.lblMode[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblMode[i].Location = new System.Drawing.Point(366, y);
                this.lblMode[i].Name = "lblMode" + (i + 1);
                this.lblMode[i].Size = new System.Drawing.Size(20, 20);
                this.lblMode[i].Text = "R";
                this.lblMode[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                toolTip1.SetToolTip(this.lblMode[i], "Refresh: - off, R read, W write");
                this.grpRegisters.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.tbAddr[i], this.tbData[i], this.chkHex[i], this.cbxName[i], this.lblMode[i]});
            }
            // 
            // grpBitRegister
            // 
            this.grpBitRegister.Controls.Add(this.cbxBitName);
            this.grpBitRegister.Controls.Add(this.tbBitAddr);
            this.grpBitRegister.Location = new System.Drawing.Point(12, 346);
            this.grpBitRegister.Name = "grpBitRegister";
            this.grpBitRegister.Size = new System.Drawing.Size(520, 48);
            this.grpBitRegister.TabIndex = 3;
            this.grpBitRegister.TabStop = false;
            this.grpBitRegister.Text = "Bit Register";
            this.cbxBitName.Location = new System.Drawing.Point(10, 18);
            this.cbxBitName.Name = "cbxBitName";
            this.cbxBitName.Size = new System.Drawing.Size(170, 21);
            this.tbBitAddr.Location = new System.Drawing.Point(188, 18);
            this.tbBitAddr.Name = "tbBitAddr";
            this.tbBitAddr.Size = new System.Drawing.Size(34, 20);
            this.tbBitAddr.Text = "000";
            for (int b = 0; b < 8; b++)
            {
                this.lblBit[b] = new System.Windows.Forms.Label();
                this.lblBit[b].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblBit[b].Cursor = System.Windows.Forms.Cursors.Hand;
                this.lblBit[b].Location = new System.Drawing.Point(398 - b * 22, 18);
                this.lblBit[b].Name = "lblBit" + b;
                this.lblBit[b].Size = new System.Drawing.Size(18, 20);
                this.lblBit[b].Text = "0";
                this.lblBit[b].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.grpBitRegister.Controls.Add(this.lblBit[b]);
            }
            // 
            // grpSlider
            // 
            this.grpSlider.Controls.Add(this.cbxSliderName);
            this.grpSlider.Controls.Add(this.tbSliderAddr);
            this.grpSlider.Controls.Add(this.hsSlider);
            this.grpSlider.Controls.Add(this.lblSlider);
            this.grpSlider.Location = new System.Drawing.Point(12, 400);
            this.grpSlider.Name = "grpSlider";
            this.grpSlider.Size = new System.Drawing.Size(520, 48);
            this.grpSlider.TabIndex = 4;
            this.grpSlider.TabStop = false;
            this.grpSlider.Text = "Slider Register";
            this.cbxSliderName.Location = new System.Drawing.Point(10, 18);
            this.cbxSliderName.Name = "cbxSliderName";
            this.cbxSliderName.Size = new System.Drawing.Size(170, 21);
            this.tbSliderAddr.Location = new System.Drawing.Point(188, 18);
            this.tbSliderAddr.Name = "tbSliderAddr";
            this.tbSliderAddr.Size = new System.Drawing.Size(34, 20);
            this.tbSliderAddr.Text = "000";
            this.hsSlider.LargeChange = 1;
            this.hsSlider.Location = new System.Drawing.Point(232, 19);
            this.hsSlider.Maximum = 255;
            this.hsSlider.Name = "hsSlider";
            this.hsSlider.Size = new System.Drawing.Size(240, 18);
            this.lblSlider.Location = new System.Drawing.Point(480, 21);
            this.lblSlider.Name = "lblSlider";
            this.lblSlider.Size = new System.Drawing.Size(30, 18);
            this.lblSlider.Text = "00";
            // 
            // lblTest, tbTest, btnRefresh
            // 
            this.lblTest.Location = new System.Drawing.Point(22, 459);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(44, 18);
            this.lblTest.Text = "Test #";
            this.tbTest.Location = new System.Drawing.Point(70, 456);
            this.tbTest.Name = "tbTest";
            this.tbTest.Size = new System.Drawing.Size(40, 20);
            this.tbTest.TabIndex = 5;
            this.tbTest.Text = "0";
            toolTip1.SetToolTip(this.tbTest, "Enter sends the test number; + and - step it");
            this.btnRefresh.Location = new System.Drawing.Point(132, 454);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grpScripts
            // 
            this.grpScripts.Controls.Add(this.cbScripts);
            this.grpScripts.Controls.Add(this.btnRun);
            this.grpScripts.Controls.Add(this.txtComments);
            this.grpScripts.Controls.Add(this.txtResults);
            this.grpScripts.Location = new System.Drawing.Point(12, 486);
            this.grpScripts.Name = "grpScripts";
            this.grpScripts.Size = new System.Drawing.Size(520, 140);
            this.grpScripts.TabIndex = 7;
            this.grpScripts.TabStop = false;
            this.grpScripts.Text = "Scripts";
            this.cbScripts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScripts.Location = new System.Drawing.Point(10, 18);
            this.cbScripts.Name = "cbScripts";
            this.cbScripts.Size = new System.Drawing.Size(240, 21);
            this.cbScripts.SelectedIndexChanged += new System.EventHandler(this.cbScripts_SelectedIndexChanged);
            this.btnRun.Location = new System.Drawing.Point(258, 17);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(60, 23);
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.txtComments.Location = new System.Drawing.Point(10, 46);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ReadOnly = true;
            this.txtComments.Size = new System.Drawing.Size(240, 84);
            this.txtResults.Location = new System.Drawing.Point(258, 46);
            this.txtResults.Multiline = true;
            this.txtResults.Name = "txtResults";
            this.txtResults.ReadOnly = true;
            this.txtResults.Size = new System.Drawing.Size(252, 84);
            // 
            // frmPicMcuComm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 636);
            this.Controls.Add(this.grpLink);
            this.Controls.Add(this.grpRegisters);
            this.Controls.Add(this.grpBitRegister);
            this.Controls.Add(this.grpSlider);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.tbTest);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grpScripts);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPicMcuComm";
            this.Text = "PIC MCU Comm IV";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPicMcuComm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpLink.ResumeLayout(false);
            this.grpRegisters.ResumeLayout(false);
            this.grpRegisters.PerformLayout();
            this.grpBitRegister.ResumeLayout(false);
            this.grpBitRegister.PerformLayout();
            this.grpSlider.ResumeLayout(false);
            this.grpSlider.PerformLayout();
            this.grpScripts.ResumeLayout(false);
            this.grpScripts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenInc;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenMap;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenPic;
        private System.Windows.Forms.ToolStripMenuItem mnuSavePic;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenScript;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuRecentInc;
        private System.Windows.Forms.ToolStripMenuItem mnuRecentMap;
        private System.Windows.Forms.ToolStripMenuItem mnuRecentPic;
        private System.Windows.Forms.ToolStripMenuItem mnuRecentScript;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuBitRegisters;
        private System.Windows.Forms.GroupBox grpLink;
        private System.Windows.Forms.ComboBox cbPorts;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblRevision;
        private System.Windows.Forms.GroupBox grpRegisters;
        private System.Windows.Forms.TextBox[] tbAddr = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.TextBox[] tbData = new System.Windows.Forms.TextBox[8];
        private System.Windows.Forms.CheckBox[] chkHex = new System.Windows.Forms.CheckBox[8];
        private System.Windows.Forms.ComboBox[] cbxName = new System.Windows.Forms.ComboBox[8];
        private System.Windows.Forms.Label[] lblMode = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.GroupBox grpBitRegister;
        private System.Windows.Forms.ComboBox cbxBitName;
        private System.Windows.Forms.TextBox tbBitAddr;
        private System.Windows.Forms.Label[] lblBit = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.GroupBox grpSlider;
        private System.Windows.Forms.ComboBox cbxSliderName;
        private System.Windows.Forms.TextBox tbSliderAddr;
        private System.Windows.Forms.HScrollBar hsSlider;
        private System.Windows.Forms.Label lblSlider;
        private System.Windows.Forms.Label lblTest;
        private System.Windows.Forms.TextBox tbTest;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox grpScripts;
        private System.Windows.Forms.ComboBox cbScripts;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.TextBox txtResults;
    }
}
