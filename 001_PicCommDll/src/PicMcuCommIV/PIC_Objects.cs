using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using ZennoNex;
using PicCommDll;

namespace PicMcuCommIV
{
    #region The PICRegister Class

    /// <summary>
    /// The PICRegister Class
    /// Essentially the registe box where on reads and writes data to the
    /// PIC
    /// 
    /// Initialized with 3 different constructors to accomodate
    /// 8-bit registers
    /// configuration bit registers using check boxes
    /// configuration bit registers using a trackbar
    /// 
    /// 
    /// </summary>
    public class PICRegister
    {
        /// <summary>
        /// Pointer to title box - displays a name if the address is recognized
        /// </summary>
        public AddrBox tbAddr;

        /// <summary>
        /// Pointer to the data transaction box
        /// Either an 8-bit data box or an array of bit-boxes
        /// </summary>
        public DataBox tbData;

        /// <summary>
        /// Another control to display the data
        /// </summary>
        public MyComboBox cbxList;

        #region Constructors
        /// <summary>
        /// Create a PIC Register Object
        /// </summary>
        /// <param name="TB1">Address TextBox</param>
        /// <param name="TB2">Data Textbox</param>
        /// <param name="CB">Hex/Binary selection Checkbox</param>
        /// <param name="CBX">Description/Address Change Combobox</param>
        public PICRegister(
            TextBox TB1,
            TextBox TB2,
            CheckBox CB,
            ComboBox CBX,
            Label LBL)
        {
            // The address box is created before the data box, which the combo and address handlers
            // reach through this object.
            tbAddr = new AddrBox(TB1, this);
            tbData = new DataBox(TB2, this, CB);
            cbxList = new MyComboBox(this, CBX);
            rfm = new RefreshModeLabel(this, LBL);
        }

        /// <summary>
        /// Create a Bit PIC Register Object - Selection controls done with BitControl boxes
        /// </summary>
        /// <param name="CBX">Description/Address Combobox</param>
        /// <param name="TB1">Address Textbox</param>
        /// <param name="BCx">BitControl list</param>
        public PICRegister(
            ComboBox CBX,
            TextBox TB1,
            List<BitControl> BCx
            )
        {
            // The bit and slider forms leave rfm null, and their data boxes have no CheckBox, so
            // code must not rely on either for these registers.
            tbData = new BitBox(this, BCx);
            tbAddr = new AddrBox(TB1, this);
            cbxList = new MyComboBox(this, CBX);
        }

        /// <summary>
        /// Create a Bit Pic Register Object - Selection entry using HScrollbar slider box
        /// </summary>
        /// <param name="CBX">Description/Address Combobox</param>
        /// <param name="TB1">Address Textbox</param>
        /// <param name="HSx">HScrollbar</param>
        public PICRegister(
            ComboBox CBX,
            TextBox TB1,
            HScrollBar HSx
            )
        {
            tbData = new SliderBox(this, HSx);
            tbAddr = new AddrBox(TB1, this);
            cbxList = new MyComboBox(this, CBX);
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// registers address - from tbAddr
        /// </summary>
        public UInt16 AddrVal
        {
            get { return tbAddr.Val; }
            set { tbAddr.Val = value; }
        }

        /// <summary>
        /// registers data value: either from direct function or from bit control box
        /// </summary>
        public UInt16 DataVal
        {
            get { return tbData.Val; }
            set { tbData.Val = value; }
        }
        #endregion

        #region Class Methods
        /// <summary>
        /// Method called by receive thread during the processing of register 
        /// information.
        /// </summary>
        /// <param name="sender"></param>
        public void ShowTbData(object sender)
        {
            // BitBox and SliderBox derive from DataBox, so the derived types are tested first; the
            // order must stay most-derived first. ShowTbData is virtual, so each call already
            // reaches the override.
            if (sender is BitBox) ((BitBox)sender).ShowTbData();
            else if (sender is SliderBox) ((SliderBox)sender).ShowTbData();
            else if (sender is DataBox) ((DataBox)sender).ShowTbData();
        }
        #endregion
        
        public int Tag;

        public RefreshModeLabel rfm;
        /// <summary>
        /// Shared by every register instance.
        /// </summary>
        public static PicStuff.PICComm SP;
    }
    #endregion

    #region MyTb

