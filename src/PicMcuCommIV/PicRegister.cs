using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PicCommDll;
using ZennoNex;

namespace PicMcuCommIV
{
    /// <summary>
    /// Defines the semantic foundation
    /// for the generalized PIC register 
    /// object.  
    /// </summary>
    /// <remarks>
    /// The PIC register object consist of 
    /// the following components:
    /// 1. A text box to facilitate 
    /// <para></para>  address entry
    /// </remarks>
    public class PICRegister
    {
        /// <summary>
        /// Every data view (plain box, bit box, slider) is held as a DataBox, so address lookups
        /// and writes work the same whatever control shows the data.
        /// </summary>
        public AddrBox tbAddr;
        public DataBox tbData;
        public MyComboBox cbxList;
        public static PicStuff.PICComm SP;
        public RefreshModeLabel rfm;
        public int Tag = 0;

        /// <summary>
        /// Constructor for PIC Register
        /// </summary>
        /// <param name="TB1">Provides the Address textbox</param>
        /// <param name="TB2">Provides the Data textbox</param>
        /// <param name="CB">Provides the Hex/Binary check box</param>
        /// <param name="CBX">Provides the Pic Register Selection combo box</param>
        /// <param name="LBL">Provides the Refresh Mode selection label</param>
        public PICRegister(TextBox TB1, TextBox TB2,CheckBox CB, ComboBox CBX, Label LBL)
        {

            // The address box is built before the data box so a bit box can read the register name
            // through it, but here only the order of field assignment matters.
            tbAddr = new AddrBox(TB1, this);
            tbData = new DataBox(TB2, this, CB);
            
            
            cbxList = new MyComboBox(this, CBX);
            rfm = new RefreshModeLabel(this, LBL);
        }

        /// <summary>
        /// Constructor for PIC Register using And Bit Box. 
        /// </summary>
        /// <param name="CBX">Specifies the PIC Register Selection combo box</param>
        /// <param name="TB1">Specifies the address box</param>
        /// <param name="BCx">Defines the bit box oject</param>
        public PICRegister(ComboBox CBX, TextBox TB1, List<BitControl> BCx)
        {
            // The bit box and slider constructors create no refresh mode label, so rfm stays null
            // for those registers.
            tbData = new BitBox(this, BCx);
            tbAddr = new AddrBox(TB1, this);
            cbxList = new MyComboBox(this, CBX);
        }

        /// <summary>
        /// Constructor for PIC Regiseter using a  horizontal 
        /// slider.
        /// </summary>
        /// <param name="CBX">Specifies the PIC Register 
        ///  Selection combo box</param>
        /// <param name="TB1">Specifies the address box</param>
        /// <param name="HSx">Specifies the horizontal slider</param>
        /// <param name="LBLx">Specifies the slider display label</param>
        public PICRegister(ComboBox CBX, TextBox TB1, HScrollBar HSx, Label LBLx)
        {
            tbData = new SliderBox(this, HSx, LBLx);
            tbAddr = new AddrBox(TB1, this);
            cbxList = new MyComboBox(this, CBX);
        }
        /// <summary>
        /// Gets or sets the address value 
        /// for this register.
        /// </summary>
        public ushort AddrVal
        {
            get
            {
                return tbAddr.Val;
            }
            set
            {
                tbAddr.Val = value;
            }
        }
        /// <summary>
        /// Gets or sets the data value for this register
        /// </summary>
        public ushort DataVal
        {
            get
            {
                return tbData.Val;
            }
            set
            {
                tbData.Val = value;
            }
        }

        /// <summary>
        /// Redirects  the function to the correct object class
        /// </summary>
        /// <param name="sender">Contains the object address of the instatiator.</param>
        public void ShowTbData(object sender)
        {
            // BitBox and SliderBox derive from DataBox, so the derived types must be tested first;
            // testing DataBox first would catch every case and skip the slider and bit displays.
            if (sender is BitBox) (sender as BitBox).ShowTbData();
            else if (sender is SliderBox) (sender as SliderBox).ShowTbData();
            else if (sender is DataBox) (sender as DataBox).ShowTbData();
            return;
        }
    } // End of PicRegister class

