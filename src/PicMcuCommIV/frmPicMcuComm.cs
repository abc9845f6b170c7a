/*
 * The main PIC register window: the constructor wraps the designer's controls into PICRegister
 * objects (eight rows, a bit register and a slider register) and fills the port and baud lists
 * from the shared GlobalDUT.Global_SP, which every read, write and script here uses. An include
 * file (LoadDictionary) or a map file fills the static SFRList tables, after which NewIncFileSetup
 * refills every name list, including those in open Bit Registers windows. Pic files load and save
 * the rows as text lines, and scripts are loaded into a TestList and run against the same DUT.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PicCommDll;
using ZennoNex;

namespace PicMcuCommIV
{
    /// <summary>
    /// The PIC register window: the link, eight register rows, a bit register, a slider
    /// register, the test number, scripts and the file menu with one recent entry of each kind.
    /// </summary>
    public partial class frmPicMcuComm : Form
    {
        /// <summary>
        /// Static and public, so each new window's InitializeComponent replaces it and other
        /// classes reach it without a window reference.
        /// </summary>
        public static ToolTip toolTip1;
        /// <summary>
        /// The open Bit Registers windows; BitBox.ShowBitNames finds their tooltips here by Tag.
        /// </summary>
        public static List<object> FrmList = new List<object>();
        /// <summary>
        /// Each Bit Registers window gets the next number and numbers are never reused, e.g. 100,
        /// 101, then 102 even after 100 closes.
        /// </summary>
        private static int NextBitRegTag = 100;

        /// <summary>
        /// The eight rows in screen order; a Pic file's line i belongs to Registers[i].
        /// </summary>
        private List<PICRegister> Registers = new List<PICRegister>();
        private PICRegister BitRegister;
        private PICRegister SliderRegister;
        private TestList Scripts = new TestList();
        private FileMenu RecentInc;
        private MapMenu RecentMap;
        private PicMenu RecentPic;
        private ScriptMenu RecentScript;
        /// <summary>
        /// The title without a file name, so repeated loads replace the " - name" suffix instead of
        /// stacking it.
        /// </summary>
        private string BaseTitle;

        // "NAME  EQU  H'0F12'" lines, and the ";----- STATUS Bits ----" headers of MPASM include files.
        private static Regex EquLine = new Regex(@"^\s*(\w+)\s+EQU\s+H'([0-9A-Fa-f]+)'", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only tried on lines starting ";-": ";----- STATUS Bits ----" gives group 1 "STATUS".
        /// </summary>
        private static Regex BitsHeader = new Regex(@"^;-+\s*(\w+)\s+Bits\b");

        public frmPicMcuComm()
        {
            InitializeComponent();
            BaseTitle = Text;

            for (int i = 0; i < 8; i++)
            {
                // Row i joins the controls of the same index in the designer arrays.
                Registers.Add(new PICRegister(tbAddr[i], tbData[i], chkHex[i], cbxName[i], lblMode[i]));
            }
            // Neither object is stored; the address boxes and the data boxes form two separate
            // groups.
            new ObjectFocusMovement(new List<object>(tbAddr));
            new ObjectFocusMovement(new List<object>(tbData));
            List<BitControl> Bits = new List<BitControl>();
            foreach (Label lbl in lblBit)
            {
                Bits.Add(new BitControl(lbl));
            }
            // lblBit[0] becomes bit 0, which the designer places rightmost (x = 398 - b * 22).
            BitRegister = new PICRegister(cbxBitName, tbBitAddr, Bits);
            // With Maximum 255 and LargeChange 1, the scroll bar reaches 0 to 255, one byte.
            SliderRegister = new PICRegister(cbxSliderName, tbSliderAddr, hsSlider, lblSlider);
            new TestBox(tbTest);

            // Not stored; the static LoadDictionary calls NewIncFileSetup through
            // FileMenu.FormInstance, not through a field of this class.
            new FileMenu(this);
            RecentInc = new FileMenu(mnuRecentInc);
            RecentMap = new MapMenu(mnuRecentMap);
            RecentPic = new PicMenu(mnuRecentPic);
            RecentScript = new ScriptMenu(mnuRecentScript);

            GlobalDUT.Global_SP.BuildCommPorts(cbPorts);
            GlobalDUT.Global_SP.BuildBaudRates(cbBaud);
        }

        /// <summary>
        /// Asks for a device include file, loads it and sets the window up for it.
        /// </summary>
        public static void LoadDictionary()
        {
            // An empty name means the dialog was cancelled, so nothing changes.
            string FileName = ChooseFile("Device include files (*.inc)|*.inc");
            if (FileName == "") return;
            if (LoadDictionary(FileName)) FileMenu.FormInstance.NewIncFileSetup();
            else MessageBox.Show(SFRList.ErrorMsg);
        }

        /// <summary>
        /// Reads an MPASM include file: each EQU before the first bit section header is a
        /// register (name -> three hex digits); in a "NAME Bits" section each EQU names bit 0 to
        /// 7 of register NAME, the first name of a bit kept. Returns false, with SFRList.ErrorMsg
        /// saying why, when the file cannot be opened (the loaded file stays) or holds no register
        /// (IsLoaded is then false).
        /// </summary>
        public static bool LoadDictionary(string FileName)
        {
            StreamReader Inc;
            // Opened before anything is cleared, so a file that cannot be opened leaves the loaded
            // tables as they were; the true argument lets StreamReader detect the encoding from a
            // byte order mark.
            try { Inc = new StreamReader(FileName, true); }
            catch
            {
                SFRList.ErrorMsg = "Could not open " + FileName;
                return false;
            }
            // From here the old tables are gone, so a file with no register leaves nothing loaded.
            SFRList.IsLoaded = false;
            SFRList.SFRListFile = new FileInfo(FileName);
            SFRList.SFRs.Clear();
            SFRList.BitNames.Clear();

            // Never reset: once the first Bits header is seen, no later EQU adds a register, even
            // outside a Bits section.
            bool InBitSections = false;
            string[] Bits = null;   // bit names of the current section, null outside a Bits section
            for (string Line = Inc.ReadLine(); Line != null; Line = Inc.ReadLine())
            {
                if (Line.StartsWith(";-"))
                {
                    Match Header = BitsHeader.Match(Line);
                    if (Header.Success)
                    {
                        InBitSections = true;
                        string Register = Header.Groups[1].Value;
                        // A repeated header for the same register reuses its array, so names found
                        // earlier are kept.
                        if (!SFRList.BitNames.TryGetValue(Register, out Bits))
                        {
                            Bits = new string[8];
                            SFRList.BitNames.Add(Register, Bits);
                        }
                    }
                    else Bits = null;
                    continue;
                }
                Match Equ = EquLine.Match(Line);
                if (!Equ.Success) continue;
                // "STATUS EQU H'0003'" gives Value 3; above the bit sections STATUS is stored as
                // "003", and a later EQU of the same name overwrites it.
                ushort Value = MyStrings.HexToInt(Equ.Groups[2].Value);
                if (!InBitSections)
                    SFRList.SFRs[Equ.Groups[1].Value] = MyStrings.IntToHex(Value, 3);
                else if (Bits != null && Value < 8 && Bits[Value] == null)
                    Bits[Value] = Equ.Groups[1].Value;
            }
            Inc.Close();

            if (SFRList.SFRs.Count == 0)
            {
                SFRList.ErrorMsg = "No register found in " + FileName;
                return false;
            }
            SFRList.IsLoaded = true;
            return true;
        }

        /// <summary>
        /// Refills every register name list after an include or map file was loaded.
        /// </summary>
        public void NewIncFileSetup()
        {
            foreach (PICRegister PR in Registers)
            {
                // Each name list is refilled from the current SFRList.
                PR.cbxList.FillCBox();
            }
            BitRegister.cbxList.FillCBox();
            SliderRegister.cbxList.FillCBox();
            // Closed windows have already left FrmList through their FormClosed handler.
            foreach (object f in FrmList)
            {
                (f as frmPicBitReg).FillNameLists();
            }
            // After a map file this also runs, so the title and include entry show whatever
            // SFRList.SFRListFile then names.
            Text = BaseTitle + " - " + SFRList.SFRListFile.Name;
            RecentInc.FilePath = SFRList.SFRListFile.FullName;
        }

        public void LoadMapFile(string FileName)
        {
            // On failure nothing is refilled and the recent map entry stays as it was.
            if (!SFRList.LoadMapFile(FileName))
            {
                MessageBox.Show(SFRList.ErrorMsg);
                return;
            }
            NewIncFileSetup();
            RecentMap.FilePath = FileName;
        }

        /// <summary>
        /// Sets the register rows from a Pic file: one line a row, "address data mode".
        /// </summary>
        public void LoadPicFile(string FileName)
        {
            string[] Lines;
            try { Lines = File.ReadAllLines(FileName); }
            catch
            {
                MessageBox.Show("Could not open " + FileName);
                return;
            }
            // The names are shown without reading each register again.
            MyComboBox.SuppressChangeInterrupt = true;
            // Rows beyond the file's lines keep their values, and lines beyond the eighth are
            // ignored.
            for (int i = 0; i < Registers.Count && i < Lines.Length; i++)
            {
                // "020  5A R" gives "020", "5A", "R"; runs of spaces count as one gap, while tabs
                // do not separate fields.
                string[] Fields = Lines[i].Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // A line with fewer than three fields leaves its row unchanged; fields after the
                // third are ignored.
                if (Fields.Length < 3) continue;
                PICRegister PR = Registers[i];
                PR.AddrVal = MyStrings.HexToInt(Fields[0]);
                PR.DataVal = MyStrings.HexToInt(Fields[1]);
                PR.rfm.ModeString = Fields[2];
                PR.tbAddr.ShowTbData();
                PR.tbData.ShowTbData();
                // The name is looked up from the address text just shown.
                PR.cbxList.CBox.Text = SFRList.AddrToSFRName(PR.tbAddr.TB.Text);
            }
            MyComboBox.SuppressChangeInterrupt = false;
            RecentPic.FilePath = FileName;
        }

        public void LoadScript(string FileName)
        {
            if (!Scripts.LoadList(FileName))
            {
                MessageBox.Show(Scripts.ErrorMsg);
                return;
            }
            Scripts.GetTestNames(cbScripts);
            // When this changes the selection it raises cbScripts_SelectedIndexChanged, which
            // shows the first script's comments.
            cbScripts.SelectedIndex = 0;
            RecentScript.FilePath = FileName;
        }

        /// <summary>
        /// Reads the rows in READ mode, writes those in WRITE mode, and reads the bit and slider
        /// registers.
        /// </summary>
        public void RefreshRegisters()
        {
            foreach (PICRegister PR in Registers)
            {
                // Processing the address box reads the register; processing the data box writes
                // it; rows in any other mode are skipped.
                if (PR.rfm.Mode == RefreshModeLabel.RefreshModes.Read) PR.tbAddr.ProcessChange();
                else if (PR.rfm.Mode == RefreshModeLabel.RefreshModes.Write) PR.tbData.ProcessChange();
            }
            // The bit and slider registers are read on every refresh, whatever the rows' modes.
            BitRegister.tbAddr.ProcessChange();
            SliderRegister.tbAddr.ProcessChange();
        }

        private static string ChooseFile(string Filter)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Filter + "|All files (*.*)|*.*";
            // Callers treat the empty string as a cancelled dialog.
            if (dlg.ShowDialog() != DialogResult.OK) return "";
            return dlg.FileName;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The same button closes an open link and opens a closed one.
            if (GlobalDUT.Global_SP.IsOpen)
            {
                GlobalDUT.Global_SP.CloseCommPort();
                btnOpen.Text = "Open";
                lblRevision.Text = "";
                return;
            }
            if (!GlobalDUT.Global_SP.OpenCommPort(cbBaud.Text, cbPorts.Text))
            {
                MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
                return;
            }
            btnOpen.Text = "Close";
            string Revision;
            // A failed revision read leaves the port open and the button reading "Close"; only the
            // label shows the error.
            if (GlobalDUT.Global_SP.ReadDUTVersion(out Revision)) lblRevision.Text = Revision;
            else lblRevision.Text = GlobalDUT.Global_SP.ErrorMsg;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshRegisters();
        }

        private void cbScripts_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtComments.Lines = Scripts.GetComments(cbScripts.Text);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if (Scripts.ExecuteScript(GlobalDUT.Global_SP, cbScripts.Text)) txtResults.Text = Scripts.ReadResults;
            else txtResults.Text = Scripts.ErrorMsg;
        }

        private void mnuOpenInc_Click(object sender, EventArgs e)
        {
            LoadDictionary();
        }

        private void mnuOpenMap_Click(object sender, EventArgs e)
        {
            string FileName = ChooseFile("Map files (*.map)|*.map");
            if (FileName != "") LoadMapFile(FileName);
        }

        private void mnuOpenPic_Click(object sender, EventArgs e)
        {
            string FileName = ChooseFile("Pic files (*.pic)|*.pic");
            if (FileName != "") LoadPicFile(FileName);
        }

        private void mnuOpenScript_Click(object sender, EventArgs e)
        {
            string FileName = ChooseFile("Script files (*.txt)|*.txt");
            if (FileName != "") LoadScript(FileName);
        }

        private void mnuSavePic_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Pic files (*.pic)|*.pic";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            List<string> Lines = new List<string>();
            foreach (PICRegister PR in Registers)
            {
                // Writes the same "address data mode" form that LoadPicFile reads, three and two
                // hex digits, for all eight rows.
                Lines.Add(MyStrings.IntToHex(PR.AddrVal, 3) + " " + MyStrings.IntToHex(PR.DataVal, 2) + " " + PR.rfm.ModeString);
            }
            File.WriteAllLines(dlg.FileName, Lines.ToArray());
        }

        private void mnuBitRegisters_Click(object sender, EventArgs e)
        {
            frmPicBitReg BitReg = new frmPicBitReg();
            // Set before Show, because the new window's Load handler casts Tag to int for its
            // registers.
            BitReg.Tag = NextBitRegTag++;
            BitReg.FormClosed += delegate { FrmList.Remove(BitReg); };
            FrmList.Add(BitReg);
            BitReg.Show();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPicMcuComm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the port whether or not btnOpen had opened it.
            GlobalDUT.Global_SP.CloseCommPort();
        }
    }
}
