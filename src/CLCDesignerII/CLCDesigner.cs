/*
 * Edits the settings of a PIC configurable logic cell through clickable pictures, combo boxes and
 * check boxes, and turns them into eight register values per cell and back. The constructor groups
 * the form's controls into eight PicRegister objects: their Value and Text are read when saving,
 * and their member controls are set back from a register value when restoring. Devices and their
 * cells come from CLCDesigner.ini. SaveLogic and RestoreLogic move values between the form and
 * ActiveCLC, so every switch of device or cell must save before ActiveCLC changes. The File menu
 * writes and reloads include files, and the PIC Link buttons send or fetch the same registers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;


namespace CLCDesignerII
{
    public partial class CLCDesigner : Form
    {

        /// <summary>
        /// Comment text captured by the Copy and Show button and put back by Paste, alongside the
        /// iCLCx register snapshots.
        /// </summary>
        private string iComment = "";
        /// <summary>
        /// Every device read from the INI file, keyed by its part number; the device combo box
        /// lists these keys in dictionary order.
        /// </summary>
        public Dictionary<string, PICDevice> Devices = new Dictionary<string, PICDevice>();
        /// <summary>
        /// The folder the INI file is read from, set to the application's startup folder at the
        /// start of LoadINI.
        /// </summary>
        public static string  HomeDirectory = "";
        /// <summary>
        /// Last folder an include file was loaded from or saved to as assembly; it seeds the load
        /// and assembly save dialogs. Being static, these paths are kept for the life of the
        /// process rather than per form.
        /// </summary>
        public static string  IncFileDirectory = "";
        public static string  ScriptDirectory = "";
        public static string  IncFilePath = "";
        public static string  ScriptPath = "";
        public static string  CFileDirectory = "";
        public static string  CFilePath = "";
        /// <summary>
        /// One shared open dialog, so its filter and last location carry over between loads.
        /// </summary>
        static OpenFileDialog IncFileDialog = new OpenFileDialog();

        /// <summary>
        /// The device whose cells are shown and written to files. ChangeDevice reassigns it from
        /// Devices by the device combo box text.
        /// </summary>
        private PICDevice ActiveDevice = new PICDevice();
        /// <summary>
        /// The cell currently mirrored by the form. SaveLogic writes into it and RestoreLogic reads
        /// from it, so it must still point at the outgoing cell when SaveLogic runs.
        /// </summary>
        private CLConfiguration ActiveCLC = new CLConfiguration();
              

        /// <summary>
        /// The comm window opened by the OPEN button; it is created anew on each open and disposed
        /// on close.
        /// </summary>
        private PicMcuCommIV.frmPicMcuComm PICLink;
#region  CLC configuration definitions
        
        TabSelectControl   LCModeC;
        ListSelectControl  Mux1C, Mux2C, Mux3C, Mux4C;
        GateInputControl   G1D1C, G1D2C, G1D3C, G1D4C;
        GateInputControl   G2D1C, G2D2C, G2D3C, G2D4C;
        GateInputControl   G3D1C, G3D2C, G3D3C, G3D4C;
        GateInputControl   G4D1C, G4D2C, G4D3C, G4D4C;
        /// <summary>
        /// G1C to G4C and LCC all feed the POL register, and the four gate-input controls of each
        /// gate feed one GLS register.
        /// </summary>
        PolarityOutputControl  G1C, G2C, G3C, G4C, LCC;
        CheckBoxControl    NegIntC, PosIntC, OE_C, CLC_EN_C;
        /// <summary>
        /// Each PicRegister groups the controls that make up one cell register, and the form reads
        /// its Value and Text from that group.
        /// </summary>
        PicRegister CLCxGLS0;
        PicRegister CLCxGLS1;
        PicRegister CLCxGLS2;
        PicRegister CLCxGLS3;
        PicRegister CLCxSEL0;
        PicRegister CLCxSEL1;
        PicRegister CLCxPOL;
        PicRegister CLCxCON;
        /// <summary>
        /// Snapshot of the eight register values taken by Copy and Show. Paste applies it to
        /// whichever cell is active at that time, which lets one cell's logic be copied into
        /// another.
        /// </summary>
        private int iCLCxGLS0, iCLCxGLS1, iCLCxGLS2, iCLCxGLS3;
        private int iCLCxSEL0, iCLCxSEL1, iCLCxPOL, iCLCxCON;
        #endregion
        
        /// <summary>
        /// Scratch cell used while LoadINI builds a device; it collects the MUX names until the
        /// next CLCX, PIC# or END line files it.
        /// </summary>
        private CLConfiguration TempCLC;
        
        /// <summary>
        /// Scratch device used by LoadINI while it builds an entry, and by LoadIncFile for the
        /// device named in the loaded file.
        /// </summary>
        public PICDevice TempPD ;

        /// <summary>
        /// While true, the two combo-box handlers return at once, so selection changes made by code
        /// do not save the form into a cell it is not showing.
        /// </summary>
        private bool IgnoreChanges;
        
        public CLCDesigner()
        {
            InitializeComponent();
            
            // Appends the assembly's product version to the window title.
            this.Text = Text + ", Version: " + Application.ProductVersion;

            // Mux1 and Mux3 are built with first argument 0 and Mux2 and Mux4 with 4; each pair
            // later shares one SEL register.
            LCModeC = new TabSelectControl(0, 3, tabLogicSelect);
            Mux1C = new ListSelectControl(0, 3, cbMux1);
            Mux2C = new ListSelectControl(4, 3, cbMux2);
            Mux3C = new ListSelectControl(0, 3, cbMux3);
            Mux4C = new ListSelectControl(4, 3, cbMux4);
            // The four gate-input controls of each gate get the same last argument and first
            // arguments 0, 2, 4 and 6. All sixteen follow the same pattern for gates 1 to 4.
            G1D1C = new GateInputControl(pbBubble11, pbLine11, pbH11, 0, 2);
            G1D2C = new GateInputControl(pbBubble12, pbLine12, pbH12, 2, 2);
            G1D3C = new GateInputControl(pbBubble13, pbLine13, pbH13, 4, 2);
            G1D4C = new GateInputControl(pbBubble14, pbLine14, pbH14, 6, 2);
            G2D1C = new GateInputControl(pbBubble21, pbLine21, pbH21, 0, 2);
            G2D2C = new GateInputControl(pbBubble22, pbLine22, pbH22, 2, 2);
            G2D3C = new GateInputControl(pbBubble23, pbLine23, pbH23, 4, 2);
            G2D4C = new GateInputControl(pbBubble24, pbLine24, pbH24, 6, 2);
            G3D1C = new GateInputControl(pbBubble31, pbLine31, pbH31, 0, 2);
            G3D2C = new GateInputControl(pbBubble32, pbLine32, pbH32, 2, 2);
            G3D3C = new GateInputControl(pbBubble33, pbLine33, pbH33, 4, 2);
            G3D4C = new GateInputControl(pbBubble34, pbLine34, pbH34, 6, 2);
            G4D1C = new GateInputControl(pbBubble41, pbLine41, pbH41, 0, 2);
            G4D2C = new GateInputControl(pbBubble42, pbLine42, pbH42, 2, 2);
            G4D3C = new GateInputControl(pbBubble43, pbLine43, pbH43, 4, 2);
            G4D4C = new GateInputControl(pbBubble44, pbLine44, pbH44, 6, 2);
            // The four gate polarity controls get arguments 0 to 3 and the cell output control
            // gets 7; all five go into the POL register.
            G1C = new PolarityOutputControl(pbBubble1, pbLine1, 0);
            G2C = new PolarityOutputControl(pbBubble2, pbLine2, 1);
            G3C = new PolarityOutputControl(pbBubble3, pbLine3, 2);
            G4C = new PolarityOutputControl(pbBubble4, pbLine4, 3);
            LCC = new PolarityOutputControl(pbBubble0, pbLine0, 7);
            // The check-box controls get 3, 4, 6 and 7, and LCModeC gets (0, 3); all five go into
            // the CON register.
            NegIntC = new CheckBoxControl(3, chkFallingIntr);
            PosIntC = new CheckBoxControl(4, chkRisingIntr);
            OE_C    = new CheckBoxControl(6, chkOE);
            CLC_EN_C = new CheckBoxControl(7, chkCLCEnable);
            // The order of Add calls sets the order RestoreRegister walks the members in. Every
            // member is given the full register value.
            CLCxGLS0 = new PicRegister("GLS0");
            CLCxGLS0.Add(G1D1C);
            CLCxGLS0.Add(G1D2C);
            CLCxGLS0.Add(G1D3C);
            CLCxGLS0.Add(G1D4C);
            CLCxGLS1 = new PicRegister("GLS1");
            CLCxGLS1.Add(G2D1C);
            CLCxGLS1.Add(G2D2C);
            CLCxGLS1.Add(G2D3C);
            CLCxGLS1.Add(G2D4C);
            CLCxGLS2 = new PicRegister("GLS2");
            CLCxGLS2.Add(G3D1C);
            CLCxGLS2.Add(G3D2C);
            CLCxGLS2.Add(G3D3C);
            CLCxGLS2.Add(G3D4C);
            CLCxGLS3 = new PicRegister("GLS3");
            CLCxGLS3.Add(G4D1C);
            CLCxGLS3.Add(G4D2C);
            CLCxGLS3.Add(G4D3C);
            CLCxGLS3.Add(G4D4C);
            CLCxSEL0 = new PicRegister("SEL0");
            CLCxSEL0.Add(Mux1C);
            CLCxSEL0.Add(Mux2C);
            CLCxSEL1 = new PicRegister("SEL1");
            CLCxSEL1.Add(Mux3C);
            CLCxSEL1.Add(Mux4C);
            CLCxPOL = new PicRegister("POL");
            CLCxPOL.Add(G1C);
            CLCxPOL.Add(G2C);
            CLCxPOL.Add(G3C);
            CLCxPOL.Add(G4C);
            CLCxPOL.Add(LCC);
            CLCxCON = new PicRegister("CON");
            CLCxCON.Add(LCModeC);
            CLCxCON.Add(NegIntC);
            CLCxCON.Add(PosIntC);
            CLCxCON.Add(OE_C);
            CLCxCON.Add(CLC_EN_C);


            // LoadINI fills Devices and may reveal the Save script menu item. Any INI failure is
            // reported in a message box rather than thrown, so construction carries on.
            LoadINI();
            // This needs LoadINI to have run first. SelectedIndex 0 requires at least one device,
            // and ChangeDevice requires that device to have at least one CLC. With no device read
            // from the INI file, the form starts with empty lists.
            if (Devices.Count > 0) FillDeviceList();
        }

#region Event handlers
        

        /// <summary>
        /// Copies the form into the iCLCx fields and the comment into iComment, then fills the
        /// eight text boxes. Each text box gets the cell name, the register suffix and the
        /// register's Text, such as the active cell name followed by "GLS0  " and the text.
        /// </summary>
        private void btnShowRegisters_Click(object sender, EventArgs e)
        {
   
            // Reading Value composes the current state of every control in the group.
            iCLCxGLS0 = CLCxGLS0.Value;
            iCLCxGLS1 = CLCxGLS1.Value;
            iCLCxGLS2 = CLCxGLS2.Value;
            iCLCxGLS3 = CLCxGLS3.Value;
            iCLCxSEL0 = CLCxSEL0.Value;
            iCLCxSEL1 = CLCxSEL1.Value;
            iCLCxPOL = CLCxPOL.Value;
            iCLCxCON = CLCxCON.Value;
            iComment = txtComments.Text;
            tbGate1.Text = ActiveCLC.Name + "GLS0  "+CLCxGLS0.Text;
            tbGate2.Text = ActiveCLC.Name + "GLS1  " + CLCxGLS1.Text;
            tbGate3.Text = ActiveCLC.Name + "GLS2  " + CLCxGLS2.Text;
            tbGate4.Text = ActiveCLC.Name + "GLS3  " + CLCxGLS3.Text;
            tbSelect0.Text = ActiveCLC.Name + "SEL0  " + CLCxSEL0.Text;
            tbSelect1.Text = ActiveCLC.Name + "SEL1  " + CLCxSEL1.Text;
            tbPolarity.Text = ActiveCLC.Name + "POL  " + CLCxPOL.Text;
            tbControl.Text = ActiveCLC.Name + "CON  " + CLCxCON.Text;
        }

        /// <summary>
        /// Pastes the last snapshot into the form. Until Copy and Show has been pressed, the fields
        /// are all 0 and the comment is empty, which gives the same result as Clear.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            RestoreRegister(CLCxGLS0, iCLCxGLS0); 
            RestoreRegister(CLCxGLS1, iCLCxGLS1); 
            RestoreRegister(CLCxGLS2, iCLCxGLS2); 
            RestoreRegister(CLCxGLS3, iCLCxGLS3); 
            RestoreRegister(CLCxSEL0, iCLCxSEL0); 
            RestoreRegister(CLCxSEL1, iCLCxSEL1); 
            RestoreRegister(CLCxPOL,  iCLCxPOL);  
            RestoreRegister(CLCxCON,  iCLCxCON);
            txtComments.Text = iComment;
        }
        /// <summary>
        /// Hands the whole register value to each member control, so each control must pick out its
        /// own part. Nothing is written back to ActiveCLC here; that only happens on the next
        /// SaveLogic.
        /// </summary>
        private void RestoreRegister(PicRegister PR, int RegisterValue)
        {
            foreach (PICControl PC in PR.RegisterBits)
            {
                PC.SetFromRegister(RegisterValue);
            }
        }

        /// <summary>
        /// Sets every register group to 0 and empties both the form comment and the active cell's
        /// stored comment.
        /// </summary>
        private void ClearAll()
        {
            RestoreRegister(CLCxGLS0, 0); 
            RestoreRegister(CLCxGLS1, 0); 
            RestoreRegister(CLCxGLS2, 0); 
            RestoreRegister(CLCxGLS3, 0); 
            RestoreRegister(CLCxSEL0, 0); 
            RestoreRegister(CLCxSEL1, 0); 
            RestoreRegister(CLCxPOL, 0);  
            RestoreRegister(CLCxCON, 0);
            // The stored comment is cleared as well, so switching away and back does not bring the
            // old text back.
            ActiveCLC.txtComments.Text = "";
            txtComments.Text = "";
        }
        /// <summary>
        /// Draws the active cell's stored registers and comment on the form. It is used after a
        /// cell or device change and after reading from the PIC.
        /// </summary>
        private void RestoreLogic()
        {
            RestoreRegister(CLCxGLS0, ActiveCLC.GLS0);
            RestoreRegister(CLCxGLS1, ActiveCLC.GLS1);
            RestoreRegister(CLCxGLS2, ActiveCLC.GLS2);
            RestoreRegister(CLCxGLS3, ActiveCLC.GLS3);
            RestoreRegister(CLCxSEL0, ActiveCLC.SEL0);
            RestoreRegister(CLCxSEL1, ActiveCLC.SEL1);
            RestoreRegister(CLCxPOL, ActiveCLC.POL);
            RestoreRegister(CLCxCON, ActiveCLC.CON);
            txtComments.Text = ActiveCLC.txtComments.Text;
        }

        /// <summary>
        /// Reverse of RestoreLogic: captures the form into ActiveCLC. It must run before any step
        /// that reassigns ActiveCLC or writes cells out, or on-screen edits are lost or left out of
        /// the file.
        /// </summary>
        private void SaveLogic()
        {
            ActiveCLC.GLS0 = CLCxGLS0.Value;
            ActiveCLC.GLS1 = CLCxGLS1.Value;
            ActiveCLC.GLS2 = CLCxGLS2.Value;
            ActiveCLC.GLS3 = CLCxGLS3.Value;
            ActiveCLC.SEL0 = CLCxSEL0.Value;
            ActiveCLC.SEL1 = CLCxSEL1.Value;
            ActiveCLC.POL = CLCxPOL.Value;
            ActiveCLC.CON = CLCxCON.Value;
            ActiveCLC.txtComments.Text = txtComments.Text;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }
        
        /// <summary>
        /// Replaces the four MUX combo box lists with the cell's names from the INI file, dropping
        /// the placeholder items set by the designer.
        /// </summary>
        private void FillCLCMuxs(CLConfiguration CLCx)
        {      
                cbMux1.Items.Clear();
                foreach (string MuxN in CLCx.Mux1Names)
                {
                    cbMux1.Items.Add(MuxN);
                }
        
                cbMux2.Items.Clear();
                foreach (string MuxN in CLCx.Mux2Names)
                {
                    cbMux2.Items.Add(MuxN);
                }
        
                cbMux3.Items.Clear();
                foreach (string MuxN in CLCx.Mux3Names)
                {
                    cbMux3.Items.Add(MuxN);
                }
 
                cbMux4.Items.Clear();
                foreach (string MuxN in CLCx.Mux4Names)
                {
                    cbMux4.Items.Add(MuxN);
                }
        }

        /// <summary>
        /// Lists the part numbers and selects the first one. The IgnoreChanges flag stops the
        /// SelectedIndexChanged handler from running SaveLogic before any cell has been set.
        /// </summary>
        private void FillDeviceList()
        {
            IgnoreChanges = true;
            cbDevices.Items.Clear();
            foreach (string PartNo in Devices.Keys)
            {
                cbDevices.Items.Add(PartNo);
            }
            cbDevices.SelectedIndex = 0;
            ChangeDevice();
        }

        /// <summary>
        /// Loads the device named in the device combo box, lists its cells and selects the first.
        /// ChangeCLC then redraws the form from that cell. IgnoreChanges stays true until the end,
        /// so setting cbCLCx.SelectedIndex does not also fire the cell handler.
        /// </summary>
        private void ChangeDevice()
        {
            IgnoreChanges = true;
            cbCLCx.Items.Clear();
            // The key is the combo box text, so the selected entry must exactly match a part
            // number in Devices.
            Devices.TryGetValue(cbDevices.Text, out ActiveDevice);
            foreach (CLConfiguration CLC in ActiveDevice.CLCList)
            {
                cbCLCx.Items.Add(CLC.Name);
            }
            // Needs at least one cell in the device; with none, setting index 0 throws.
            cbCLCx.SelectedIndex = 0;
            ChangeCLC();
            IgnoreChanges = false;
        }

        /// <summary>
        /// Points ActiveCLC at the cell chosen in cbCLCx by list position, which matches because
        /// cbCLCx was filled from CLCList in the same order.
        /// </summary>
        private void ChangeCLC()
        {
            ActiveCLC = ActiveDevice.CLCList[cbCLCx.SelectedIndex];
            FillCLCMuxs(ActiveCLC);
            RestoreLogic();
        }
        
        private void LoadINI()
        {
           /*   The parameters in the .ini file are read and used to fill in the device list
            */
 
            HomeDirectory = Application.StartupPath;
            // Declared outside the try so the catch can close a reader that was opened before the
            // fault.
            TextReader tr = null;
            try
            {
                FileInfo InitFile = new FileInfo(HomeDirectory + "\\CLCDesigner.ini");
                tr = InitFile.OpenText();
                for (string Line = tr.ReadLine(); Line != null; Line = tr.ReadLine())
                {
                    // Skips blank lines and lines that start with ';' or a space. Every other line
                    // must be at least five characters long: Substring(0, 5) throws on a shorter
                    // one and the read ends in the catch.
                    if (Line != "" && string.Compare(Line.Substring(0, 1), ";") != 0 && string.Compare(Line.Substring(0, 1), " ") != 0)
                    {
                        // The first five characters select the entry, and the value starts at
                        // index 6, after one separator character. For example "MUX1: name" gives
                        // "name".
                        string CpStr = Line.Substring(0, 5);
                        switch (CpStr)
                        {
                            case "PIC#:":
                                {
                                    // A new PIC# line files the previous device, along with its
                                    // last pending cell, before a new device is started. A part
                                    // number seen twice makes Dictionary.Add throw.
                                    if (TempPD != null)
                                    {
                                        TempPD.Add(TempCLC);
                                        Devices.Add(TempPD.PartNumber, TempPD);
                                    }
                                    TempPD = new PICDevice(Line.Substring(6));
                                    TempCLC = new CLConfiguration();
                                    break;
                                }
                            case "CLCX:":
                                {
                                    // A cell is filed only once it has a name, so the unnamed cell
                                    // created by PIC# is never added.
                                    if (TempCLC.Name !="")
                                    {
                                        TempPD.Add(TempCLC);
                                    }  
                                    TempCLC = new CLConfiguration(Line.Substring(6));
                                    break;
                                }
                            case "MUX1:":
                                {
                                    TempCLC.Mux1Names.Add(Line.Substring(6));
                                    break;
                                }
                            case "MUX2:":
                                {
                                    TempCLC.Mux2Names.Add(Line.Substring(6));
                                    break;
                                }
                            case "MUX3:":
                                {
                                    TempCLC.Mux3Names.Add(Line.Substring(6));
                                    break;
                                }
                            case "MUX4:":
                                {
                                    TempCLC.Mux4Names.Add(Line.Substring(6));
                                    break;
                                }
                            // Files the last cell and the device. The key "END :" includes the
                            // space needed to make it five characters.
                            case "END :":
                                {
                                    TempPD.Add(TempCLC);
                                    Devices.Add(TempPD.PartNumber, TempPD);
                                    break;
                                }
                            case "SCPT:":
                                {
                                    // Only the exact value "On" shows the Save script menu item;
                                    // any other value leaves it hidden.
                                    if (Line.Substring(6) == "On")
                                        this.saveScriptToolStripMenuItem.Visible = true;
                                    break;
                                }
                        }
                    }
                }
                // Devices filed before a fault stay in Devices, because the catch below does not
                // remove them.
                tr.Close();
            }
            catch
            {
                if (tr != null) tr.Close();
                MessageBox.Show("CLCDesigner INI file fault", "Initialization Fault");
            }
        }

        /// <summary>
        /// Asks for an include file, starting in the folder used last, and loads it. It returns
        /// without changing anything on Cancel or an empty file name.
        /// </summary>
        public void LoadIncFile()
        {
            IncFileDialog.Filter = "CLC include files (*.inc)|*.inc";
           
            if (IncFileDirectory != "")
            {
                IncFileDialog.InitialDirectory = IncFileDirectory;
            }
            if (IncFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (IncFileDialog.FileName == "")
            {
                return;
            }

            IncFilePath = IncFileDialog.FileName;

            LoadIncFile(IncFilePath);
        }


        /// <summary>
        /// Restores a device's cells from a file written by the Save C code or Save ASSY code
        /// items. First it finds the "Device:" header and looks up that part. The file's first
        /// character then picks the parser: a '/' means the C form, anything else the assembly
        /// form. The form is refreshed only if at least one register line was applied.
        /// </summary>
        public void LoadIncFile(string FilePath)
        {
            string line = "", sPartNo = "", sRegName = "", sCLC = "", Comment = "";
            int k = 0;
            bool Abort = false, CheckPICmxFile = false;

            // An empty path is ignored without a message.
            if (FilePath==""){return;}   
            
            FileInfo IncFile = new FileInfo(FilePath);
            IncFileDirectory = IncFile.DirectoryName;
            
            TextReader tr = IncFile.OpenText();
            // The reader is closed however the load ends, an exception included.
            try
            {
                // Peek looks at the first character without using it up. C files start with the
                // header prefix "// ", while assembly files start with "; ".
                CheckPICmxFile = (tr.Peek() == 0x2F); // "/" symbol  assu Save PIC format
            
                // Only the first line containing "Device:" counts. Lines after it are left for the
                // register parsers below.
                for (line = tr.ReadLine(); line != null; line = tr.ReadLine())
                {
                    if (line == "" || !line.Contains("Device:"))
                        continue;
                    // For a header line "// Device:NAME", splitting on ':' gives "// Device" and
                    // "NAME", so Tokens[1] trimmed is the part number.
                    string[] Tokens = line.Split(":".ToCharArray());

                    sPartNo = Tokens[1].Trim();
                    // On success TempPD is the very object held in Devices, so the values set
                    // below land in the stored device.
                    if (!Devices.TryGetValue(sPartNo, out TempPD))
                    {
                        MessageBox.Show("Device " + sPartNo + " is not supported", "Code Load Error");
                        Abort = true;
                    }
                    break;
                }  //lookup device

                if(sPartNo==""&&!Abort)
                {
                    MessageBox.Show("No valid device found", "Code Load Error");
                    Abort = true;
                }

                if (!Abort) // Load CLC format
                {
                    // Runs before any register is set. Abort is set again and cleared only when a
                    // register line is applied, so a file with no register lines leaves the form
                    // alone.
                    TempPD.Clear();
                    Abort = true;
                    if (CheckPICmxFile)  // check for Save PIC format .inc file
                    {
                        for (line = tr.ReadLine(); line != null; line = tr.ReadLine())
                        {
                            if (line != "")
                            {
                                // Comment lines carry a doubled space after the marker, as written by
                                // WriteComments. Substring(4) strips "//  " and Substring(3) strips ";
                                // ". A comment line is never read as a register, even with an '='.
                                if (line.Contains("//  "))
                                {
                                    if (Comment == "") { Comment = line.Substring(4); }
                                    else { Comment += "\r\n" + line.Substring(4); }
                                }
                                else if (line.Contains("="))
                                {
                                    // For "\tCLC1GLS0 = 0x3A;", splitting on '=' and 'x' gives
                                    // "\tCLC1GLS0 ", " 0" and "3A;". The third part trimmed of
                                    // spaces and ';' is "3A", read as hex 58.
                                    string[] LnTokens = line.Split("=x".ToCharArray());
                                    LnTokens[2] = LnTokens[2].Trim(" ;".ToCharArray());
                                    k = Int32.Parse(LnTokens[2], System.Globalization.NumberStyles.AllowHexSpecifier);
                                    LnTokens[0] = LnTokens[0].Trim();
                                    // The first four characters name the cell and the rest names
                                    // the register. The padded "POL " and "CON " names trim down
                                    // to "POL" and "CON", so a match is found only for cells whose
                                    // Name is exactly four characters.
                                    sCLC = LnTokens[0].Substring(0, 4);
                                    sRegName = LnTokens[0].Substring(4);
                                    // FindIndex returns -1 when no cell has that name, and
                                    // indexing with -1 throws; the finally block still closes the
                                    // reader.
                                    int i = TempPD.CLCList.FindIndex(CLC => CLC.Name == sCLC);
                                    TempPD.CLCList[i].SetRegValue(sRegName, k);
                                    // Comment lines gathered since the last register are attached
                                    // to the cell of the first register line that follows them,
                                    // which matches how the save writes comments just before each
                                    // cell's block.
                                    if (Comment != "")
                                    {
                                        TempPD.CLCList[i].txtComments.Text = Comment;
                                        Comment = "";
                                    }
                                    Abort = false;
                                }
                            }
                        }
                    }
                    else // Use generic CLC format
                    {
                        for (line = tr.ReadLine(); line != null; line = tr.ReadLine())
                        {
                            if (line != "")
                            {
                                // Only comment lines use a semicolon followed by two spaces.
                                // Header lines use "; " with one space, so they are not taken as
                                // comments. Substring(3) strips the marker.
                                if (line.Contains(";  "))
                                {
                                    if (Comment == "") { Comment = line.Substring(3); }
                                    else { Comment += "\r\n" + line.Substring(3); }
                                }

                                if (line.Contains("movlw"))
                                {
                                    // For "\tmovlw\tH'3A'", splitting on the quote gives
                                    // "\tmovlw\tH", "3A" and an empty part, so k becomes 58. It
                                    // holds that value for the movwf line that follows.
                                    string[] LnTokens = line.Split("'".ToCharArray());
                                    LnTokens[1] = LnTokens[1].Trim();
                                    k = Int32.Parse(LnTokens[1], System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                if (line.Contains("movwf"))
                                {
                                    // For "\tmovwf\tCLC1GLS0", splitting on 'f' gives "\tmovw" and
                                    // "\tCLC1GLS0". The second part trimmed is the full register
                                    // name; BANKSEL lines match neither keyword and are skipped.
                                    string[] LnTokens = line.Split("f".ToCharArray());
                                    LnTokens[1] = LnTokens[1].Trim();
                                    sCLC = LnTokens[1].Substring(0, 4);
                                    sRegName = LnTokens[1].Substring(4);

                                    int i = TempPD.CLCList.FindIndex(CLC => CLC.Name == sCLC);
                                    TempPD.CLCList[i].SetRegValue(sRegName, k);
                                    if (Comment != "")
                                    {
                                        TempPD.CLCList[i].txtComments.Text = Comment;
                                        Comment = "";
                                    }
                                    Abort = false;
                                }
                            }

                        }
                    }
                } // Close CLC find 
            }
            finally
            {
                // The reader is closed before the form is updated, whether the load worked or not.
                tr.Close();
            }
           
            if(!Abort)
            {
                // Suppresses the device handler, whose SaveLogic would write the old form contents
                // over the values just loaded into the cell.
                IgnoreChanges = true;
                // FindString matches the first entry that starts with the part number, with no
                // regard to case.
                cbDevices.SelectedIndex = cbDevices.FindString(sPartNo);
                ChangeDevice();
                IgnoreChanges = false;
            }
            
        } /// END Load a code file ///
      
        /// <summary>
        /// Writes every non-empty cell of the active device as C assignments, eight lines per cell,
        /// for example "\tCLC1GLS0 = 0x05;". LoadIncFile reads this form back by way of its '/'
        /// branch.
        /// </summary>
        private void saveCCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveCodeFileDialog = new SaveFileDialog();
            saveCodeFileDialog.AddExtension = true;
            saveCodeFileDialog.Filter = "C include file code (*.inc)|*.inc";
           
            if (IncFileDirectory != "")
            {
                saveCodeFileDialog.InitialDirectory = CFileDirectory;
            }
            if (saveCodeFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            CFilePath = saveCodeFileDialog.FileName;
            if (CFilePath == "")
            {
                return;
            }

            FileInfo CincFile = new FileInfo(CFilePath);
            CFileDirectory = CincFile.DirectoryName;
            // CreateText replaces any existing file of that name.
            StreamWriter CFile = File.CreateText(CFilePath);
            // Captures the on-screen cell first so that its latest edits are written too.
            SaveLogic();

            WriteHeader(CFile, CincFile.Name, "// ");
            
            foreach (CLConfiguration TCLC in ActiveDevice.CLCList)
            {
               if(!TCLC.IsEmpty)
               {
				   // Comments use "//  " with two spaces, the marker LoadIncFile looks for, while
				   // the header lines use "// " with one space.
				   WriteComments(CFile, TCLC.txtComments.Text, "//  ");
				   string Line0 = "\t" + TCLC.Name;
				   string Line1 = Line0 + "GLS0";
				   // "X02" gives at least two uppercase hex digits, so 5 becomes "05" and 58
				   // becomes "3A".
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.GLS0.ToString("X02") + ";");
				   Line1 = Line0 + "GLS1";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.GLS1.ToString("X02") + ";");
				   Line1 = Line0 + "GLS2";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.GLS2.ToString("X02") + ";");
				   Line1 = Line0 + "GLS3";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.GLS3.ToString("X02") + ";");
				   Line1 = Line0 + "SEL0";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.SEL0.ToString("X02") + ";");
				   Line1 = Line0 + "SEL1";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.SEL1.ToString("X02") + ";");
				   // POL and CON are padded with a space to line up with the four-letter register
				   // names; the loader trims the space off.
				   Line1 = Line0 + "POL ";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.POL.ToString("X02") + ";");
				   Line1 = Line0 + "CON ";
				   CFile.WriteLine(Line1 + " = 0x" + TCLC.CON.ToString("X02") + ";");
				   CFile.WriteLine("");
				}
            }	
            CFile.Close();
        }

        /// <summary>
        /// Writes each non-empty cell as "NAMEREG=HH" lines with comments not prefixed. The menu
        /// item is shown only when the INI file has "SCPT: On", and LoadIncFile does not read this
        /// format.
        /// </summary>
        private void saveScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveCodeFileDialog = new SaveFileDialog();
            saveCodeFileDialog.AddExtension = true;
            saveCodeFileDialog.Filter = "Script snippets (*.txt)|*.txt";

            if (IncFileDirectory != "")
            {
                saveCodeFileDialog.InitialDirectory = ScriptDirectory;
            }
            if (saveCodeFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ScriptPath = saveCodeFileDialog.FileName;
            if (ScriptPath == "")
            {
                return;
            }

            FileInfo TxtFile = new FileInfo(ScriptPath);
            ScriptDirectory = TxtFile.DirectoryName;
            StreamWriter ScriptFile = File.CreateText(ScriptPath);
            SaveLogic();

            WriteHeader(ScriptFile, TxtFile.Name, "// ");

            foreach (CLConfiguration TCLC in ActiveDevice.CLCList)
            {
               if(!TCLC.IsEmpty)
               {
				   WriteComments(ScriptFile, TCLC.txtComments.Text, "");
				   string Line0 = TCLC.Name;
				   string Line1 = Line0 + "GLS0";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.GLS0.ToString("X02"));
				   Line1 = Line0 + "GLS1";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.GLS1.ToString("X02"));
				   Line1 = Line0 + "GLS2";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.GLS2.ToString("X02"));
				   Line1 = Line0 + "GLS3";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.GLS3.ToString("X02"));
				   Line1 = Line0 + "SEL0";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.SEL0.ToString("X02"));
				   Line1 = Line0 + "SEL1";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.SEL1.ToString("X02"));
				   Line1 = Line0 + "POL";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.POL.ToString("X02"));
				   Line1 = Line0 + "CON";
				   ScriptFile.WriteLine(Line1 + "=" + TCLC.CON.ToString("X02"));
				   ScriptFile.WriteLine("");
				}
            }
            ScriptFile.Close();
        }

        /// <summary>
        /// Writes each non-empty cell as one BANKSEL followed by a movlw/movwf pair per register,
        /// the form read by LoadIncFile's assembly branch. BANKSEL names the cell's GLS0 register
        /// only, once at the start of its block.
        /// </summary>
        private void saveAssyCodeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveCodeFileDialog = new SaveFileDialog();
            saveCodeFileDialog.AddExtension = true;
            saveCodeFileDialog.Filter = "Assembly include files (*.inc)|*.inc";
           
            if (IncFileDirectory != "")
            {
                saveCodeFileDialog.InitialDirectory = IncFileDirectory;
            }
            if (saveCodeFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            IncFilePath = saveCodeFileDialog.FileName;
            if (IncFilePath == "")
            {
                return;
            }

            FileInfo IncFile = new FileInfo(IncFilePath);
            IncFileDirectory = IncFile.DirectoryName;
            StreamWriter OutFile = File.CreateText(IncFilePath);
            SaveLogic();
  
            WriteHeader(OutFile, IncFile.Name, "; ");

			string RegPrefix, RegName, RegValue; 
            foreach (CLConfiguration TCLC in ActiveDevice.CLCList)
            {
               if(!TCLC.IsEmpty)
               {
				   WriteComments(OutFile, TCLC.txtComments.Text, ";  ");
				   RegPrefix = TCLC.Name;
				   RegName = RegPrefix + "GLS0";
				   OutFile.WriteLine("\tBANKSEL  " + RegName);
				   RegValue = TCLC.GLS0.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
				   
				   RegName = RegPrefix + "GLS1";
				   RegValue = TCLC.GLS1.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
			   
				   RegName = RegPrefix + "GLS2";
				   RegValue = TCLC.GLS2.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
				   
				   RegName = RegPrefix + "GLS3";
				   RegValue = TCLC.GLS3.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
				   
				   RegName = RegPrefix + "SEL0";
				   RegValue = TCLC.SEL0.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
				   
				   RegName = RegPrefix + "SEL1";
				   RegValue = TCLC.SEL1.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
				   
				   RegName = RegPrefix + "POL";
				   RegValue = TCLC.POL.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
	
				   RegName = RegPrefix + "CON";
				   RegValue = TCLC.CON.ToString("X02");
				   StreamWrite(OutFile, RegName, RegValue);
				   OutFile.WriteLine("");
				}
            }	
            OutFile.Close();
        }

		/// <summary>
		/// For "3A" and "CLC1GLS0" it writes "\tmovlw\tH'3A'" and "\tmovwf\tCLC1GLS0".
		/// </summary>
		private void StreamWrite(StreamWriter sw, string sRegName, string sRegValue)
		{
				sw.WriteLine("\tmovlw\tH'" + sRegValue + "'");
				sw.WriteLine("\tmovwf\t" + sRegName); 
		}
		
		/// <summary>
		/// Writes four prefixed lines and a blank line: file name, version, date and time, and
		/// device. The device line has no space after the colon, and LoadIncFile trims the value
		/// anyway.
		/// </summary>
		private void WriteHeader(StreamWriter sw, string sName, string sPrefix)
        {
            string sHeading = "";
			DateTime dt = DateTime.Now;
 			sHeading = sPrefix + "File: " + sName;
            sw.WriteLine(sHeading);
 			sHeading = sPrefix + "Generated by CLC Designer, Version: " + Application.ProductVersion;
            sw.WriteLine(sHeading);
            sHeading = sPrefix + "Date: " + dt.Date.ToShortDateString() + " " + dt.ToShortTimeString();
            sw.WriteLine(sHeading);
            sHeading = sPrefix + "Device:" + ActiveDevice.PartNumber;
            sw.WriteLine(sHeading);
            sw.WriteLine("");
		}
		
		/// <summary>
		/// Splits multiline text box content on '\n' and strips the trailing '\r' from each line,
		/// then writes one prefixed line for each and a closing blank line. Empty comments write
		/// nothing at all, not even the blank line.
		/// </summary>
		private void WriteComments(StreamWriter sw, string Comments, string Prefix)
		{
		    if (Comments == "")
		       return;
		       
		    string[] Tokens = Comments.Split("\n".ToCharArray());
		    foreach(string s in Tokens)
		    {
		        sw.WriteLine(Prefix + s.TrimEnd("\r".ToCharArray()));
		    }
		    sw.WriteLine("");
		}
        
        /// <summary>
        /// Runs SaveLogic before ChangeCLC so the form is stored into the cell being left, because
        /// ChangeCLC reassigns ActiveCLC.
        /// </summary>
        private void cbCLCx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IgnoreChanges)
            {
                return;
            }
            SaveLogic();
            ChangeCLC();
        }

        /// <summary>
        /// Stores the outgoing cell before the device and its cells are replaced.
        /// </summary>
        private void cbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IgnoreChanges)
            {
                return;
            }
            SaveLogic();
            ChangeDevice();
        }

        private void loadCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadIncFile();
        }