    /// <summary>
    /// The Textbox Class of this control set
    /// This class is the producer of all user interface
    /// events
    /// The Enter and Escape keys, as well as the lost of control method 
    /// is capture by the class/methods defined here and the exchange interaction
    /// place in the form - just one of the many mistakes I've found in this code
    /// 
    /// Enter fires an event where the class takes complete control of the interaction
    /// 
    /// Try to mitigate this by placing all constraint checking on the characters
    /// entered.  I've taken care of this step by singling out hex numbers but
    /// not addresses or other character constraints.
    /// 
    /// </summary>
    public class MyTb
    {
        /// <summary>
        /// needed to remember if a character was pressed and not escaped
        /// if lost of control, then either fire the enter mechanism or not
        /// In all cases, the ForeColor is restored after the entry has been made
        /// </summary>
        public static bool KeyPressed = false;

        private UInt16 tbVal;

        /// <summary>
        /// The textbox managed by this object
        /// </summary>
        public TextBox TB;

        /// <summary>
        /// The realtime value of the entry tbVal
        /// </summary>
        public UInt16 Val
        {
            get { return tbVal; }
            set { tbVal = value; }
        }

        /// <summary>
        /// Can be overridden or disabled to reduce unwanted entries from transmission
        /// </summary>
        public static bool AllowDoubleClick = true;

        /// <summary>
        /// Basic textbox constructor - similar to the microsoft tb object
        /// </summary>
        /// <param name="TBx"></param>
        public MyTb(TextBox TBx)
        {
            TB = TBx;

            //Setup MyTb event handling
            TB.KeyPress += new KeyPressEventHandler(this.MyTb_KeyPress);
            TB.Leave += new EventHandler(MyTb_Leave);
            TB.DoubleClick += new EventHandler(MyTb_DoubleClick);

        }

        /// <summary>
        /// Basic default constructor - used in derriving objects
        /// </summary>
        public MyTb()
        { }


        /// <summary>
        /// Method to handle KeyPress events fired by the derrived class
        /// 
        /// Escape - ignore current string and return to edit
        /// Enter - Fire enter method and abandon edit
        /// 
        /// clear text contents if first hex character is entered
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape: clearing KeyPressed before Leave makes Leave only redisplay the stored value,
            // discarding the typed text.
            if (e.KeyChar == (char)Keys.Escape)
            {
                KeyPressed = false;
                MyTb_Leave(sender, e);
            }
            else if (e.KeyChar == '\r')
            {
                // Enter: the key is swallowed so the TextBox does not beep or insert it, and
                // KeyPressed forces Leave to validate and apply the text.
                e.KeyChar = '\0';
                KeyPressed = true;
                MyTb_Leave(sender, e);
            }
            else
            {
                if (AdditionalKeyDecodes(e))
                {
                    MyTb_Leave(sender, e);
                }
                else
                {
                    // On the first key of a new edit, a hex key replaces the old text rather than
                    // appending, and the red colour marks the entry as pending until Leave.
                    if (!KeyPressed)
                    {
                        if (MyStrings.IsHex(e.KeyChar))
                            ((TextBox)sender).Text = "";

                        ((TextBox)sender).ForeColor = Color.Red;
                        KeyPressed = true;
                    }
                }
            }
        }