    public class MyTb
    {
        /// <summary>
        /// KeyPressed is static, so it is shared by every text box; typing in one box and leaving
        /// another can commit the second box's text.
        /// </summary>
        static public bool KeyPressed = false;
        public TextBox TB; 
        static public bool AllowDoubleClick = true;      
        private ushort tbVal;
        /// <summary>
        /// Create the text box object 
        /// </summary>
        /// <param name="TBx">Specifies the text box</param>
        public MyTb(TextBox TBx)
        {
                    TB = TBx;
                    TB.KeyPress += new KeyPressEventHandler(MyTb_KeyPress);
                    TB.Leave += new EventHandler(MyTb_Leave);
                    TB.DoubleClick += new EventHandler(MyTb_DoubleClick);
        }
        /// <summary>
        /// Creates a MyTB class object without text box
        /// interrupts.
        /// </summary>
        /// <remarks>Used by derived classed 
        /// which implement independent textbox interrupts
        /// and serve as objects in themselves.  </remarks>
        public MyTb()
        {
        }

        /// <summary>
        /// Processes keystroke inputs.  This fuction
        /// decodes the <b>ESCAPE</b> and <b>Return</b>
        /// keys, It also noticed when the first keystoke 
        /// more significant than <b>Return</b> or <b>ESCAPE</b>
        /// has been pressed,
        /// </summary>
        /// <param name="sender">Holds the target object</param>
        /// <param name="e">Holds the keyboard status</param>
        public void MyTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ESCAPE: the flag is cleared first so the leave handler discards the typed text and
            // redraws the stored value.
            if (e.KeyChar == (char)Keys.Escape)
            {
                KeyPressed = false;  // Keypress status false for ESCAPE
                MyTb_Leave(sender, e);             
                return;
            }
            else if (e.KeyChar == '\r')
            { 
                // Clearing the character stops the text box from handling the Return key itself.
                e.KeyChar = '\x0000';
                KeyPressed = true;  // Keypress status true for RETURN
                MyTb_Leave(sender, e);              
                return;
            }
            else if (AdditionalKeyDecodes(e))
            {
                MyTb_Leave(sender, e);
                return;
            }
            // On the first real keystroke after a commit, a hex digit clears the box so the entry
            // replaces the old value instead of appending to it, and red text marks the entry as
            // uncommitted.
            if (!KeyPressed)
            {
                if (MyStrings.IsHex(e.KeyChar))
                    ((TextBox)sender).Text = "";
                ((TextBox)sender).ForeColor = Color.Red;
                KeyPressed = true;
            }
        }
        /// <summary>
        /// Virutal function to process other 
        /// inputs for classes based on MQTB
        /// class objects.
        /// </summary>
        /// <param name="e">Events for key entries.</param>
        /// <returns></returns>
        public virtual bool AdditionalKeyDecodes(KeyPressEventArgs e)
        {
            return false;
        }
        /// <summary>
        /// Process mouse double clicks
        /// </summary>
        /// <param name="sender">Holds the text box object address</param>
        /// <param name="e">Contains the event status</param>
        public void MyTb_DoubleClick(object sender, EventArgs e)
        {
            if (AllowDoubleClick)ProcessChange();
        }

        /// <summary>
        /// Process text box leave events.  This function 
        /// checks the KeyPressed flag to see if a valid 
        /// keystroke was entered.  If a valid keystroke was
        /// entered, it the data in the text box.
        /// </summary>
        /// <param name="sender">Holds the object that originated this call to
        /// the function </param>
        /// <param name="e">Holds the keystroke event status</param>
        public void MyTb_Leave(object sender, EventArgs e)
        {
            // Only a pending keystroke commits; an invalid entry shows a message and leaves Val
            // unchanged.
            if (KeyPressed) // See If A KeyStroke  Event Occured with this object since the last Leave event
            {
                if (IsValidEntry()) // If it did, see if it was a valid keystogke
                {
                    Val = ConvertEDT(); // If it was valid, convert it to an usgined integer
                    MyTb_Update(); // And process the change state
                }
               else  MessageBox.Show("Invalid Entry");
            }

            // Redrawing always runs, so an invalid or escaped entry is overwritten with the last
            // good value.
            ShowTbData(); // Note:  this statement occurs whether or not a keystroke event was enetered
            // Reset the keystroke event to falses to make sure the Processchange subroutine
            // only occurs after a keystroke event
            KeyPressed = false;
            TB.ForeColor = Color.Black;
        }