#endregion

        /// <summary>
        /// Toggles the link using the button text as the state. Opening creates and shows a new
        /// comm window and enables Read and Write. Closing turns them off, then closes and disposes
        /// the window.
        /// </summary>
        private void btnOpenLink_Click(object sender, EventArgs e)
        {
            if(btnOpenLink.Text == "OPEN")
            {
                PICLink = new PicMcuCommIV.frmPicMcuComm();
                PICLink.FormClosing += new FormClosingEventHandler(PICLink_FormClosing);
                PICLink.Show();
                btnOpenLink.Text = "CLOSE";
                btnReadPIC.Enabled = true;
                btnWritePIC.Enabled = true;
                return;
            }
            // The text becomes "OPEN" before Close, so the FormClosing event that Close raises
            // finds "OPEN" and does not call back in here.
            btnOpenLink.Text = "OPEN";
            btnReadPIC.Enabled = false;
            btnWritePIC.Enabled = false;
            PICLink.Close();
            PICLink.Dispose();
        }

        /// <summary>
        /// Handles the user closing the comm window directly: if the button still reads "CLOSE",
        /// the click handler is run to reset the button and disable Read and Write.
        /// </summary>
        private void PICLink_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnOpenLink.Text == "CLOSE")
            {
                btnOpenLink_Click(null, null); //Flip the link and button control
            }
        }


        /// <summary>
        /// Sends all eight registers of every cell of the active device, not only the non-empty
        /// ones. The link port must be open and the register list loaded, and the first failed
        /// write stops the whole loop because break leaves the foreach.
        /// </summary>
        private void btnWritePIC_Click(object sender, EventArgs e)
        {
            // Stores on-screen edits first so the active cell's current state is what gets sent.
            SaveLogic();
            if (PicCommDll.GlobalDUT.Global_SP.IsOpen)
            {
                if (PicCommDll.SFRList.IsLoaded)
                {
                    foreach (CLConfiguration TCLC in ActiveDevice.CLCList)
                    {
                        if  (!PICLinkWrite(TCLC.Name + "GLS0", TCLC.GLS0 ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "GLS1",  TCLC.GLS1 ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "GLS2",  TCLC.GLS2 ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "GLS3",  TCLC.GLS3  ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "SEL0", TCLC.SEL0  ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "SEL1", TCLC.SEL1 ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "POL", TCLC.POL ))
                                break;
                        if  (!PICLinkWrite(TCLC.Name + "CON", TCLC.CON ))
                                break;  
                    }
                    // Runs after the loop even when a write failed, so the comm window shows what
                    // was actually written.
                    PICLink.RefreshRegisters(); // syncs program UI window with COMM UI
                }
                else
                    MessageBox.Show("PICLink device include file must be opened first");
            }
            else
                MessageBox.Show("PICLink Comm Port is not open");
        }
        /// <summary>
        /// Writes one register by its full name, the cell name plus the suffix. On failure it shows
        /// the link's error text and returns false so the caller stops.
        /// </summary>
        private Boolean PICLinkWrite(string RegisterID, int iValue)
        {
            if (PicCommDll.GlobalDUT.Global_SP.WriteDUT(RegisterID, iValue))
            {
                return true;
            }
            MessageBox.Show("PICLink error: " + PicCommDll.GlobalDUT.Global_SP.ErrorMsg+ ". Not all registers were written");
            return false;
        }

        /// <summary>
        /// Reads all eight registers of every cell into the stored configurations, then redraws the
        /// active cell. There is no SaveLogic first, so unsaved edits on screen are replaced by the
        /// values read.
        /// </summary>
        private void btnReadPIC_Click(object sender, EventArgs e)
        {
             if (PicCommDll.GlobalDUT.Global_SP.IsOpen)
            {
                if (PicCommDll.SFRList.IsLoaded)
                {
                    foreach (CLConfiguration TCLC in ActiveDevice.CLCList)
                    {
                        if (!PICLinkRead(TCLC, "GLS0"))
                            break;
                        if (!PICLinkRead(TCLC, "GLS1"))
                            break;
                        if (!PICLinkRead(TCLC, "GLS2"))
                            break;
                        if (!PICLinkRead(TCLC, "GLS3"))
                            break;
                        if (!PICLinkRead(TCLC, "SEL0"))
                            break;
                        if (!PICLinkRead(TCLC, "SEL1"))
                            break;
                        if (!PICLinkRead(TCLC, "POL"))
                            break;
                        if (!PICLinkRead(TCLC, "CON"))
                            break;
                     }
                     // Runs even after a failed read, showing whatever values were read before the
                     // stop.
                     RestoreLogic();
                }
                else
                    MessageBox.Show("PICLink device include file must be opened first");
            }
            else
                MessageBox.Show("PICLink Comm Port is not open");
        }
         /// <summary>
         /// Reads one register by cell name plus suffix. On success it stores the value with
         /// SetRegValue under the bare suffix, the same key LoadIncFile uses; on failure it shows
         /// the error and returns false.
         /// </summary>
         private Boolean PICLinkRead(CLConfiguration CLC, string RegisterID)
        {
            int RegValue;
            if (PicCommDll.GlobalDUT.Global_SP.ReadDUT(CLC.Name + RegisterID, out RegValue))
            {
                CLC.SetRegValue( RegisterID , RegValue);
                return true;
            }
            MessageBox.Show("PICLink error: " + PicCommDll.GlobalDUT.Global_SP.ErrorMsg + ". Not all registers were read");
            return false;
        }
    }
}