        /// <summary>
        /// To be used in any derived class to define other character decodes
        /// </summary>
        /// <param name="e">Key Press Event Arguments Object</param>
        /// <returns>true- any additional decodes are valid - use for fucntions
        /// to send out whenever a particular key is pressed
        /// IncrementTb - sends out a new value based on the pressed key</returns>
        public virtual bool AdditionalKeyDecodes(KeyPressEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Double click processing (if enabled)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyTb_DoubleClick(object sender, EventArgs e)
        {
            if (AllowDoubleClick)
                ProcessChange();
        }


        /// <summary>
        /// Method to catch leave a text box event
        /// 
        /// Called by an escape key or an enter key
        /// 
        /// If string pressed and string is not an escape string
        /// check the validity of the string
        /// 
        /// if the string is valid, then convert the string into an
        /// unsigned integer and perform the specified MyTb_Update method.
        /// 
        /// if error, then advise user to re-enter
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyTb_Leave(object sender, EventArgs e)
        {

            // Text is applied only when an edit is pending, so focus leaving an untouched box only
            // redisplays the value.
            if (KeyPressed)
            {

                if (IsValidEntry())
                {
                    // Val is set before MyTb_Update so ProcessChange sends the new value.
                    Val = ConvertEDT();
                    MyTb_Update();
                }
                else
                    MessageBox.Show("Invalid Entry");

            }

            // Redisplay always runs, normalising the text, or restoring it after Escape or an
            // invalid entry.
            ShowTbData();

            KeyPressed = false;
            TB.ForeColor = Color.Black;
        }

        /// <summary>
        /// Method to call after TB_Leave - enables conversion of 
        /// strings to integer followed by some action before displaying
        /// infomrmation
        /// </summary>
        public virtual void MyTb_Update()
        {
            ProcessChange();
        }

        /// <summary>
        /// Default method to process tb entries
        /// </summary>
        public virtual void ShowTbData()
        {
            TB.Text = MyStrings.IntToHex(Val, 3);
        }

        /// <summary>
        /// Validity Check - used by MyTb_Leave
        /// </summary>
        /// <returns>true is string can be converted into an unsigned integer</returns>
        public virtual bool IsValidEntry()
        {
            return MyStrings.IsHex(TB.Text);
        }

        /// <summary>
        /// Called by MyTb_Leave if the entry is valid
        /// </summary>
        /// <returns></returns>
        public virtual UInt16 ConvertEDT()
        {
            return MyStrings.HexToInt(TB.Text);
        }

        /// <summary>
        /// Place holder for the derrived classes to perform class dependent
        /// action from MyTb_Update
        /// </summary>
        public virtual void ProcessChange()
        {
            // Derived classes are expected to override this; the base only reports that nothing
            // was done.
            MessageBox.Show("Doing Nothing");
        }
    }
    #endregion

    #region DataBox

    /// <summary>
    /// A type of textbox that can convert numbers to Hex or Binary
    /// 
    /// Positions and Resizes text box depending on "checked" setting
    /// of the tbSelect parent box.
    /// </summary>
    public class DataBox : MyTb
    {
        public CheckBox CB;
        public PICRegister PR;
        private const int HexWidth = 25;
        private const int BinaryWidth = 73;

        /// <summary>
        /// Constructor to manage the width change as well as the number
        /// conversion string from hex to binary and back
        /// </summary>
        /// <param name="TBx">Textbox displays the data</param>
        /// <param name="PRx">Parent object - registry 8 bit holding object</param>
        /// <param name="CBx">Selects hex or binary number display</param>
        public DataBox(
            TextBox TBx, 
            PICRegister PRx,
            CheckBox CBx)
            : base(TBx)
        {
            PR = PRx;
            CB = CBx;

            CBx.CheckedChanged += new EventHandler(CBx_CheckedChanged);
        }

        /// <summary>
        /// Default constructor only initializes the parent class
        /// </summary>
        /// <param name="PRx"></param>
        public DataBox(PICRegister PRx)
        {
            PR = PRx;
        }

        /// <summary>
        /// Data display - overloaded to properly display either hex or binary representation
        /// of the data.
        /// </summary>
        public override void ShowTbData()     // Overloaded to enable binary display
        {
            // A checked box means hex with two digits, unchecked means eight binary digits. CB is
            // null in the bit and slider forms, which override this method.
            if (CB.Checked)
                TB.Text = MyStrings.IntToHex(Val, 2);
            else
                TB.Text = MyStrings.IntToBinary(Val, 8);
        }

        /// <summary>
        /// Dominant method to configure the textbox size - checkbox selection change
        /// forces an update to the displayed string.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CBx_CheckedChanged(object sender, EventArgs e)
        {
            // Width follows the display format: 25 for two hex digits, 73 for eight binary digits.
            if (CB.Checked)
                TB.Width = HexWidth;
            else
                TB.Width = BinaryWidth;

            ShowTbData();
        }

        public override bool IsValidEntry()     // Overloaded entry check
        {
            if (CB.Checked)
                return MyStrings.IsHex(TB.Text);
            else
                return MyStrings.IsBinary(TB.Text);
        }

        public override UInt16 ConvertEDT()     // Overloaded to convert
        {
            if (CB.Checked)
                return MyStrings.HexToInt(TB.Text);
            else
                return MyStrings.BinaryToInt(TB.Text);
        }

        public override void ProcessChange()    // Overloaded to write data to pic
        {
            if (GlobalDUT.Global_SP.IsOpen)
            {
                // The address is sent as the box text and the value as two hex digits, so only the
                // low byte of Val is written.
                if (GlobalDUT.Global_SP.WriteDUT(PR.tbAddr.TB.Text, MyStrings.IntToHex(Val, 2)) == false)
                MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
            }
        }
    }
    #endregion