        /// <summary>
        /// Provides a slightly richer virtual subroutine over ProcessChange
        /// </summary>
        public virtual void MyTb_Update()
        {
            ProcessChange();
        }

        /// <summary>
        /// Valid entries into the rsuting text box have passed
        /// all content tests, are converted into a string, and 
        /// assigned to this property as a root interface to the 
        /// text box's contents.
        /// </summary>
        public ushort Val
        {
            get { return tbVal; }
            set { tbVal = value; }
        }
        /// <summary>
        /// Provides the show text box data function as a virtual function.
        /// </summary>
        public virtual void ShowTbData()
        {
            // Addresses are shown as three hex digits, so the range is 0 to 0xFFF.
            TB.Text = MyStrings.IntToHex(Val, 3);  
        }        

        /// <summary>
        /// Provides a virtual bool function that can be used 
        /// to indicate that the contents of the text box 
        /// conform with a valid format for the conversion
        /// function
        /// </summary>
        /// <remarks>
        /// Returns a bool value.  True indicates that the contents 
        /// of the resulting text box are free from syntax errors.
        /// </remarks>
        public virtual bool IsValidEntry()
        {
            return MyStrings.IsHex(TB.Text);
        }
        /// <summary>
        /// Provides a virtual ushort function that converts 
        /// the contents of the text box into an unsigned integer.
        /// using the <see cref="ZennoNex.MyStrings.HexToInt"/> function.
        /// </summary>
        /// <returns>
        /// Returns a ushort that contains the data entered in its
        /// text box
        /// </returns>
        public virtual ushort ConvertEDT()
        {
            return MyStrings.HexToInt(TB.Text);
        }
        /// <summary>
        /// Prcoesses changes to the contents of the 
        /// text box.
        /// </summary>
        public virtual bool ProcessChange()
        {
            // Base classes without their own change handling only report that nothing was done.
            MessageBox.Show("Doing Nothing");
            return true;
        }
    }
    public class DataBox : MyTb
    {
        
        public CheckBox CB;
        public PICRegister PR;
        private const int HexWidth = 25;
        private const int BinaryWidth = 73;

        public DataBox(TextBox TBx, PICRegister PRx, CheckBox CBx)
            :base (TBx)
        {
            PR = PRx;
            CB = CBx;
            CBx.CheckedChanged += new EventHandler(CBx_CheckedChanged);
        }

        public DataBox(PICRegister PRx)
        {
            PR = PRx;
        }

        public override void ShowTbData()
        {
   
            // In hex mode the value is shown as two digits and in binary mode as eight bits, so
            // the data register is treated as one byte.
            if (CB.Checked) TB.Text = MyStrings.IntToHex(Val, 2);
            else TB.Text = MyStrings.IntToBinary(Val, 8);


        }
        private void CBx_CheckedChanged(object sender, EventArgs e)
        {
            // The box is resized to fit two hex digits or eight binary digits.
            if (CB.Checked) { TB.Width = HexWidth; }
            else { TB.Width = BinaryWidth; }

            ShowTbData();
        }

        public override bool IsValidEntry()
        {
            if (CB.Checked) return (MyStrings.IsHex(TB.Text));
            else return (MyStrings.IsBinary(TB.Text));
        }

        public override ushort ConvertEDT()
        {
                if (CB.Checked) return MyStrings.HexToInt(TB.Text);
                else return MyStrings.BinaryToInt(TB.Text);
        }

        public override bool ProcessChange()
        {
            // With the port closed, the value is kept locally and reported as a success without
            // any write.
            if (PicCommDll.GlobalDUT.Global_SP.IsOpen)
                if (!GlobalDUT.Global_SP.WriteDUT(PR.tbAddr.TB.Text, MyStrings.IntToHex(Val, 2)))
                {
                    MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
                    return false;
                }
            
            return true;
        }
    }
 

    public class AddrBox : MyTb
    {
        private PICRegister PR;
        public AddrBox(TextBox TBx, PICRegister PRx)
            : base (TBx)
        {
            PR = PRx;
        }
        public override void ShowTbData()
        {

            TB.Text = MyStrings.IntToHex(Val, 3);
            // Only change the combobox status if a keypressed/ Return crror exists
            if (MyTb.KeyPressed)
                if (PicCommDll.SFRList.IsLoaded)
                {
                    string sfr_name = PicCommDll.SFRList.AddrToSFRName(TB.Text);
                    PR.cbxList.CBox.Text = sfr_name;
                    // Change the tool tips for any bit boxes which exist, showing the new register name
                    if (PR.tbData is BitBox) (PR.tbData as BitBox).ShowBitNames(PR.tbData as BitBox);
                }
        }

        public override bool ProcessChange()
        {
            if (PicCommDll.GlobalDUT.Global_SP.IsOpen)
            {
                string sVal;
                // Entering an address reads that register back from the target and refreshes the
                // data view, so the address box reads and the data box writes.
                if (!PicCommDll.GlobalDUT.Global_SP.ReadDUT(MyStrings.IntToHex(PR.AddrVal, 3), out sVal))
                {
                    MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
                    return false;
                }                
                PR.DataVal = MyStrings.HexToInt(sVal);
                // Passing tbData routes the redraw to the matching bit, slider or plain display.
                PR.ShowTbData(PR.tbData);
            }
            return true;
        }
    }// End of AddrBox Class

    public class MyComboBox
    {
        public ComboBox CBox;
        private PICRegister PR;
        private bool FillState = false;
        private string LastLabel = "";
        public static bool SuppressChangeInterrupt = false;

        public MyComboBox(PICRegister PRx, ComboBox cbx)
        {
            PR = PRx;
            CBox = cbx;
            cbx.SelectedIndexChanged += new EventHandler(CBox_SelectedIndexChanged);
            cbx.KeyUp += new KeyEventHandler(CBox_KeyUp);
        }
        public void FillCBox()
        {
            if (!PicCommDll.SFRList.IsLoaded)
                frmPicMcuComm.LoadDictionary();
            PicCommDll.SFRList.GetSFRNames(CBox);
            IsFilled = true;
        }

        public bool IsFilled
        {
            get
            {
                return FillState;
            }

            set
            {
                FillState = value;
            }
        }
        private void CBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label is saved before the suppress check so ESCAPE in the combo box can restore
            // it even while change handling is suppressed.
            LastLabel = CBox.Text;
            if (SuppressChangeInterrupt) return;
            string addr_str = "";
            if (PicCommDll.SFRList.SFRs.TryGetValue(((ComboBox)sender).Text, out addr_str))
            {
                // Go through the entire keypressed loop to write the current data to the target patric register
                MyTb.KeyPressed = true;
                PR.tbAddr.TB.Text = addr_str;
                PR.tbAddr.MyTb_Leave (PR.tbAddr.TB , null);
            }
        }

        public void CBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                CBox.Text = LastLabel;
            }
        }

    } // End of MyComboBox Class

    public class ObjectFocusMovement
    {
        List<object> objList;
        int NumberOfObjects = 0;


        public ObjectFocusMovement(List<object> ListOfObjects)
        {
            NumberOfObjects = ListOfObjects.Count;
            objList = ListOfObjects;
            foreach (object o in ListOfObjects)
            {
                if (o is TextBox) (o as TextBox).KeyDown += new KeyEventHandler(ObjFcsMvmnt_KeyDown);
                if (o is ComboBox) (o as ComboBox).KeyDown += new KeyEventHandler(ObjFcsMvmnt_KeyDown);
            }
        }
        public void ObjFcsMvmnt_KeyDown(object sender,KeyEventArgs e)
        {
            int indx = objList.IndexOf(sender);
            int newindx = -1;
            switch (e.KeyCode)
            {
                case Keys.Down:            
                    // Wraps around: Down on the last control goes to the first, and Up on the
                    // first goes to the last. Adding NumberOfObjects before subtracting keeps the
                    // index from going negative.
                    newindx = (indx + 1) % NumberOfObjects;
                    break;
                case Keys.Up:
                    newindx = (indx + NumberOfObjects -1) % NumberOfObjects;
                    break;
                case Keys.Left:
                    break;

            }
            if (!(newindx < 0))
            {
                // The target is cast to its own type, so the list may mix both kinds.
                if (objList[newindx] is TextBox) (objList[newindx] as TextBox).Focus();
                if (objList[newindx] is ComboBox) (objList[newindx] as ComboBox).Focus();
            }
        }
    } // End of the ObjectFocusMovement class
    public class BitControl
    {
        public Label lblToggle;
  
        public BitControl(Label lblX)
        {
            lblToggle = lblX;
            lblToggle.Click += new EventHandler(lblToggle_Click);
            // Double click also toggles, so a double click flips the bit twice and leaves it
            // unchanged.
            lblToggle.DoubleClick += new EventHandler(lblToggle_Click);
        }

        private void lblToggle_Click(object sender, EventArgs e)
        {
            if (lblToggle.Text == "1") lblToggle.Text = "0";
            else lblToggle.Text = "1"; 
        }

        public byte TxtBitVal
        {
            get 
            {
                if (lblToggle.Text == "1") return 1;
                else return 0;
            }
            set
            {
                if (value == 0) lblToggle.Text = "0";
                else lblToggle.Text = "1";
            }
        }

        public byte BitVal
        {
            get
            {
                return TxtBitVal;
            }

            set
            {
                TxtBitVal = value;
            }
        }
    }
    public class BitBox : DataBox
    {
        public static bool SuppressBitInterrupts = false;
        List<BitControl> Bits;

        public BitBox(PICRegister PRx, List<BitControl> BitList)
        :base (PRx)
        {
            Bits = BitList;
            foreach (BitControl b in BitList)
                b.lblToggle.TextChanged += new EventHandler(lblToggle_TextChanged);
        }

        /// <summary>
        /// Key function for bit index and bit value calculations
        /// </summary>
        /// <param name="sender">Holds the calling object address</param>
        /// <param name="e">Holds the event paramters</param>
        private void lblToggle_TextChanged(object sender, EventArgs e)
        {
            if (SuppressBitInterrupts) return;
            if (PicCommDll.GlobalDUT.Global_SP.IsOpen)
                ProcessChange();
        }


        /// <summary>
        /// Adds up the bit index and bit binary calcualtions to 
        /// <br></br>
        /// produce an eight bit integer, then sends the result
        /// <br></br>
        /// to the Val property.  Performs a target PIC register
        /// <br></br>
        /// write function.
        /// </summary>
        /// <returns></returns>
        public override bool ProcessChange()
        {
            // List order sets bit weight: the first control is bit 0 (value 1), the eighth is bit
            // 7 (value 128). For example, bits 0 and 2 set give 5.
            byte bindx = 1;
            byte data_holder = 0;
            foreach (BitControl b in Bits)
            {
                if (b.BitVal == 1) data_holder = (byte)(data_holder | bindx);
                bindx <<= 1;
            }
            
            Val = data_holder;


            return base.ProcessChange();
        }

 
        /// <summary>
        /// Show bit status funtion for BitBox.
        /// 1.  Controls the status of the bit control array.
        /// 2.  Disables the bit box interrupts so that
        /// <br></br>
        /// show bits won't cause a false write.
        /// </summary>
        public override void ShowTbData()
        {

            byte bindx = 1;
            // Suppression stops each label change from writing a partial byte back to the target
            // while the bits are redrawn.
            SuppressBitInterrupts = true;
            foreach (BitControl b in Bits)
            {
                if ((Val & bindx) != 0) b.BitVal = 1;
                else b.BitVal = 0;
                bindx <<= 1;
            }
            SuppressBitInterrupts = false;

        }

        /// <summary>
        /// Processes the tool tip of the bit boxes that
        /// contain the enhanced bit controls.
        /// </summary>
        /// <param name="BB">Bit Box Object</param>
        public void ShowBitNames(BitBox BB)
        {
            ToolTip tt = null;
            string RegName = PR.cbxList.CBox.Text;   // Get the current comboBox Name to pick up the bit names in it
            // A Tag below 100 uses the main form's tooltip; a Tag of 100 or more selects the bit
            // register form whose Tag matches. If none matches, tt stays null.
            if (PR.Tag < 100) tt = frmPicMcuComm.toolTip1;  // Check the Data Tag to discover the target tool tip to change
            else                                            // If it's >= 100 in value
            {
                foreach (object f in frmPicMcuComm.FrmList)
                    if (f is frmPicBitReg) 
                        if ((int)(f as frmPicBitReg).Tag == PR.Tag)
                        {
                            tt = (f as frmPicBitReg).toolTip1;
                            break;
                        }
            }

            if (SFRList.BitNames.ContainsKey(RegName))
            {
                string[] name_buff = SFRList.BitNames[RegName];
                int bindx = 0;
                foreach (BitControl b in BB.Bits)
                {
                    // Assumes the name array has at least as many entries as there are bit
                    // controls.
                    tt.SetToolTip(b.lblToggle, name_buff[bindx++]);
                }
            }
            else
            {
                foreach (BitControl b in BB.Bits)
                {
                    tt.SetToolTip(b.lblToggle, "");
                }
            }
        }
    }// End of BitBox class
    /// <summary>
    /// Provides a data object that interacts with a horizontal slider
    /// for LED brightness and other control functnions
    /// </summary>
    public class SliderBox : DataBox
    {
        public HScrollBar hsData;
        public Label lblData;

        public SliderBox(PICRegister PRx, HScrollBar HSx, Label LBLx)
            : base(PRx)
        {
            hsData = HSx;
            lblData = LBLx;
            hsData.Scroll += new ScrollEventHandler(hsData_Scroll);
        }

        private void hsData_Scroll(object sender, ScrollEventArgs e)
        {
            if (PicCommDll.GlobalDUT.Global_SP.IsOpen)
                ProcessChange();
            
        }
        public override bool ProcessChange()
        {
            // The slider position becomes the data value directly, so the slider's range sets the
            // range that can be written.
            Val = (ushort)hsData.Value;
            lblData.Text = MyStrings.IntToHex(Val,2);
            // Lets the label repaint while the scroll event is still being handled.
            Application.DoEvents();
            return (base.ProcessChange());
           
        }
        public override void ShowTbData()
        {

            // Assigning a value outside the slider's minimum and maximum throws.
            hsData.Value = Val;
            lblData.Text = MyStrings.IntToHex(Val,2);
            Application.DoEvents();
            
        }
    }// End of SliderBox class

    public class TestBox : MyTb
    {
        public TestBox(TextBox TBx)
            : base(TBx)
        {
        }

        public override ushort ConvertEDT()
        {
            // Parsing cannot fail here because IsValidEntry has already limited the text to 0 to
            // 255.
            return (ushort.Parse(TB.Text));
        }

        public override bool IsValidEntry()
        {
            int num;
            try
            {
                num = Int32.Parse(TB.Text);
            }
            catch
            {
                return false;
            }
            // Test numbers are limited to 0 to 255.
            if (num > 255) return false;
            if (num < 0) return false;
            return true;
        }

        public override bool AdditionalKeyDecodes(KeyPressEventArgs e)
        {
            int EntryDelta = 0;
            switch (e.KeyChar)
            {
                case '+':
                    EntryDelta = 1;
                    break;
                case '-':
                    EntryDelta = -1;
                    break;
                default:
                    return false;
            }
            // Replacing '+' or '-' with a space stops it from landing in the box, and returning
            // true commits through the leave handler.
            e.KeyChar = ' ';
            EntryDelta += Val;
            // The step is checked in int before the ushort cast, so 0 minus 1 gives a message
            // instead of wrapping to 65535.
            if ((EntryDelta > 255) || (EntryDelta < 0))
            {
                MessageBox.Show("Test number limit reached");
                return true;
            }

            Val = (ushort)EntryDelta;
            MyTb_Update();
            return true;

        }

        public override void ShowTbData()
        {
  
            TB.Text = Val.ToString();
            
        }

        public override bool ProcessChange()
        {
            // Unlike the register writes, this does not check IsOpen before sending the test.
            if (GlobalDUT.Global_SP.TestDUT(Val.ToString()) == false)
            {
                MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
                return false;
            }
            else return true;
        }
    }// End of TestBox class

    /// <summary>
    /// Provides a display/change for a refresh mode mnemonics
    /// </summary>
    public class RefreshModeLabel : Label
    {
        public enum RefreshModes { Off = 0, Read = 1, Write = 2 };
        RefreshModes RefreshMode = RefreshModes.Read;        
        Label lbl;
        PICRegister PR;
        /// <summary>
        /// The string is indexed by the enum value: Off 0 is '-', Read 1 is 'R', Write 2 is 'W'.
        /// </summary>
        string ModeChar = "-RW";
        /// <summary>
        /// Constructor for label based indictor of refresh mode
        /// function.
        /// </summary>
        /// <param name="pr">Host PIC register</param>
        /// <param name="TargetLabel">Label to depict</param>
        public RefreshModeLabel(PICRegister pr, Label TargetLabel)
        {
            PR = pr;
            lbl = TargetLabel;
            lbl.Cursor = Cursors.Hand;
            lbl.Click += new EventHandler(lbl_Click);
        }
        /// <summary>
        /// Handles the change of the refresh mode when the user 
        /// clickes on the label for the display refresh control 
        /// mnemonic.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Mouse paramters</param>
        private void lbl_Click(object sender, EventArgs e)
        {
            // Each click steps through Off, Read, Write and back to Off.
            switch (RefreshMode)
            {
                case RefreshModes.Off:
                    RefreshMode = RefreshModes.Read;
                    break;
                case RefreshModes.Read:
                    RefreshMode = RefreshModes.Write;
                    break;
                default:
                    RefreshMode = RefreshModes.Off;
                    break;
            }
            ShowLabel();
            return;
            
        }
        /// <summary>
        /// Lets the system see or change the MODE setting
        /// for this pic register as an enum
        /// </summary>
        public RefreshModes Mode
        {
            get
            {
                return RefreshMode;
            }
            set
            {
                RefreshMode = value;
                ShowLabel();
            }
        }
        /// <summary>
        /// Lets the system see or change the refresh mode as a string.
        /// </summary>
        public string ModeString
        {
            get
            {
                switch (RefreshMode)
                {
                    case RefreshModes.Write: return "WRITE";
                    case RefreshModes.Read: return "READ";
                    default: return "OFF";
                }
            }
            set
            {
                switch (value)
                {
                    case "WRITE": RefreshMode = RefreshModes.Write; break;
                    case "READ": RefreshMode = RefreshModes.Read; break;
                    // Any string other than WRITE or READ, including a different case, becomes
                    // Off.
                    default: RefreshMode = RefreshModes.Off; break;
                }
                ShowLabel();
            }
        }


        private void ShowLabel()
        {
            lbl.Text = ModeChar[(int)RefreshMode].ToString();

        }

        public override string ToString()
        {
            return (ModeChar[(int)RefreshMode].ToString());
        }
    }// End of RefreshModeLabel Class
}
