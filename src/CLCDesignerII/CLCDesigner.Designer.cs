namespace CLCDesignerII
{
    partial class CLCDesigner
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLCDesigner));
            this.cbMux1 = new System.Windows.Forms.ComboBox();
            this.tabLogicSelect = new System.Windows.Forms.TabControl();
            this.AND_OR = new System.Windows.Forms.TabPage();
            this.pbAndOr = new System.Windows.Forms.PictureBox();
            this.OR_XOR = new System.Windows.Forms.TabPage();
            this.pbOrXor = new System.Windows.Forms.PictureBox();
            this.AND = new System.Windows.Forms.TabPage();
            this.pbAnd = new System.Windows.Forms.PictureBox();
            this.S_R = new System.Windows.Forms.TabPage();
            this.pbSR = new System.Windows.Forms.PictureBox();
            this.DFlop = new System.Windows.Forms.TabPage();
            this.pbDFlop = new System.Windows.Forms.PictureBox();
            this.OR_D = new System.Windows.Forms.TabPage();
            this.pbOrD = new System.Windows.Forms.PictureBox();
            this.J_K = new System.Windows.Forms.TabPage();
            this.pbJK = new System.Windows.Forms.PictureBox();
            this.D_Ltch = new System.Windows.Forms.TabPage();
            this.pbDLtch = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbBubble11 = new System.Windows.Forms.PictureBox();
            this.pbBubble12 = new System.Windows.Forms.PictureBox();
            this.pbLine11 = new System.Windows.Forms.PictureBox();
            this.pbLine12 = new System.Windows.Forms.PictureBox();
            this.pbBubble13 = new System.Windows.Forms.PictureBox();
            this.pbBubble14 = new System.Windows.Forms.PictureBox();
            this.pbBubble24 = new System.Windows.Forms.PictureBox();
            this.pbBubble23 = new System.Windows.Forms.PictureBox();
            this.pbBubble22 = new System.Windows.Forms.PictureBox();
            this.pbBubble21 = new System.Windows.Forms.PictureBox();
            this.pbBubble34 = new System.Windows.Forms.PictureBox();
            this.pbBubble33 = new System.Windows.Forms.PictureBox();
            this.pbBubble32 = new System.Windows.Forms.PictureBox();
            this.pbBubble31 = new System.Windows.Forms.PictureBox();
            this.pbBubble44 = new System.Windows.Forms.PictureBox();
            this.pbBubble43 = new System.Windows.Forms.PictureBox();
            this.pbBubble42 = new System.Windows.Forms.PictureBox();
            this.pbBubble41 = new System.Windows.Forms.PictureBox();
            this.pbBubble4 = new System.Windows.Forms.PictureBox();
            this.pbBubble3 = new System.Windows.Forms.PictureBox();
            this.pbBubble2 = new System.Windows.Forms.PictureBox();
            this.pbBubble1 = new System.Windows.Forms.PictureBox();
            this.pbLine13 = new System.Windows.Forms.PictureBox();
            this.pbLine14 = new System.Windows.Forms.PictureBox();
            this.pbLine24 = new System.Windows.Forms.PictureBox();
            this.pbLine23 = new System.Windows.Forms.PictureBox();
            this.pbLine22 = new System.Windows.Forms.PictureBox();
            this.pbLine21 = new System.Windows.Forms.PictureBox();
            this.pbLine34 = new System.Windows.Forms.PictureBox();
            this.pbLine33 = new System.Windows.Forms.PictureBox();
            this.pbLine32 = new System.Windows.Forms.PictureBox();
            this.pbLine31 = new System.Windows.Forms.PictureBox();
            this.pbLine44 = new System.Windows.Forms.PictureBox();
            this.pbLine43 = new System.Windows.Forms.PictureBox();
            this.pbLine42 = new System.Windows.Forms.PictureBox();
            this.pbLine41 = new System.Windows.Forms.PictureBox();
            this.pbLine4 = new System.Windows.Forms.PictureBox();
            this.pbLine3 = new System.Windows.Forms.PictureBox();
            this.pbLine2 = new System.Windows.Forms.PictureBox();
            this.pbLine1 = new System.Windows.Forms.PictureBox();
            this.pbLine0 = new System.Windows.Forms.PictureBox();
            this.pbBubble0 = new System.Windows.Forms.PictureBox();
            this.pbH34 = new System.Windows.Forms.PictureBox();
            this.pbH33 = new System.Windows.Forms.PictureBox();
            this.pbH32 = new System.Windows.Forms.PictureBox();
            this.pbH31 = new System.Windows.Forms.PictureBox();
            this.pbH11 = new System.Windows.Forms.PictureBox();
            this.pbH12 = new System.Windows.Forms.PictureBox();
            this.pbH13 = new System.Windows.Forms.PictureBox();
            this.pbH14 = new System.Windows.Forms.PictureBox();
            this.pbH21 = new System.Windows.Forms.PictureBox();
            this.pbH22 = new System.Windows.Forms.PictureBox();
            this.pbH23 = new System.Windows.Forms.PictureBox();
            this.pbH24 = new System.Windows.Forms.PictureBox();
            this.pbH41 = new System.Windows.Forms.PictureBox();
            this.pbH42 = new System.Windows.Forms.PictureBox();
            this.pbH43 = new System.Windows.Forms.PictureBox();
            this.pbH44 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pbBuffer = new System.Windows.Forms.PictureBox();
            this.cbMux2 = new System.Windows.Forms.ComboBox();
            this.cbMux3 = new System.Windows.Forms.ComboBox();
            this.cbMux4 = new System.Windows.Forms.ComboBox();
            this.tbGate1 = new System.Windows.Forms.TextBox();
            this.btnShowRegisters = new System.Windows.Forms.Button();
            this.tbGate2 = new System.Windows.Forms.TextBox();
            this.tbGate3 = new System.Windows.Forms.TextBox();
            this.tbGate4 = new System.Windows.Forms.TextBox();
            this.tbSelect0 = new System.Windows.Forms.TextBox();
            this.tbSelect1 = new System.Windows.Forms.TextBox();
            this.tbControl = new System.Windows.Forms.TextBox();
            this.tbPolarity = new System.Windows.Forms.TextBox();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cbDevices = new System.Windows.Forms.ComboBox();
            this.cbCLCx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkRisingIntr = new System.Windows.Forms.CheckBox();
            this.chkFallingIntr = new System.Windows.Forms.CheckBox();
            this.chkOE = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.saveINCAssyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveINCAssyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveINCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkCLCEnable = new System.Windows.Forms.CheckBox();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpPICLink = new System.Windows.Forms.GroupBox();
            this.btnWritePIC = new System.Windows.Forms.Button();
            this.btnReadPIC = new System.Windows.Forms.Button();
            this.btnOpenLink = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabLogicSelect.SuspendLayout();
            this.AND_OR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAndOr)).BeginInit();
            this.OR_XOR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOrXor)).BeginInit();
            this.AND.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnd)).BeginInit();
            this.S_R.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSR)).BeginInit();
            this.DFlop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDFlop)).BeginInit();
            this.OR_D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOrD)).BeginInit();
            this.J_K.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbJK)).BeginInit();
            this.D_Ltch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDLtch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBuffer)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpPICLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // cbMux1
            // 
            this.cbMux1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMux1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMux1.FormattingEnabled = true;
            this.cbMux1.Items.AddRange(new object[] {
            "MUX1 Item1",
            "MUX1 Item2",
            "MUX1 Item3",
            "MUX1 Item4"});
            this.cbMux1.Location = new System.Drawing.Point(11, 73);
            this.cbMux1.Name = "cbMux1";
            this.cbMux1.Size = new System.Drawing.Size(155, 21);
            this.cbMux1.TabIndex = 0;
            // 
            // tabLogicSelect
            // 
            this.tabLogicSelect.Controls.Add(this.AND_OR);
            this.tabLogicSelect.Controls.Add(this.OR_XOR);
            this.tabLogicSelect.Controls.Add(this.AND);
            this.tabLogicSelect.Controls.Add(this.S_R);
            this.tabLogicSelect.Controls.Add(this.DFlop);
            this.tabLogicSelect.Controls.Add(this.OR_D);
            this.tabLogicSelect.Controls.Add(this.J_K);
            this.tabLogicSelect.Controls.Add(this.D_Ltch);
            this.tabLogicSelect.Location = new System.Drawing.Point(423, 41);
            this.tabLogicSelect.Name = "tabLogicSelect";
            this.tabLogicSelect.SelectedIndex = 0;
            this.tabLogicSelect.Size = new System.Drawing.Size(409, 495);
            this.tabLogicSelect.TabIndex = 1;
            // 
            // AND_OR
            // 
            this.AND_OR.BackColor = System.Drawing.Color.White;
            this.AND_OR.Controls.Add(this.pbAndOr);
            this.AND_OR.Location = new System.Drawing.Point(4, 22);
            this.AND_OR.Name = "AND_OR";
            this.AND_OR.Padding = new System.Windows.Forms.Padding(3);
            this.AND_OR.Size = new System.Drawing.Size(401, 469);
            this.AND_OR.TabIndex = 1;
            this.AND_OR.Text = "AND-OR";
            // 
            // pbAndOr
            // 
            this.pbAndOr.Image = ((System.Drawing.Image)(resources.GetObject("pbAndOr.Image")));
            this.pbAndOr.Location = new System.Drawing.Point(-1, 54);
            this.pbAndOr.Name = "pbAndOr";
            this.pbAndOr.Size = new System.Drawing.Size(409, 386);
            this.pbAndOr.TabIndex = 0;
            this.pbAndOr.TabStop = false;
            // 
            // OR_XOR
            // 
            this.OR_XOR.BackColor = System.Drawing.Color.White;
            this.OR_XOR.Controls.Add(this.pbOrXor);
            this.OR_XOR.Location = new System.Drawing.Point(4, 22);
            this.OR_XOR.Name = "OR_XOR";
            this.OR_XOR.Padding = new System.Windows.Forms.Padding(3);
            this.OR_XOR.Size = new System.Drawing.Size(401, 469);
            this.OR_XOR.TabIndex = 2;
            this.OR_XOR.Text = "OR-XOR";
            // 
            // pbOrXor
            // 
            this.pbOrXor.Image = ((System.Drawing.Image)(resources.GetObject("pbOrXor.Image")));
            this.pbOrXor.Location = new System.Drawing.Point(-2, 53);
            this.pbOrXor.Name = "pbOrXor";
            this.pbOrXor.Size = new System.Drawing.Size(409, 386);
            this.pbOrXor.TabIndex = 1;
            this.pbOrXor.TabStop = false;
            // 
            // AND
            // 
            this.AND.BackColor = System.Drawing.Color.White;
            this.AND.Controls.Add(this.pbAnd);
            this.AND.Location = new System.Drawing.Point(4, 22);
            this.AND.Name = "AND";
            this.AND.Padding = new System.Windows.Forms.Padding(3);
            this.AND.Size = new System.Drawing.Size(401, 469);
            this.AND.TabIndex = 3;
            this.AND.Text = "AND";
            // 
            // pbAnd
            // 
            this.pbAnd.Image = ((System.Drawing.Image)(resources.GetObject("pbAnd.Image")));
            this.pbAnd.Location = new System.Drawing.Point(-1, 53);
            this.pbAnd.Name = "pbAnd";
            this.pbAnd.Size = new System.Drawing.Size(409, 386);
            this.pbAnd.TabIndex = 2;
            this.pbAnd.TabStop = false;
            // 
            // S_R
            // 
            this.S_R.BackColor = System.Drawing.Color.White;
            this.S_R.Controls.Add(this.pbSR);
            this.S_R.Location = new System.Drawing.Point(4, 22);
            this.S_R.Name = "S_R";
            this.S_R.Padding = new System.Windows.Forms.Padding(3);
            this.S_R.Size = new System.Drawing.Size(401, 469);
            this.S_R.TabIndex = 4;
            this.S_R.Text = "S-R";
            // 
            // pbSR
            // 
            this.pbSR.Image = ((System.Drawing.Image)(resources.GetObject("pbSR.Image")));
            this.pbSR.Location = new System.Drawing.Point(-4, 55);
            this.pbSR.Name = "pbSR";
            this.pbSR.Size = new System.Drawing.Size(409, 386);
            this.pbSR.TabIndex = 2;
            this.pbSR.TabStop = false;
            // 
            // DFlop
            // 
            this.DFlop.BackColor = System.Drawing.Color.White;
            this.DFlop.Controls.Add(this.pbDFlop);
            this.DFlop.Location = new System.Drawing.Point(4, 22);
            this.DFlop.Name = "DFlop";
            this.DFlop.Padding = new System.Windows.Forms.Padding(3);
            this.DFlop.Size = new System.Drawing.Size(401, 469);
            this.DFlop.TabIndex = 0;
            this.DFlop.Text = "D Flop";
            // 
            // pbDFlop
            // 
            this.pbDFlop.Image = ((System.Drawing.Image)(resources.GetObject("pbDFlop.Image")));
            this.pbDFlop.Location = new System.Drawing.Point(-3, 53);
            this.pbDFlop.Name = "pbDFlop";
            this.pbDFlop.Size = new System.Drawing.Size(406, 384);
            this.pbDFlop.TabIndex = 0;
            this.pbDFlop.TabStop = false;
            // 
            // OR_D
            // 
            this.OR_D.BackColor = System.Drawing.Color.White;
            this.OR_D.Controls.Add(this.pbOrD);
            this.OR_D.Location = new System.Drawing.Point(4, 22);
            this.OR_D.Name = "OR_D";
            this.OR_D.Padding = new System.Windows.Forms.Padding(3);
            this.OR_D.Size = new System.Drawing.Size(401, 469);
            this.OR_D.TabIndex = 5;
            this.OR_D.Text = "OR-D";
            // 
            // pbOrD
            // 
            this.pbOrD.Image = ((System.Drawing.Image)(resources.GetObject("pbOrD.Image")));
            this.pbOrD.Location = new System.Drawing.Point(-3, 51);
            this.pbOrD.Name = "pbOrD";
            this.pbOrD.Size = new System.Drawing.Size(409, 386);
            this.pbOrD.TabIndex = 2;
            this.pbOrD.TabStop = false;
            // 
            // J_K
            // 
            this.J_K.BackColor = System.Drawing.Color.White;
            this.J_K.Controls.Add(this.pbJK);
            this.J_K.Location = new System.Drawing.Point(4, 22);
            this.J_K.Name = "J_K";
            this.J_K.Padding = new System.Windows.Forms.Padding(3);
            this.J_K.Size = new System.Drawing.Size(401, 469);
            this.J_K.TabIndex = 6;
            this.J_K.Text = "J-K";
            // 
            // pbJK
            // 
            this.pbJK.Image = ((System.Drawing.Image)(resources.GetObject("pbJK.Image")));
            this.pbJK.Location = new System.Drawing.Point(-3, 54);
            this.pbJK.Name = "pbJK";
            this.pbJK.Size = new System.Drawing.Size(409, 386);
            this.pbJK.TabIndex = 2;
            this.pbJK.TabStop = false;
            // 
            // D_Ltch
            // 
            this.D_Ltch.BackColor = System.Drawing.Color.White;
            this.D_Ltch.Controls.Add(this.pbDLtch);
            this.D_Ltch.Location = new System.Drawing.Point(4, 22);
            this.D_Ltch.Name = "D_Ltch";
            this.D_Ltch.Padding = new System.Windows.Forms.Padding(3);
            this.D_Ltch.Size = new System.Drawing.Size(401, 469);
            this.D_Ltch.TabIndex = 7;
            this.D_Ltch.Text = "D Ltch";
            // 
            // pbDLtch
            // 
            this.pbDLtch.Image = ((System.Drawing.Image)(resources.GetObject("pbDLtch.Image")));
            this.pbDLtch.Location = new System.Drawing.Point(-3, 52);
            this.pbDLtch.Name = "pbDLtch";
            this.pbDLtch.Size = new System.Drawing.Size(409, 386);
            this.pbDLtch.TabIndex = 3;
            this.pbDLtch.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(137, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(290, 471);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pbBubble11
            // 
            this.pbBubble11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble11.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble11.Image")));
            this.pbBubble11.Location = new System.Drawing.Point(257, 87);
            this.pbBubble11.Name = "pbBubble11";
            this.pbBubble11.Size = new System.Drawing.Size(19, 19);
            this.pbBubble11.TabIndex = 3;
            this.pbBubble11.TabStop = false;
            this.pbBubble11.Visible = false;
            // 
            // pbBubble12
            // 
            this.pbBubble12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble12.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble12.Image")));
            this.pbBubble12.Location = new System.Drawing.Point(264, 113);
            this.pbBubble12.Name = "pbBubble12";
            this.pbBubble12.Size = new System.Drawing.Size(19, 19);
            this.pbBubble12.TabIndex = 4;
            this.pbBubble12.TabStop = false;
            this.pbBubble12.Visible = false;
            // 
            // pbLine11
            // 
            this.pbLine11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine11.Image = ((System.Drawing.Image)(resources.GetObject("pbLine11.Image")));
            this.pbLine11.Location = new System.Drawing.Point(252, 89);
            this.pbLine11.Name = "pbLine11";
            this.pbLine11.Size = new System.Drawing.Size(19, 19);
            this.pbLine11.TabIndex = 5;
            this.pbLine11.TabStop = false;
            this.pbLine11.Visible = false;
            // 
            // pbLine12
            // 
            this.pbLine12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine12.Image = ((System.Drawing.Image)(resources.GetObject("pbLine12.Image")));
            this.pbLine12.Location = new System.Drawing.Point(259, 114);
            this.pbLine12.Name = "pbLine12";
            this.pbLine12.Size = new System.Drawing.Size(20, 19);
            this.pbLine12.TabIndex = 6;
            this.pbLine12.TabStop = false;
            this.pbLine12.Visible = false;
            // 
            // pbBubble13
            // 
            this.pbBubble13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble13.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble13.Image")));
            this.pbBubble13.Location = new System.Drawing.Point(264, 137);
            this.pbBubble13.Name = "pbBubble13";
            this.pbBubble13.Size = new System.Drawing.Size(19, 19);
            this.pbBubble13.TabIndex = 23;
            this.pbBubble13.TabStop = false;
            this.pbBubble13.Visible = false;
            // 
            // pbBubble14
            // 
            this.pbBubble14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble14.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble14.Image")));
            this.pbBubble14.Location = new System.Drawing.Point(257, 160);
            this.pbBubble14.Name = "pbBubble14";
            this.pbBubble14.Size = new System.Drawing.Size(19, 19);
            this.pbBubble14.TabIndex = 24;
            this.pbBubble14.TabStop = false;
            this.pbBubble14.Visible = false;
            // 
            // pbBubble24
            // 
            this.pbBubble24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble24.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble24.Image")));
            this.pbBubble24.Location = new System.Drawing.Point(257, 271);
            this.pbBubble24.Name = "pbBubble24";
            this.pbBubble24.Size = new System.Drawing.Size(19, 19);
            this.pbBubble24.TabIndex = 28;
            this.pbBubble24.TabStop = false;
            this.pbBubble24.Visible = false;
            // 
            // pbBubble23
            // 
            this.pbBubble23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble23.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble23.Image")));
            this.pbBubble23.Location = new System.Drawing.Point(264, 248);
            this.pbBubble23.Name = "pbBubble23";
            this.pbBubble23.Size = new System.Drawing.Size(19, 19);
            this.pbBubble23.TabIndex = 27;
            this.pbBubble23.TabStop = false;
            this.pbBubble23.Visible = false;
            // 
            // pbBubble22
            // 
            this.pbBubble22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble22.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble22.Image")));
            this.pbBubble22.Location = new System.Drawing.Point(264, 225);
            this.pbBubble22.Name = "pbBubble22";
            this.pbBubble22.Size = new System.Drawing.Size(19, 19);
            this.pbBubble22.TabIndex = 26;
            this.pbBubble22.TabStop = false;
            this.pbBubble22.Visible = false;
            // 
            // pbBubble21
            // 
            this.pbBubble21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble21.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble21.Image")));
            this.pbBubble21.Location = new System.Drawing.Point(257, 201);
            this.pbBubble21.Name = "pbBubble21";
            this.pbBubble21.Size = new System.Drawing.Size(19, 19);
            this.pbBubble21.TabIndex = 25;
            this.pbBubble21.TabStop = false;
            this.pbBubble21.Visible = false;
            // 
            // pbBubble34
            // 
            this.pbBubble34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble34.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble34.Image")));
            this.pbBubble34.Location = new System.Drawing.Point(257, 382);
            this.pbBubble34.Name = "pbBubble34";
            this.pbBubble34.Size = new System.Drawing.Size(19, 19);
            this.pbBubble34.TabIndex = 32;
            this.pbBubble34.TabStop = false;
            this.pbBubble34.Visible = false;
            // 
            // pbBubble33
            // 
            this.pbBubble33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble33.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble33.Image")));
            this.pbBubble33.Location = new System.Drawing.Point(264, 359);
            this.pbBubble33.Name = "pbBubble33";
            this.pbBubble33.Size = new System.Drawing.Size(19, 19);
            this.pbBubble33.TabIndex = 31;
            this.pbBubble33.TabStop = false;
            this.pbBubble33.Visible = false;
            // 
            // pbBubble32
            // 
            this.pbBubble32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble32.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble32.Image")));
            this.pbBubble32.Location = new System.Drawing.Point(264, 336);
            this.pbBubble32.Name = "pbBubble32";
            this.pbBubble32.Size = new System.Drawing.Size(19, 19);
            this.pbBubble32.TabIndex = 30;
            this.pbBubble32.TabStop = false;
            this.pbBubble32.Visible = false;
            // 
            // pbBubble31
            // 
            this.pbBubble31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble31.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble31.Image")));
            this.pbBubble31.Location = new System.Drawing.Point(257, 312);
            this.pbBubble31.Name = "pbBubble31";
            this.pbBubble31.Size = new System.Drawing.Size(19, 19);
            this.pbBubble31.TabIndex = 29;
            this.pbBubble31.TabStop = false;
            this.pbBubble31.Visible = false;
            // 
            // pbBubble44
            // 
            this.pbBubble44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble44.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble44.Image")));
            this.pbBubble44.Location = new System.Drawing.Point(257, 493);
            this.pbBubble44.Name = "pbBubble44";
            this.pbBubble44.Size = new System.Drawing.Size(19, 19);
            this.pbBubble44.TabIndex = 36;
            this.pbBubble44.TabStop = false;
            this.pbBubble44.Visible = false;
            // 
            // pbBubble43
            // 
            this.pbBubble43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble43.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble43.Image")));
            this.pbBubble43.Location = new System.Drawing.Point(264, 470);
            this.pbBubble43.Name = "pbBubble43";
            this.pbBubble43.Size = new System.Drawing.Size(19, 19);
            this.pbBubble43.TabIndex = 35;
            this.pbBubble43.TabStop = false;
            this.pbBubble43.Visible = false;
            // 
            // pbBubble42
            // 
            this.pbBubble42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble42.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble42.Image")));
            this.pbBubble42.Location = new System.Drawing.Point(264, 447);
            this.pbBubble42.Name = "pbBubble42";
            this.pbBubble42.Size = new System.Drawing.Size(19, 19);
            this.pbBubble42.TabIndex = 34;
            this.pbBubble42.TabStop = false;
            this.pbBubble42.Visible = false;
            // 
            // pbBubble41
            // 
            this.pbBubble41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble41.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble41.Image")));
            this.pbBubble41.Location = new System.Drawing.Point(257, 423);
            this.pbBubble41.Name = "pbBubble41";
            this.pbBubble41.Size = new System.Drawing.Size(19, 19);
            this.pbBubble41.TabIndex = 33;
            this.pbBubble41.TabStop = false;
            this.pbBubble41.Visible = false;
            // 
            // pbBubble4
            // 
            this.pbBubble4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble4.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble4.Image")));
            this.pbBubble4.Location = new System.Drawing.Point(384, 458);
            this.pbBubble4.Name = "pbBubble4";
            this.pbBubble4.Size = new System.Drawing.Size(19, 20);
            this.pbBubble4.TabIndex = 40;
            this.pbBubble4.TabStop = false;
            this.pbBubble4.Visible = false;
            // 
            // pbBubble3
            // 
            this.pbBubble3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble3.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble3.Image")));
            this.pbBubble3.Location = new System.Drawing.Point(384, 348);
            this.pbBubble3.Name = "pbBubble3";
            this.pbBubble3.Size = new System.Drawing.Size(19, 20);
            this.pbBubble3.TabIndex = 39;
            this.pbBubble3.TabStop = false;
            this.pbBubble3.Visible = false;
            // 
            // pbBubble2
            // 
            this.pbBubble2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble2.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble2.Image")));
            this.pbBubble2.Location = new System.Drawing.Point(384, 237);
            this.pbBubble2.Name = "pbBubble2";
            this.pbBubble2.Size = new System.Drawing.Size(19, 20);
            this.pbBubble2.TabIndex = 38;
            this.pbBubble2.TabStop = false;
            this.pbBubble2.Visible = false;
            // 
            // pbBubble1
            // 
            this.pbBubble1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble1.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble1.Image")));
            this.pbBubble1.Location = new System.Drawing.Point(384, 125);
            this.pbBubble1.Name = "pbBubble1";
            this.pbBubble1.Size = new System.Drawing.Size(19, 20);
            this.pbBubble1.TabIndex = 37;
            this.pbBubble1.TabStop = false;
            this.pbBubble1.Visible = false;
            // 
            // pbLine13
            // 
            this.pbLine13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine13.Image = ((System.Drawing.Image)(resources.GetObject("pbLine13.Image")));
            this.pbLine13.Location = new System.Drawing.Point(258, 138);
            this.pbLine13.Name = "pbLine13";
            this.pbLine13.Size = new System.Drawing.Size(20, 19);
            this.pbLine13.TabIndex = 41;
            this.pbLine13.TabStop = false;
            this.pbLine13.Visible = false;
            // 
            // pbLine14
            // 
            this.pbLine14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine14.Image = ((System.Drawing.Image)(resources.GetObject("pbLine14.Image")));
            this.pbLine14.Location = new System.Drawing.Point(250, 161);
            this.pbLine14.Name = "pbLine14";
            this.pbLine14.Size = new System.Drawing.Size(20, 18);
            this.pbLine14.TabIndex = 42;
            this.pbLine14.TabStop = false;
            this.pbLine14.Visible = false;
            // 
            // pbLine24
            // 
            this.pbLine24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine24.Image = ((System.Drawing.Image)(resources.GetObject("pbLine24.Image")));
            this.pbLine24.Location = new System.Drawing.Point(250, 272);
            this.pbLine24.Name = "pbLine24";
            this.pbLine24.Size = new System.Drawing.Size(19, 19);
            this.pbLine24.TabIndex = 46;
            this.pbLine24.TabStop = false;
            this.pbLine24.Visible = false;
            // 
            // pbLine23
            // 
            this.pbLine23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine23.Image = ((System.Drawing.Image)(resources.GetObject("pbLine23.Image")));
            this.pbLine23.Location = new System.Drawing.Point(258, 249);
            this.pbLine23.Name = "pbLine23";
            this.pbLine23.Size = new System.Drawing.Size(19, 19);
            this.pbLine23.TabIndex = 45;
            this.pbLine23.TabStop = false;
            this.pbLine23.Visible = false;
            // 
            // pbLine22
            // 
            this.pbLine22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine22.Image = ((System.Drawing.Image)(resources.GetObject("pbLine22.Image")));
            this.pbLine22.Location = new System.Drawing.Point(259, 225);
            this.pbLine22.Name = "pbLine22";
            this.pbLine22.Size = new System.Drawing.Size(19, 19);
            this.pbLine22.TabIndex = 44;
            this.pbLine22.TabStop = false;
            this.pbLine22.Visible = false;
            // 
            // pbLine21
            // 
            this.pbLine21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine21.Image = ((System.Drawing.Image)(resources.GetObject("pbLine21.Image")));
            this.pbLine21.Location = new System.Drawing.Point(251, 202);
            this.pbLine21.Name = "pbLine21";
            this.pbLine21.Size = new System.Drawing.Size(19, 19);
            this.pbLine21.TabIndex = 43;
            this.pbLine21.TabStop = false;
            this.pbLine21.Visible = false;
            // 
            // pbLine34
            // 
            this.pbLine34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine34.Image = ((System.Drawing.Image)(resources.GetObject("pbLine34.Image")));
            this.pbLine34.Location = new System.Drawing.Point(252, 383);
            this.pbLine34.Name = "pbLine34";
            this.pbLine34.Size = new System.Drawing.Size(19, 19);
            this.pbLine34.TabIndex = 50;
            this.pbLine34.TabStop = false;
            this.pbLine34.Visible = false;
            // 
            // pbLine33
            // 
            this.pbLine33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine33.Image = ((System.Drawing.Image)(resources.GetObject("pbLine33.Image")));
            this.pbLine33.Location = new System.Drawing.Point(258, 360);
            this.pbLine33.Name = "pbLine33";
            this.pbLine33.Size = new System.Drawing.Size(19, 19);
            this.pbLine33.TabIndex = 49;
            this.pbLine33.TabStop = false;
            this.pbLine33.Visible = false;
            // 
            // pbLine32
            // 
            this.pbLine32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine32.Image = ((System.Drawing.Image)(resources.GetObject("pbLine32.Image")));
            this.pbLine32.Location = new System.Drawing.Point(257, 336);
            this.pbLine32.Name = "pbLine32";
            this.pbLine32.Size = new System.Drawing.Size(19, 19);
            this.pbLine32.TabIndex = 48;
            this.pbLine32.TabStop = false;
            this.pbLine32.Visible = false;
            // 
            // pbLine31
            // 
            this.pbLine31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine31.Image = ((System.Drawing.Image)(resources.GetObject("pbLine31.Image")));
            this.pbLine31.Location = new System.Drawing.Point(252, 313);
            this.pbLine31.Name = "pbLine31";
            this.pbLine31.Size = new System.Drawing.Size(19, 19);
            this.pbLine31.TabIndex = 47;
            this.pbLine31.TabStop = false;
            this.pbLine31.Visible = false;
            // 
            // pbLine44
            // 
            this.pbLine44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine44.Image = ((System.Drawing.Image)(resources.GetObject("pbLine44.Image")));
            this.pbLine44.Location = new System.Drawing.Point(252, 494);
            this.pbLine44.Name = "pbLine44";
            this.pbLine44.Size = new System.Drawing.Size(19, 19);
            this.pbLine44.TabIndex = 46;
            this.pbLine44.TabStop = false;
            this.pbLine44.Visible = false;
            // 
            // pbLine43
            // 
            this.pbLine43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine43.Image = ((System.Drawing.Image)(resources.GetObject("pbLine43.Image")));
            this.pbLine43.Location = new System.Drawing.Point(258, 470);
            this.pbLine43.Name = "pbLine43";
            this.pbLine43.Size = new System.Drawing.Size(19, 19);
            this.pbLine43.TabIndex = 45;
            this.pbLine43.TabStop = false;
            this.pbLine43.Visible = false;
            // 
            // pbLine42
            // 
            this.pbLine42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine42.Image = ((System.Drawing.Image)(resources.GetObject("pbLine42.Image")));
            this.pbLine42.Location = new System.Drawing.Point(258, 447);
            this.pbLine42.Name = "pbLine42";
            this.pbLine42.Size = new System.Drawing.Size(19, 19);
            this.pbLine42.TabIndex = 44;
            this.pbLine42.TabStop = false;
            this.pbLine42.Visible = false;
            // 
            // pbLine41
            // 
            this.pbLine41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine41.Image = ((System.Drawing.Image)(resources.GetObject("pbLine41.Image")));
            this.pbLine41.Location = new System.Drawing.Point(250, 424);
            this.pbLine41.Name = "pbLine41";
            this.pbLine41.Size = new System.Drawing.Size(19, 19);
            this.pbLine41.TabIndex = 43;
            this.pbLine41.TabStop = false;
            this.pbLine41.Visible = false;
            // 
            // pbLine4
            // 
            this.pbLine4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine4.Image = ((System.Drawing.Image)(resources.GetObject("pbLine4.Image")));
            this.pbLine4.Location = new System.Drawing.Point(384, 459);
            this.pbLine4.Name = "pbLine4";
            this.pbLine4.Size = new System.Drawing.Size(19, 19);
            this.pbLine4.TabIndex = 46;
            this.pbLine4.TabStop = false;
            // 
            // pbLine3
            // 
            this.pbLine3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine3.Image = ((System.Drawing.Image)(resources.GetObject("pbLine3.Image")));
            this.pbLine3.Location = new System.Drawing.Point(384, 348);
            this.pbLine3.Name = "pbLine3";
            this.pbLine3.Size = new System.Drawing.Size(19, 19);
            this.pbLine3.TabIndex = 45;
            this.pbLine3.TabStop = false;
            // 
            // pbLine2
            // 
            this.pbLine2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine2.Image = ((System.Drawing.Image)(resources.GetObject("pbLine2.Image")));
            this.pbLine2.Location = new System.Drawing.Point(384, 237);
            this.pbLine2.Name = "pbLine2";
            this.pbLine2.Size = new System.Drawing.Size(19, 19);
            this.pbLine2.TabIndex = 44;
            this.pbLine2.TabStop = false;
            // 
            // pbLine1
            // 
            this.pbLine1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine1.Image = ((System.Drawing.Image)(resources.GetObject("pbLine1.Image")));
            this.pbLine1.Location = new System.Drawing.Point(384, 126);
            this.pbLine1.Name = "pbLine1";
            this.pbLine1.Size = new System.Drawing.Size(19, 19);
            this.pbLine1.TabIndex = 43;
            this.pbLine1.TabStop = false;
            // 
            // pbLine0
            // 
            this.pbLine0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLine0.Image = ((System.Drawing.Image)(resources.GetObject("pbLine0.Image")));
            this.pbLine0.Location = new System.Drawing.Point(925, 295);
            this.pbLine0.Name = "pbLine0";
            this.pbLine0.Size = new System.Drawing.Size(19, 19);
            this.pbLine0.TabIndex = 51;
            this.pbLine0.TabStop = false;
            // 
            // pbBubble0
            // 
            this.pbBubble0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBubble0.Image = ((System.Drawing.Image)(resources.GetObject("pbBubble0.Image")));
            this.pbBubble0.Location = new System.Drawing.Point(926, 295);
            this.pbBubble0.Name = "pbBubble0";
            this.pbBubble0.Size = new System.Drawing.Size(19, 20);
            this.pbBubble0.TabIndex = 52;
            this.pbBubble0.TabStop = false;
            this.pbBubble0.Visible = false;
            // 
            // pbH34
            // 
            this.pbH34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH34.Image = ((System.Drawing.Image)(resources.GetObject("pbH34.Image")));
            this.pbH34.Location = new System.Drawing.Point(248, 383);
            this.pbH34.Name = "pbH34";
            this.pbH34.Size = new System.Drawing.Size(29, 17);
            this.pbH34.TabIndex = 53;
            this.pbH34.TabStop = false;
            // 
            // pbH33
            // 
            this.pbH33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH33.Image = ((System.Drawing.Image)(resources.GetObject("pbH33.Image")));
            this.pbH33.Location = new System.Drawing.Point(248, 361);
            this.pbH33.Name = "pbH33";
            this.pbH33.Size = new System.Drawing.Size(36, 17);
            this.pbH33.TabIndex = 54;
            this.pbH33.TabStop = false;
            // 
            // pbH32
            // 
            this.pbH32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH32.Image = ((System.Drawing.Image)(resources.GetObject("pbH32.Image")));
            this.pbH32.Location = new System.Drawing.Point(248, 335);
            this.pbH32.Name = "pbH32";
            this.pbH32.Size = new System.Drawing.Size(36, 18);
            this.pbH32.TabIndex = 54;
            this.pbH32.TabStop = false;
            // 
            // pbH31
            // 
            this.pbH31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH31.Image = ((System.Drawing.Image)(resources.GetObject("pbH31.Image")));
            this.pbH31.Location = new System.Drawing.Point(248, 313);
            this.pbH31.Name = "pbH31";
            this.pbH31.Size = new System.Drawing.Size(31, 16);
            this.pbH31.TabIndex = 54;
            this.pbH31.TabStop = false;
            // 
            // pbH11
            // 
            this.pbH11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH11.Image = ((System.Drawing.Image)(resources.GetObject("pbH11.Image")));
            this.pbH11.Location = new System.Drawing.Point(248, 89);
            this.pbH11.Name = "pbH11";
            this.pbH11.Size = new System.Drawing.Size(30, 16);
            this.pbH11.TabIndex = 56;
            this.pbH11.TabStop = false;
            // 
            // pbH12
            // 
            this.pbH12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH12.Image = ((System.Drawing.Image)(resources.GetObject("pbH12.Image")));
            this.pbH12.Location = new System.Drawing.Point(248, 113);
            this.pbH12.Name = "pbH12";
            this.pbH12.Size = new System.Drawing.Size(38, 19);
            this.pbH12.TabIndex = 58;
            this.pbH12.TabStop = false;
            // 
            // pbH13
            // 
            this.pbH13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH13.Image = ((System.Drawing.Image)(resources.GetObject("pbH13.Image")));
            this.pbH13.Location = new System.Drawing.Point(248, 139);
            this.pbH13.Name = "pbH13";
            this.pbH13.Size = new System.Drawing.Size(36, 17);
            this.pbH13.TabIndex = 57;
            this.pbH13.TabStop = false;
            // 
            // pbH14
            // 
            this.pbH14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH14.Image = ((System.Drawing.Image)(resources.GetObject("pbH14.Image")));
            this.pbH14.Location = new System.Drawing.Point(248, 161);
            this.pbH14.Name = "pbH14";
            this.pbH14.Size = new System.Drawing.Size(27, 17);
            this.pbH14.TabIndex = 55;
            this.pbH14.TabStop = false;
            // 
            // pbH21
            // 
            this.pbH21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH21.Image = ((System.Drawing.Image)(resources.GetObject("pbH21.Image")));
            this.pbH21.Location = new System.Drawing.Point(248, 202);
            this.pbH21.Name = "pbH21";
            this.pbH21.Size = new System.Drawing.Size(32, 16);
            this.pbH21.TabIndex = 56;
            this.pbH21.TabStop = false;
            // 
            // pbH22
            // 
            this.pbH22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH22.Image = ((System.Drawing.Image)(resources.GetObject("pbH22.Image")));
            this.pbH22.Location = new System.Drawing.Point(248, 224);
            this.pbH22.Name = "pbH22";
            this.pbH22.Size = new System.Drawing.Size(36, 18);
            this.pbH22.TabIndex = 58;
            this.pbH22.TabStop = false;
            // 
            // pbH23
            // 
            this.pbH23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH23.Image = ((System.Drawing.Image)(resources.GetObject("pbH23.Image")));
            this.pbH23.Location = new System.Drawing.Point(248, 250);
            this.pbH23.Name = "pbH23";
            this.pbH23.Size = new System.Drawing.Size(36, 17);
            this.pbH23.TabIndex = 57;
            this.pbH23.TabStop = false;
            // 
            // pbH24
            // 
            this.pbH24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH24.Image = ((System.Drawing.Image)(resources.GetObject("pbH24.Image")));
            this.pbH24.Location = new System.Drawing.Point(248, 272);
            this.pbH24.Name = "pbH24";
            this.pbH24.Size = new System.Drawing.Size(29, 17);
            this.pbH24.TabIndex = 55;
            this.pbH24.TabStop = false;
            // 
            // pbH41
            // 
            this.pbH41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH41.Image = ((System.Drawing.Image)(resources.GetObject("pbH41.Image")));
            this.pbH41.Location = new System.Drawing.Point(248, 424);
            this.pbH41.Name = "pbH41";
            this.pbH41.Size = new System.Drawing.Size(32, 16);
            this.pbH41.TabIndex = 56;
            this.pbH41.TabStop = false;
            // 
            // pbH42
            // 
            this.pbH42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH42.Image = ((System.Drawing.Image)(resources.GetObject("pbH42.Image")));
            this.pbH42.Location = new System.Drawing.Point(248, 446);
            this.pbH42.Name = "pbH42";
            this.pbH42.Size = new System.Drawing.Size(36, 18);
            this.pbH42.TabIndex = 58;
            this.pbH42.TabStop = false;
            // 
            // pbH43
            // 
            this.pbH43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH43.Image = ((System.Drawing.Image)(resources.GetObject("pbH43.Image")));
            this.pbH43.Location = new System.Drawing.Point(248, 471);
            this.pbH43.Name = "pbH43";
            this.pbH43.Size = new System.Drawing.Size(36, 17);
            this.pbH43.TabIndex = 57;
            this.pbH43.TabStop = false;
            // 
            // pbH44
            // 
            this.pbH44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbH44.Image = ((System.Drawing.Image)(resources.GetObject("pbH44.Image")));
            this.pbH44.Location = new System.Drawing.Point(248, 494);
            this.pbH44.Name = "pbH44";
            this.pbH44.Size = new System.Drawing.Size(29, 17);
            this.pbH44.TabIndex = 55;
            this.pbH44.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Location = new System.Drawing.Point(828, 62);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(163, 472);
            this.pictureBox2.TabIndex = 59;
            this.pictureBox2.TabStop = false;
            // 
            // pbBuffer
            // 
            this.pbBuffer.Image = ((System.Drawing.Image)(resources.GetObject("pbBuffer.Image")));
            this.pbBuffer.Location = new System.Drawing.Point(827, 264);
            this.pbBuffer.Name = "pbBuffer";
            this.pbBuffer.Size = new System.Drawing.Size(134, 81);
            this.pbBuffer.TabIndex = 60;
            this.pbBuffer.TabStop = false;
            // 
            // cbMux2
            // 
            this.cbMux2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMux2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMux2.FormattingEnabled = true;
            this.cbMux2.Items.AddRange(new object[] {
            "MUX2 Item1",
            "MUX2 Item2",
            "MUX2 Item3",
            "MUX2 Item4"});
            this.cbMux2.Location = new System.Drawing.Point(11, 184);
            this.cbMux2.Name = "cbMux2";
            this.cbMux2.Size = new System.Drawing.Size(155, 21);
            this.cbMux2.TabIndex = 61;
            // 
            // cbMux3
            // 
            this.cbMux3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMux3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMux3.FormattingEnabled = true;
            this.cbMux3.Items.AddRange(new object[] {
            "MUX3 Item1",
            "MUX3 Item2",
            "MUX3 Item3",
            "MUX3 Item4"});
            this.cbMux3.Location = new System.Drawing.Point(11, 294);
            this.cbMux3.Name = "cbMux3";
            this.cbMux3.Size = new System.Drawing.Size(155, 21);
            this.cbMux3.TabIndex = 62;
            // 
            // cbMux4
            // 
            this.cbMux4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMux4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMux4.FormattingEnabled = true;
            this.cbMux4.Items.AddRange(new object[] {
            "MUX4 Item1",
            "MUX4 Item2",
            "MUX4 Item3",
            "MUX4 Item4"});
            this.cbMux4.Location = new System.Drawing.Point(11, 406);
            this.cbMux4.Name = "cbMux4";
            this.cbMux4.Size = new System.Drawing.Size(155, 21);
            this.cbMux4.TabIndex = 63;
            // 
            // tbGate1
            // 
            this.tbGate1.Location = new System.Drawing.Point(895, 65);
            this.tbGate1.Name = "tbGate1";
            this.tbGate1.Size = new System.Drawing.Size(98, 20);
            this.tbGate1.TabIndex = 64;
            // 
            // btnShowRegisters
            // 
            this.btnShowRegisters.Location = new System.Drawing.Point(895, 28);
            this.btnShowRegisters.Name = "btnShowRegisters";
            this.btnShowRegisters.Size = new System.Drawing.Size(96, 31);
            this.btnShowRegisters.TabIndex = 65;
            this.btnShowRegisters.Text = "Copy and Show";
            this.btnShowRegisters.UseVisualStyleBackColor = true;
            this.btnShowRegisters.Click += new System.EventHandler(this.btnShowRegisters_Click);
            // 
            // tbGate2
            // 
            this.tbGate2.Location = new System.Drawing.Point(895, 91);
            this.tbGate2.Name = "tbGate2";
            this.tbGate2.Size = new System.Drawing.Size(98, 20);
            this.tbGate2.TabIndex = 66;
            // 
            // tbGate3
            // 
            this.tbGate3.Location = new System.Drawing.Point(895, 117);
            this.tbGate3.Name = "tbGate3";
            this.tbGate3.Size = new System.Drawing.Size(98, 20);
            this.tbGate3.TabIndex = 67;
            // 
            // tbGate4
            // 
            this.tbGate4.Location = new System.Drawing.Point(895, 143);
            this.tbGate4.Name = "tbGate4";
            this.tbGate4.Size = new System.Drawing.Size(98, 20);
            this.tbGate4.TabIndex = 68;
            // 
            // tbSelect0
            // 
            this.tbSelect0.Location = new System.Drawing.Point(895, 169);
            this.tbSelect0.Name = "tbSelect0";
            this.tbSelect0.Size = new System.Drawing.Size(98, 20);
            this.tbSelect0.TabIndex = 69;
            // 
            // tbSelect1
            // 
            this.tbSelect1.Location = new System.Drawing.Point(895, 195);
            this.tbSelect1.Name = "tbSelect1";
            this.tbSelect1.Size = new System.Drawing.Size(98, 20);
            this.tbSelect1.TabIndex = 70;
            // 
            // tbControl
            // 
            this.tbControl.Location = new System.Drawing.Point(897, 247);
            this.tbControl.Name = "tbControl";
            this.tbControl.Size = new System.Drawing.Size(96, 20);
            this.tbControl.TabIndex = 71;
            // 
            // tbPolarity
            // 
            this.tbPolarity.Location = new System.Drawing.Point(895, 221);
            this.tbPolarity.Name = "tbPolarity";
            this.tbPolarity.Size = new System.Drawing.Size(98, 20);
            this.tbPolarity.TabIndex = 72;
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(896, 542);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(96, 31);
            this.btnRestore.TabIndex = 73;
            this.btnRestore.Text = "Paste";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(895, 579);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(96, 31);
            this.btnClear.TabIndex = 74;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbDevices
            // 
            this.cbDevices.FormattingEnabled = true;
            this.cbDevices.Location = new System.Drawing.Point(55, 38);
            this.cbDevices.Name = "cbDevices";
            this.cbDevices.Size = new System.Drawing.Size(140, 21);
            this.cbDevices.TabIndex = 75;
            this.cbDevices.SelectedIndexChanged += new System.EventHandler(this.cbDevices_SelectedIndexChanged);
            // 
            // cbCLCx
            // 
            this.cbCLCx.FormattingEnabled = true;
            this.cbCLCx.Location = new System.Drawing.Point(264, 38);
            this.cbCLCx.Name = "cbCLCx";
            this.cbCLCx.Size = new System.Drawing.Size(74, 21);
            this.cbCLCx.TabIndex = 76;
            this.cbCLCx.SelectedIndexChanged += new System.EventHandler(this.cbCLCx_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Device";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "CLC";
            // 
            // chkRisingIntr
            // 
            this.chkRisingIntr.AutoSize = true;
            this.chkRisingIntr.BackColor = System.Drawing.Color.White;
            this.chkRisingIntr.Location = new System.Drawing.Point(864, 365);
            this.chkRisingIntr.Name = "chkRisingIntr";
            this.chkRisingIntr.Size = new System.Drawing.Size(97, 17);
            this.chkRisingIntr.TabIndex = 79;
            this.chkRisingIntr.Text = "Rising Interrupt";
            this.chkRisingIntr.UseVisualStyleBackColor = false;
            // 
            // chkFallingIntr
            // 
            this.chkFallingIntr.AutoSize = true;
            this.chkFallingIntr.BackColor = System.Drawing.Color.White;
            this.chkFallingIntr.Location = new System.Drawing.Point(864, 388);
            this.chkFallingIntr.Name = "chkFallingIntr";
            this.chkFallingIntr.Size = new System.Drawing.Size(98, 17);
            this.chkFallingIntr.TabIndex = 80;
            this.chkFallingIntr.Text = "Falling Interrupt";
            this.chkFallingIntr.UseVisualStyleBackColor = false;
            // 
            // chkOE
            // 
            this.chkOE.AutoSize = true;
            this.chkOE.BackColor = System.Drawing.Color.White;
            this.chkOE.Location = new System.Drawing.Point(864, 410);
            this.chkOE.Name = "chkOE";
            this.chkOE.Size = new System.Drawing.Size(94, 17);
            this.chkOE.TabIndex = 81;
            this.chkOE.Text = "Output Enable";
            this.chkOE.UseVisualStyleBackColor = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveINCAssyToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1007, 24);
            this.menuStrip1.TabIndex = 82;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // saveINCAssyToolStripMenuItem
            // 
            this.saveINCAssyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveINCAssyToolStripMenuItem1,
            this.saveINCCToolStripMenuItem,
            this.saveScriptToolStripMenuItem,
            this.loadCodeToolStripMenuItem});
            this.saveINCAssyToolStripMenuItem.Name = "saveINCAssyToolStripMenuItem";
            this.saveINCAssyToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.saveINCAssyToolStripMenuItem.Text = "File";
            // 
            // saveINCAssyToolStripMenuItem1
            // 
            this.saveINCAssyToolStripMenuItem1.Name = "saveINCAssyToolStripMenuItem1";
            this.saveINCAssyToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.saveINCAssyToolStripMenuItem1.Text = "Save ASSY code";
            this.saveINCAssyToolStripMenuItem1.Click += new System.EventHandler(this.saveAssyCodeToolStripMenuItem1_Click);
            // 
            // saveINCCToolStripMenuItem
            // 
            this.saveINCCToolStripMenuItem.Name = "saveINCCToolStripMenuItem";
            this.saveINCCToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.saveINCCToolStripMenuItem.Text = "Save C code";
            this.saveINCCToolStripMenuItem.Click += new System.EventHandler(this.saveCCodeToolStripMenuItem_Click);
            // 
            // saveScriptToolStripMenuItem
            // 
            this.saveScriptToolStripMenuItem.Name = "saveScriptToolStripMenuItem";
            this.saveScriptToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.saveScriptToolStripMenuItem.Text = "Save script";
            this.saveScriptToolStripMenuItem.Visible = false;
            this.saveScriptToolStripMenuItem.Click += new System.EventHandler(this.saveScriptToolStripMenuItem_Click);
            // 
            // loadCodeToolStripMenuItem
            // 
            this.loadCodeToolStripMenuItem.Name = "loadCodeToolStripMenuItem";
            this.loadCodeToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.loadCodeToolStripMenuItem.Text = "Load code";
            this.loadCodeToolStripMenuItem.Click += new System.EventHandler(this.loadCodeToolStripMenuItem_Click);
            // 
            // chkCLCEnable
            // 
            this.chkCLCEnable.AutoSize = true;
            this.chkCLCEnable.BackColor = System.Drawing.Color.White;
            this.chkCLCEnable.Location = new System.Drawing.Point(864, 433);
            this.chkCLCEnable.Name = "chkCLCEnable";
            this.chkCLCEnable.Size = new System.Drawing.Size(82, 17);
            this.chkCLCEnable.TabIndex = 83;
            this.chkCLCEnable.Text = "CLC Enable";
            this.chkCLCEnable.UseVisualStyleBackColor = false;
            // 
            // txtComments
            // 
            this.txtComments.AllowDrop = true;
            this.txtComments.Location = new System.Drawing.Point(6, 16);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(495, 56);
            this.txtComments.TabIndex = 84;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(231)))), ((int)(((byte)(216)))));
            this.groupBox1.Controls.Add(this.txtComments);
            this.groupBox1.Location = new System.Drawing.Point(291, 538);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 78);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Comments";
            // 
            // grpPICLink
            // 
            this.grpPICLink.Controls.Add(this.btnWritePIC);
            this.grpPICLink.Controls.Add(this.btnReadPIC);
            this.grpPICLink.Controls.Add(this.btnOpenLink);
            this.grpPICLink.Location = new System.Drawing.Point(8, 490);
            this.grpPICLink.Name = "grpPICLink";
            this.grpPICLink.Size = new System.Drawing.Size(123, 125);
            this.grpPICLink.TabIndex = 86;
            this.grpPICLink.TabStop = false;
            this.grpPICLink.Text = "PIC Link";
            // 
            // btnWritePIC
            // 
            this.btnWritePIC.Enabled = false;
            this.btnWritePIC.Location = new System.Drawing.Point(18, 89);
            this.btnWritePIC.Name = "btnWritePIC";
            this.btnWritePIC.Size = new System.Drawing.Size(75, 23);
            this.btnWritePIC.TabIndex = 2;
            this.btnWritePIC.Text = "Write PIC";
            this.btnWritePIC.UseVisualStyleBackColor = true;
            this.btnWritePIC.Click += new System.EventHandler(this.btnWritePIC_Click);
            // 
            // btnReadPIC
            // 
            this.btnReadPIC.Enabled = false;
            this.btnReadPIC.Location = new System.Drawing.Point(18, 56);
            this.btnReadPIC.Name = "btnReadPIC";
            this.btnReadPIC.Size = new System.Drawing.Size(75, 23);
            this.btnReadPIC.TabIndex = 1;
            this.btnReadPIC.Text = "Read PIC";
            this.btnReadPIC.UseVisualStyleBackColor = true;
            this.btnReadPIC.Click += new System.EventHandler(this.btnReadPIC_Click);
            // 
            // btnOpenLink
            // 
            this.btnOpenLink.Location = new System.Drawing.Point(18, 23);
            this.btnOpenLink.Name = "btnOpenLink";
            this.btnOpenLink.Size = new System.Drawing.Size(75, 23);
            this.btnOpenLink.TabIndex = 0;
            this.btnOpenLink.Text = "OPEN";
            this.btnOpenLink.UseVisualStyleBackColor = true;
            this.btnOpenLink.Click += new System.EventHandler(this.btnOpenLink_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Location = new System.Drawing.Point(137, 526);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(854, 10);
            this.pictureBox3.TabIndex = 87;
            this.pictureBox3.TabStop = false;
            // 
            // CLCDesigner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(231)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(1007, 621);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.grpPICLink);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkCLCEnable);
            this.Controls.Add(this.chkOE);
            this.Controls.Add(this.chkFallingIntr);
            this.Controls.Add(this.chkRisingIntr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbCLCx);
            this.Controls.Add(this.cbDevices);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.tbPolarity);
            this.Controls.Add(this.tbControl);
            this.Controls.Add(this.tbSelect1);
            this.Controls.Add(this.tbSelect0);
            this.Controls.Add(this.tbGate4);
            this.Controls.Add(this.tbGate3);
            this.Controls.Add(this.tbGate2);
            this.Controls.Add(this.btnShowRegisters);
            this.Controls.Add(this.tbGate1);
            this.Controls.Add(this.cbMux4);
            this.Controls.Add(this.cbMux3);
            this.Controls.Add(this.cbMux2);
            this.Controls.Add(this.pbLine0);
            this.Controls.Add(this.pbBubble0);
            this.Controls.Add(this.pbBuffer);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pbH41);
            this.Controls.Add(this.pbH21);
            this.Controls.Add(this.pbH42);
            this.Controls.Add(this.pbH11);
            this.Controls.Add(this.pbH43);
            this.Controls.Add(this.pbH22);
            this.Controls.Add(this.pbH44);
            this.Controls.Add(this.pbH31);
            this.Controls.Add(this.pbH23);
            this.Controls.Add(this.pbH12);
            this.Controls.Add(this.pbH24);
            this.Controls.Add(this.pbH32);
            this.Controls.Add(this.pbH13);
            this.Controls.Add(this.pbH33);
            this.Controls.Add(this.pbH14);
            this.Controls.Add(this.pbH34);
            this.Controls.Add(this.pbLine4);
            this.Controls.Add(this.pbLine44);
            this.Controls.Add(this.pbLine3);
            this.Controls.Add(this.pbLine43);
            this.Controls.Add(this.pbLine2);
            this.Controls.Add(this.pbLine34);
            this.Controls.Add(this.pbLine1);
            this.Controls.Add(this.pbLine42);
            this.Controls.Add(this.pbLine33);
            this.Controls.Add(this.pbLine41);
            this.Controls.Add(this.pbLine32);
            this.Controls.Add(this.pbLine31);
            this.Controls.Add(this.pbLine24);
            this.Controls.Add(this.pbLine23);
            this.Controls.Add(this.pbLine22);
            this.Controls.Add(this.pbLine21);
            this.Controls.Add(this.pbLine14);
            this.Controls.Add(this.pbLine13);
            this.Controls.Add(this.pbBubble4);
            this.Controls.Add(this.pbBubble3);
            this.Controls.Add(this.pbBubble2);
            this.Controls.Add(this.pbBubble1);
            this.Controls.Add(this.pbBubble44);
            this.Controls.Add(this.pbBubble43);
            this.Controls.Add(this.pbBubble42);
            this.Controls.Add(this.pbBubble41);
            this.Controls.Add(this.pbBubble34);
            this.Controls.Add(this.pbBubble33);
            this.Controls.Add(this.pbBubble32);
            this.Controls.Add(this.pbBubble31);
            this.Controls.Add(this.pbBubble24);
            this.Controls.Add(this.pbBubble23);
            this.Controls.Add(this.pbBubble22);
            this.Controls.Add(this.pbBubble21);
            this.Controls.Add(this.pbBubble14);
            this.Controls.Add(this.pbBubble13);
            this.Controls.Add(this.pbLine12);
            this.Controls.Add(this.pbLine11);
            this.Controls.Add(this.pbBubble12);
            this.Controls.Add(this.pbBubble11);
            this.Controls.Add(this.cbMux1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabLogicSelect);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CLCDesigner";
            this.Text = "CLC Designer II";
            this.tabLogicSelect.ResumeLayout(false);
            this.AND_OR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAndOr)).EndInit();
            this.OR_XOR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOrXor)).EndInit();
            this.AND.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAnd)).EndInit();
            this.S_R.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSR)).EndInit();
            this.DFlop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDFlop)).EndInit();
            this.OR_D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOrD)).EndInit();
            this.J_K.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbJK)).EndInit();
            this.D_Ltch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDLtch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBubble0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbH44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBuffer)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpPICLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbMux1;
        private System.Windows.Forms.TabControl tabLogicSelect;
        private System.Windows.Forms.TabPage DFlop;
        private System.Windows.Forms.TabPage AND_OR;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbAndOr;
        private System.Windows.Forms.PictureBox pbBubble11;
        private System.Windows.Forms.PictureBox pbBubble12;
        private System.Windows.Forms.PictureBox pbLine11;
        private System.Windows.Forms.PictureBox pbLine12;
        private System.Windows.Forms.TabPage OR_XOR;
        private System.Windows.Forms.TabPage AND;
        private System.Windows.Forms.TabPage S_R;
        private System.Windows.Forms.TabPage OR_D;
        private System.Windows.Forms.TabPage J_K;
        private System.Windows.Forms.TabPage D_Ltch;
        private System.Windows.Forms.PictureBox pbOrXor;
        private System.Windows.Forms.PictureBox pbDFlop;
        private System.Windows.Forms.PictureBox pbAnd;
        private System.Windows.Forms.PictureBox pbSR;
        private System.Windows.Forms.PictureBox pbOrD;
        private System.Windows.Forms.PictureBox pbJK;
        private System.Windows.Forms.PictureBox pbDLtch;
        private System.Windows.Forms.PictureBox pbBubble13;
        private System.Windows.Forms.PictureBox pbBubble14;
        private System.Windows.Forms.PictureBox pbBubble24;
        private System.Windows.Forms.PictureBox pbBubble23;
        private System.Windows.Forms.PictureBox pbBubble22;
        private System.Windows.Forms.PictureBox pbBubble21;
        private System.Windows.Forms.PictureBox pbBubble34;
        private System.Windows.Forms.PictureBox pbBubble33;
        private System.Windows.Forms.PictureBox pbBubble32;
        private System.Windows.Forms.PictureBox pbBubble31;
        private System.Windows.Forms.PictureBox pbBubble44;
        private System.Windows.Forms.PictureBox pbBubble43;
        private System.Windows.Forms.PictureBox pbBubble42;
        private System.Windows.Forms.PictureBox pbBubble41;
        private System.Windows.Forms.PictureBox pbBubble4;
        private System.Windows.Forms.PictureBox pbBubble3;
        private System.Windows.Forms.PictureBox pbBubble2;
        private System.Windows.Forms.PictureBox pbBubble1;
        private System.Windows.Forms.PictureBox pbLine13;
        private System.Windows.Forms.PictureBox pbLine14;
        private System.Windows.Forms.PictureBox pbLine24;
        private System.Windows.Forms.PictureBox pbLine23;
        private System.Windows.Forms.PictureBox pbLine22;
        private System.Windows.Forms.PictureBox pbLine21;
        private System.Windows.Forms.PictureBox pbLine34;
        private System.Windows.Forms.PictureBox pbLine33;
        private System.Windows.Forms.PictureBox pbLine32;
        private System.Windows.Forms.PictureBox pbLine31;
        private System.Windows.Forms.PictureBox pbLine44;
        private System.Windows.Forms.PictureBox pbLine43;
        private System.Windows.Forms.PictureBox pbLine42;
        private System.Windows.Forms.PictureBox pbLine41;
        private System.Windows.Forms.PictureBox pbLine4;
        private System.Windows.Forms.PictureBox pbLine3;
        private System.Windows.Forms.PictureBox pbLine2;
        private System.Windows.Forms.PictureBox pbLine1;
        private System.Windows.Forms.PictureBox pbLine0;
        private System.Windows.Forms.PictureBox pbBubble0;
        private System.Windows.Forms.PictureBox pbH34;
        private System.Windows.Forms.PictureBox pbH33;
        private System.Windows.Forms.PictureBox pbH32;
        private System.Windows.Forms.PictureBox pbH31;
        private System.Windows.Forms.PictureBox pbH11;
        private System.Windows.Forms.PictureBox pbH12;
        private System.Windows.Forms.PictureBox pbH13;
        private System.Windows.Forms.PictureBox pbH14;
        private System.Windows.Forms.PictureBox pbH21;
        private System.Windows.Forms.PictureBox pbH22;
        private System.Windows.Forms.PictureBox pbH23;
        private System.Windows.Forms.PictureBox pbH24;
        private System.Windows.Forms.PictureBox pbH41;
        private System.Windows.Forms.PictureBox pbH42;
        private System.Windows.Forms.PictureBox pbH43;
        private System.Windows.Forms.PictureBox pbH44;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pbBuffer;
        private System.Windows.Forms.ComboBox cbMux2;
        private System.Windows.Forms.ComboBox cbMux3;
        private System.Windows.Forms.ComboBox cbMux4;
        private System.Windows.Forms.TextBox tbGate1;
        private System.Windows.Forms.Button btnShowRegisters;
        private System.Windows.Forms.TextBox tbGate2;
        private System.Windows.Forms.TextBox tbGate3;
        private System.Windows.Forms.TextBox tbGate4;
        private System.Windows.Forms.TextBox tbSelect0;
        private System.Windows.Forms.TextBox tbSelect1;
        private System.Windows.Forms.TextBox tbControl;
        private System.Windows.Forms.TextBox tbPolarity;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ComboBox cbDevices;
        private System.Windows.Forms.ComboBox cbCLCx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkRisingIntr;
        private System.Windows.Forms.CheckBox chkFallingIntr;
        private System.Windows.Forms.CheckBox chkOE;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveINCAssyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveINCAssyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveINCCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveScriptToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkCLCEnable;
        private System.Windows.Forms.ToolStripMenuItem loadCodeToolStripMenuItem;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpPICLink;
        private System.Windows.Forms.Button btnWritePIC;
        private System.Windows.Forms.Button btnReadPIC;
        private System.Windows.Forms.Button btnOpenLink;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