    #region AddrBox
   
    /// <summary>
    /// The AddrBox box is the address box for the register control widget
    /// </summary>
    public class AddrBox : MyTb
    {
        private PICRegister PR;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="TBx">Address string textbox</param>
        /// <param name="PRx">Parient Control - PICRegister box</param>
        public AddrBox(
            TextBox TBx, 
            PICRegister PRx) 
            : base(TBx)
        {
            PR = PRx;

        }
        
        /// <summary>
        /// Overload showing the address in a memory programmer type format
        /// Also shows the address name if it is known.
        /// </summary>
        public override void ShowTbData()   
        {
            TB.Text = MyStrings.IntToHex(Val, 3);

            // The name lookup runs only during an applied edit, since KeyPressed is still set
            // inside MyTb_Leave when this is called.
            if (KeyPressed && SFRList.IsLoaded)
            {
                string tmp = SFRList.AddrToSFRName(TB.Text);
                PR.cbxList.CBox.Text = tmp;

                // Bit-style registers also refresh their per-bit tooltips for the newly named
                // register.
                if (PR.tbData is BitBox)
                {
                    ((BitBox)PR.tbData).ShowBitNames((BitBox)PR.tbData);
                }
            }
        }
        
        /// <summary>
        /// Overload definition to accommodate data refresh capability specific
        /// to pic communications
        /// </summary>
        public override void ProcessChange()    
        {
            if (GlobalDUT.Global_SP.IsOpen)
            { 
               string tmp;
               
               // Reading the register is how an address change takes effect: the new address is
               // read back and the data controls are refreshed. A failed read leaves the old data
               // shown.
               if (GlobalDUT.Global_SP.ReadDUT(
                    MyStrings.IntToHex(PR.AddrVal, 3),
                    out tmp) == false)
               {
                    MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
                    return;
               }

                PR.DataVal = MyStrings.HexToInt(tmp);
                PR.ShowTbData(PR.tbData);
            }
        }
    }
    #endregion

    #region MyComboBox
    /// <summary>
    /// Combo Box class to designate the addresses associated with register boxes
    /// </summary>
    public class MyComboBox
    {
        /// <summary>
        /// parent process 
        /// </summary>
        private PICRegister PR;
        
        /// <summary>
        /// The combobox
        /// </summary>
        public ComboBox CBox;

        /// <summary>
        /// Backing store for IsFilled
        /// </summary>
        bool FillState;

        /// <summary>
        /// Nicer way to kill interrupts
        /// </summary>
        public static bool SuppressChangeInterrupt = false;

        /// <summary>
        /// Constructor to map combobox entries to PICRegister structure
        /// </summary>
        /// <param name="PRx"></param>
        /// <param name="cbx"></param>
        public MyComboBox(PICRegister PRx, ComboBox cbx)
        {
            PR = PRx;
            CBox = cbx;

            // Set up an event handler for combobox item changes
            cbx.SelectedIndexChanged += new EventHandler(CBox_SelectedIndexChanged);

            // Set up event handler for key up to restore the last selection
            cbx.KeyUp += new KeyEventHandler(CBox_KeyUp);
        }

        /// <summary>
        /// Process to process a "standardized)" dictionary file for use in the comboboxes
        /// Search runs through each configuration and returns the count but there seems
        /// to be a need for a Boolean return to force a more judicious use of this functio
        /// but not sure I really need it.
        /// </summary>
        public void FillCBox()
        {

            // Loads the dictionary on first use so SFRs is filled before it is listed.
            if (!SFRList.IsLoaded)
                frmPicMcuComm.LoadDictionary();

            // Cleared first so refilling does not duplicate entries.
            CBox.Items.Clear();

            foreach (KeyValuePair<string, string> tmp in SFRList.SFRs)
            {
                CBox.Items.Add(tmp.Key);
            }

            IsFilled = true;
        }

        /// <summary>
        /// A place holder for now...at least I can test on it.
        /// </summary>
        public bool IsFilled
        {
            get { return FillState; }
            set { FillState = value; }
        }

        string LastLabel = "";      // captured after a selection
        /// <summary>
        /// Combobox selection made - update the address and the data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured before the suppression test, so Escape can restore the label even while
            // change handling is suppressed.
            LastLabel= CBox.Text;

            if (SuppressChangeInterrupt)
               return;

            string tmp = "";

            // A name not found in the dictionary leaves the address unchanged.
            if (SFRList.SFRs.TryGetValue(((ComboBox)sender).Text, out tmp))
            {
                // KeyPressed is set so MyTb_Leave treats the loaded address text as a pending edit
                // and applies it.
                MyTb.KeyPressed = true;     // Doesn't matter, pretend another keypress occurs
                PR.tbAddr.TB.Text = tmp;    // load the new address and update
                 // This MyTb_Leave also calls MyTb_Update where processing normally occurs.
                PR.tbAddr.MyTb_Leave(PR.tbAddr.TB, null);
            }
        }

        /// <summary>
        /// A control that allows you to escape an edit reverting to the last string
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                CBox.Text = LastLabel;
        }
    }
    #endregion

    #region ObjectFocusMovement

    /// <summary>
    /// My attempt to provide some level of object navigation.
    /// implementation is a bit cumbersome and messy.  Should really
    /// standardize on one interface class to handle all user
    /// interactions.
    /// </summary>
    public class ObjectFocusMovement
    {
        private int NumberOfObjects;
        private List<object> objList;

        public ObjectFocusMovement(List<object> ListOfObjects)
        {
            NumberOfObjects = ListOfObjects.Count;
            objList = ListOfObjects;

            foreach (Object obj in ListOfObjects)
            {
                if (obj is System.Windows.Forms.TextBox)
                    ((TextBox)obj).KeyDown += new KeyEventHandler(ObjFcsMvmnt_KeyDown);
                if (obj is System.Windows.Forms.ComboBox)
                    ((ComboBox)obj).KeyDown += new KeyEventHandler(ObjFcsMvmnt_KeyDown);
            }
        }

        public void ObjFcsMvmnt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {


            // A sender not in the list gives -1, so Down moves to the first item; Up then computes
            // NumberOfObjects-2, which wraps oddly.
            int BoxSpot = objList.IndexOf(sender);
            int NewLocation = -1;

            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Down:
                    // Focus wraps both ways; e.g. with 4 items Down from 3 goes to 0 and Up from 0
                    // goes to 3.
                    NewLocation = (BoxSpot + 1) % NumberOfObjects;
                    break;
                case System.Windows.Forms.Keys.Up:
                    NewLocation = (BoxSpot + NumberOfObjects - 1) % NumberOfObjects;
                    break;
                case System.Windows.Forms.Keys.Left:
                    break;
                default:
                    break;
            }

            if (NewLocation >= 0)
            {
                // The target is cast to its own type, so the list may mix both kinds of control.
                if (objList[NewLocation] is System.Windows.Forms.TextBox)
                {
                    ((TextBox)objList[NewLocation]).Focus();
                }

                if (objList[NewLocation] is System.Windows.Forms.ComboBox)
                {
                    ((ComboBox)objList[NewLocation]).Focus();
                }
            }
        }
    }
    #endregion

    #region BitControl and BitBox

    /// <summary>
    /// Simple number toggler - I attempted to create a small derrived control
    /// but Visual Studio doesn't have a mechansim to easily compile a bunch of differend
    /// types of controls into a single dll.  no mechanism to easily provide the binary
    /// needed for the control that you can drag and drop without interrupting the build
    /// </summary>
    public class BitControl
    {
        /// <summary>
        /// In order to capture click events, class is built around
        /// label objects
        /// </summary>
        public Label lblToggle;

        /// <summary>
        /// The constructor assign the object pointer that will be manipulated
        /// by the routine and associates its most used events to the toggle process
        /// </summary>
        /// <param name="lblX"></param>
        public BitControl(Label lblX)
        {
            lblToggle = lblX;

            lblToggle.Click += new EventHandler(lblToggle_Click);
            // DoubleClick is also wired so a fast second click still toggles instead of being
            // absorbed.
            lblToggle.DoubleClick += new EventHandler(lblToggle_Click);
        }

        /// <summary>
        /// Toggle process whenever label is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblToggle_Click(object sender, EventArgs e)
        {
            if (lblToggle.Text == "1")
                lblToggle.Text = "0";
            else
                lblToggle.Text = "1";

        }

        /// <summary>
        /// Returns a byte data type of the value of the control
        /// 
        /// Writes a byte data type into the control for a 0 or 1
        /// </summary>
        public byte TxtBitVal
        {
            get
            {

                if (lblToggle.Text == "1")
                    return 1;
                else
                    return 0;
            }
            set
            {
                // Any non-zero value shows "1".
                if (value == 0)
                    lblToggle.Text = "0";
                else
                    lblToggle.Text = "1";
            }
        }

        /// <summary>
        /// same as TxtBitValue
        /// </summary>
        public byte BitVal
        {
            get { return TxtBitVal; }
            set { TxtBitVal = value; }
        }
    }

    /* This object organizes the bit controls ^^^ into a register with a single
    definition - the advantage here is that you can define the description/address
    field assoiocated with the register and the bit labels when hoovering the mouse
    over the control.
    */
    /// <summary>
    /// A wonderful object to control 8 bits represented as Toggle Labels
    /// </summary>
    public class BitBox : DataBox
    {
        private List<BitControl> Bits;


        /// <summary>
        /// BitBox Constructor
        /// </summary>
        /// <param name="PRx">Parent registry control object</param>
        /// <param name="BitList">list of 8 bit controls</param>
        public BitBox(
            PICRegister PRx,
            List<BitControl> BitList)
            : base(PRx)
        {
            Bits = BitList;
            foreach (BitControl bc in BitList)
            {
                // Any label text change, whether by click or by code, raises a write unless bit
                // interrupts are suppressed.
                bc.lblToggle.TextChanged += new EventHandler(lblToggle_TextChanged);
            }
        }

        public static bool SuppressBitInterrupts = false;

        /// <summary>
        /// Event handler for a text change event within the text boxes.
        /// Event fired only if a port is open.  A good idea would be to 
        /// have an event fired to detect port status changes so that bit
        /// events and write fail would be suppressed within their respective
        /// control structures.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblToggle_TextChanged(object sender, EventArgs e)
        {
            if (!SuppressBitInterrupts)
            {
                if (GlobalDUT.Global_SP.IsOpen)
                    ProcessChange();
            }
        }

        /// <summary>
        /// Overload to customize the generation of data to be sent from an individual
        /// bit control to adjacient bit controls within the same register group
        /// </summary>
        public override void ProcessChange()        // Overloaded to process bit changes
        {
            // The first control in the list is bit 0; e.g. list values 1,0,1 give 0x05. Only eight
            // bits fit in the byte.
            byte BitMask = 0x01;
            byte tmpVal = 0;

            foreach (BitControl bc in Bits)
            {
                if (bc.BitVal == 1)
                    tmpVal |= BitMask;

                BitMask <<= 1;
            }

            Val = tmpVal;
            base.ProcessChange();


        }

        /// <summary>
        /// Overload to move the packed data in the bit control to
        /// the bit controls - makes it easy to share a common memory
        /// </summary>
        public override void ShowTbData()          // Overloaded to process bit changes
        {
            byte BitMask = 0x01;
            int tmpVal = Val;


            // Suppression stops each label change from writing the register again while the read
            // value is being spread to the bits. The flag is static and shared across all bit
            // boxes.
            SuppressBitInterrupts = true;

            foreach (BitControl bc in Bits)
            {
                if ((tmpVal & BitMask) != 0)
                    bc.BitVal = 1;
                else
                    bc.BitVal = 0;
                BitMask <<= 1;
            }

            SuppressBitInterrupts = false;
        }

        /// <summary>
        /// Captures specific Dictionary Bit labels (if they exist) to the
        /// tool tip entry...also allows a generic method to attract bit label
        /// defitions from any control within the system that is correctly 
        /// associated with a bitbox control
        /// </summary>
        /// <param name="BB">Bit control box object</param>
        public void ShowBitNames(BitBox BB)
        {
            ToolTip tmpToolTip = null;
            string tmp = PR.cbxList.CBox.Text;

            // Tags below 100 use the main form's tooltip; others use the bit-register form whose
            // Tag matches. If none matches, tmpToolTip stays null and SetToolTip throws.
            if (PR.Tag < 100)
                tmpToolTip = frmPicMcuComm.toolTip1;
            else
            {
                foreach (object frm in frmPicMcuComm.FrmList)
                {
                    if (frm is frmPicBitReg && (int)((frmPicBitReg)frm).Tag == PR.Tag)
                    {
                        tmpToolTip = ((frmPicBitReg)frm).toolTip1;
                        break;
                    }
                }
            }


            if (SFRList.BitNames.ContainsKey(tmp))
            {
                string[] BitTitles = SFRList.BitNames[tmp];

                int index = 0;
                foreach (BitControl bc in BB.Bits)
                {
                    // Assumes the bit name array has at least as many entries as controls, else
                    // indexing throws.
                    tmpToolTip.SetToolTip(bc.lblToggle, BitTitles[index++]);
                }
            }
            else
            {
                foreach (BitControl bc in BB.Bits)
                {
                    tmpToolTip.SetToolTip(bc.lblToggle, "");
                }

            }
        
        }

    }
    #endregion

    #region SliderBox
    
    /// <summary>
    /// DataBox object that takes an HScrollbar as the controling entity
    /// for data exchange
    /// </summary>
    public class SliderBox : DataBox
    {
        public HScrollBar hsData;
        public SliderBox(
            PICRegister PRx,
            HScrollBar HSx)
            : base(PRx)
        {
            hsData = HSx;

            hsData.Scroll += new ScrollEventHandler(hsData_Scroll);
        }
        /// <summary>
        /// Used picregister entry do that value written to the scrollbar
        /// is updated in the combobox for a more timely update.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // THis real handles the data exchange bewteen the scrollbar and the 
        // combobox - the I gotta call this routine to set the PR.DataVal
       
        void hsData_Scroll(object sender, ScrollEventArgs e)
        {
            if (GlobalDUT.Global_SP.IsOpen)
                ProcessChange();

        }   

        public override void ProcessChange()
        {
            // The byte cast keeps only the low eight bits of the scroll position.
            Val = (byte)hsData.Value;
            base.ProcessChange();
        }

       
        public override void ShowTbData()       // Overload
        {
            // Setting Value does not raise Scroll, so showing read data does not write back. A
            // value outside the bar's Minimum..Maximum throws.
            hsData.Value = Val;

            // Force an update now
            Application.DoEvents();
        }
    }
    #endregion

    #region TestBox

    /// <summary>
    /// This class was used in early checkouts of the stream and TX/RX timing
    /// Useful as a code exercise only as it is not really used except maybe
    /// by EchoTest....but that function is no longer available.
    /// Has a nice increment function that keeps a test entry class therefore
    /// keeping the value in the context.
    /// </summary>
    public class TestBox : MyTb
    {
        /// <summary>
        /// Constructor enables the MyTB communication methods via efferent copy
        /// </summary>
        /// <param name="TBx">Textbox object</param>
        public TestBox(TextBox TBx)
            : base(TBx)
        { }

        /// <summary>
        /// Overload to convert string to unsigned int
        /// </summary>
        /// <returns>unsigned int</returns>
        public override UInt16 ConvertEDT()     // Overloaded to convert
        {
            return UInt16.Parse(TB.Text);
        }

        /// <summary>
        /// Overload to validate entry
        /// </summary>
        /// <returns>true if valid</returns>
        public override bool IsValidEntry()     // Overloaded to val num entry
        {
            try
            {
                // Accepts only decimal 0..255; any parse failure is treated as invalid.
                int tmp = Int32.Parse(TB.Text);

                if (tmp > (int)0xff) 
                    return false;
                if (tmp < (int)0x00)
                     return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Used to increment and decrement the number entry
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool AdditionalKeyDecodes(KeyPressEventArgs e) // Overloaded to handle + or -
        {

            int delta = 0;

            switch (e.KeyChar)
            {
                case '+':
                    delta = 1;
                    break;
                case '-':
                    delta = -1;
                    break;
                default:
                    return false;
            }

            // The key is replaced by a space before returning true, and true makes MyTb_KeyPress
            // call MyTb_Leave.
            e.KeyChar = ' ';


            delta += Val;

            // Stepping stays within 0..255; e.g. '-' at 0 shows a message and leaves Val
            // unchanged.
            if (delta > 0xff || delta < 0x000)
            {
                MessageBox.Show("Test number limit reached");
                return true;
            }
            else
                Val = (UInt16)delta;

            MyTb_Update();
            return true;
        }

        /// <summary>
        /// overload to display the string
        /// </summary>
        public override void ShowTbData()
        {
            TB.Text = Val.ToString();
        }

        /// <summary>
        /// write a number and wait for the same number to return
        /// </summary>
        public override void ProcessChange()    // Overloaded to perform Echo Timing
        {
            if (PicCommDll.GlobalDUT.Global_SP.TestDUT(Val.ToString()) == false)
                MessageBox.Show(GlobalDUT.Global_SP.ErrorMsg);
        }
    }
    #endregion

    #region RefreshMode
    /// <summary>
    /// A simple label to set, monitor and display data refresh status for register banks
    /// </summary>
    public class RefreshModeLabel : Label  
    {
        PICRegister PR;
        Label lbl;

        public enum RefreshModes { Off, Read, Write };

        private RefreshModes RefreshMode = RefreshModes.Read;
        /// <summary>
        /// Indexed by the enum value, so the order must match the enum: Off shows '-', Read 'R',
        /// Write 'W'.
        /// </summary>
        private string ModeChar = "-RW";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pr">Register object</param>
        /// <param name="TargetLabel">Label read/write status display</param>
        public RefreshModeLabel(PICRegister pr, Label TargetLabel)
        {
            PR = pr;
            lbl = TargetLabel;
            lbl.Cursor = Cursors.Hand;
            lbl.Click += new EventHandler(lbl_Click);
        }

        /// <summary>
        /// Change state round robin processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void  lbl_Click(object sender, EventArgs e)
        {
            // Cycle is Off -> Read -> Write -> Off.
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
        }

        /// <summary>
        /// Define Get and Set
        /// </summary>
        public RefreshModes Mode
        {
            get { return RefreshMode; }
            set 
            { 
                RefreshMode = value;
                ShowLabel();
            }
        }

        /// <summary>
        /// nicer to debug a string
        /// </summary>
        public string ModeString
        {
            get
            {
                switch (RefreshMode)
                {
                    case RefreshModes.Write:
                        return "WRITE";
                    case RefreshModes.Read:
                        return "READ";
                    default:
                        return "OFF";
                }
            }
            set
            {
                // Unrecognised strings, including lower-case ones, select Off.
                switch (value)
                {
                    case "WRITE":
                        RefreshMode = RefreshModes.Write;
                        break;
                    case "READ":
                        RefreshMode = RefreshModes.Read;
                        break;
                    default:
                        RefreshMode = RefreshModes.Off;
                        break;
                }

                ShowLabel();
            }
        }

        /// <summary>
        /// Private Process to show the current state via target control
        /// </summary>
        private void ShowLabel()
        {
            lbl.Text = ModeChar[(int)RefreshMode].ToString();
        }

        /// <summary>
        /// overload ToString to show displayed character
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ModeChar[(int)RefreshMode].ToString();
        }
    }
    #endregion

    #region FileMenu
    /// <summary>
    /// Not sure why I created this class...I'm a little lost in the code here
    /// I'm reviewing! The menu list has the ability to grab stuff from the
    /// File Object and use it as up to 4 configurations for a single
    /// system configuration.
    /// </summary>
    public class FileMenu
    {
        public System.IO.FileInfo MenuFile;
        /// <summary>
        /// Static, so the last form passed to the first constructor serves every menu item; that
        /// constructor must run before a menu item is clicked.
        /// </summary>
        public static frmPicMcuComm FormInstance;
        public ToolStripMenuItem MenuItem;

        public FileMenu(frmPicMcuComm frmPCM)
        {
            FormInstance = frmPCM;
        }

        public FileMenu(ToolStripMenuItem mnuFile)
        {
            MenuItem = mnuFile;

            MenuItem.Click += new EventHandler(mnuFile_Click);
        }

        void mnuFile_Click(object sender, EventArgs e)
        {
            if (MenuFile != null)
                ProcessInterrupt();
        }

        public virtual void ProcessInterrupt()
        {
            frmPicMcuComm.LoadDictionary(MenuFile.FullName);
            FormInstance.NewIncFileSetup();
        }

        public string FileName
        {
            // Throws if no file is set, unlike FilePath.
            get { return MenuFile.Name;}
        }

        public string FilePath
        {
            get 
            {
                if (MenuFile != null)
                    return MenuFile.FullName;
                else
                    return "";
            }
            set
            {
                // The empty string clears the item text and the file, so a click on the blank
                // item is ignored.
                if (value != "")
                {
                    MenuFile = new System.IO.FileInfo(value);
                    MenuItem.Text = MenuFile.FullName;
                }
                else
                {
                    MenuFile = null;
                    MenuItem.Text = "";
                }
            }
        }
    }
    #endregion

}
