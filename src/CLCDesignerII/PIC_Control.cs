using System;
using System.Linq;
using System.Windows.Forms;

namespace CLCDesignerII
{
    /// <summary>
    /// Base PIC Control Class
    /// </summary>
    public class PICControl
    {
        /// <summary>
        /// The actual bit value of the control.
        /// For single bit controls it's either 0 or 1
        /// For multi bits control it can be up to 4 bits 
        /// </summary>
        public int BitValue;
        private int _Location = 0;
        private int _Size = 1;

        /// <summary>
        /// Constructor - user must set location
        /// </summary>
        public PICControl()
        {
        }

        /// <summary>
        /// Constructor - specifies the Location within a register
        /// </summary>
        /// <param name="Location">Location within a register for a single bit</param>
        public PICControl(int Location)
        {
            _Location = Location;
        }

        /// <summary>
        /// Constructor - specifies the Location and Size within a register
        /// </summary>
        /// <param name="Location">Location within a register for multi-bits</param>
        /// <param name="Size">1 to 4 bits</param>
        public PICControl(int Location,int Size)
        {
            _Location = Location;
            _Size = Size;
        }

        /// <summary>
        /// Provides register value shifted to the controls location
        /// </summary>
        public int ControlValue 
        {
            // BitValue is shifted unmasked, so a value wider than _Size spills into the
            // neighbouring bits of the register; e.g. BitValue 5 at location 2 with size 1 gives
            // 0x14, not 0x04.
            get { return BitValue << _Location; }
            set { BitValue = (value >> _Location) & Mask; }
        }

        /// <summary>
        /// Sets the controls value from the separate configuration controls
        /// use this to update the information from the controls themselves
        /// </summary>
        /// <param name="Value">The value set by the control</param>
        public virtual void SetControl(int Value)
        {
            BitValue = Value;
        }

        /// <summary>
        /// Use this to configure controls from the platform memory
        /// </summary>
        /// <param name="Value">Register value</param>
        public void SetFromRegister(int Value)
        {
            // Extracts this control's field from the whole register value; e.g. register 0xB4,
            // location 4, size 2 gives (0xB4 >> 4) & 3 = 3, which is then routed through the
            // virtual SetControl so derived controls update their graphics too.
            SetControl((Value >> _Location) & Mask);
        }

        /// <summary>
        /// Builds a mask of _Size low ones: size 1 gives 1, size 2 gives 3, size 4 gives 15. A size
        /// of zero or less gives 0, so SetFromRegister would always pass 0.
        /// </summary>
        private int Mask
        {
            get
            {
                int tMask = 0;
                for (int i = _Size; i > 0; i--)
                {
                    tMask = (tMask << 1) | 1;
                }

                return tMask;
            }
        }
    }

    /// <summary>
    /// Base class for bubble type controls
    /// Uses the picture box as the control
    /// </summary>
    public class Bubble : PICControl
    {
        /// <summary>
        /// The picture box graphic - hidden when a line is required
        /// </summary>
        public PictureBox pbLine;

        /// <summary>
        /// Picture box graphic - hidden when the line graphic is required
        /// </summary>
        public PictureBox pbBubble;

        /// <summary>
        /// Picture box graphic - Hidden when it's activated
        /// Set to on-top of the pbBubble graphic
        /// </summary>
        public PictureBox pbHigh;

        /// <summary>
        /// Bubble Constructor use when bubble has a third state - ie. 3 valued output
        /// </summary>
        /// <param name="BubblePicture"></param>
        /// <param name="LinePicture"></param>
        /// <param name="HighPicture"></param>
        /// <param name="Location"></param>
        /// <param name="Size"></param>
        public Bubble(
            PictureBox BubblePicture,
            PictureBox LinePicture,
            PictureBox HighPicture,
            int Location,
            int Size) :
            base(Location,Size)
        {
            // The three-picture form leaves pbHigh set; the two-picture constructor below leaves
            // it null, so only handlers that touch pbBubble and pbLine can run for that form.
            pbBubble = BubblePicture;
            pbLine = LinePicture;
            pbHigh = HighPicture;

            pbBubble.Click += new EventHandler(pbBubble_Click);
            pbLine.Click += new EventHandler(pbLine_Click);
            pbHigh.Click += new EventHandler(pbHigh_Click);
        }

        /// <summary>
        /// Bubble Constructor - Configured for two state only - low and negated 
        /// </summary>
        /// <param name="BubblePicture"></param>
        /// <param name="LinePicture"></param>
        /// <param name="Location"></param>
        public Bubble(
            PictureBox BubblePicture,
            PictureBox LinePicture,
            int Location) :
            base(Location)
        {
                pbBubble = BubblePicture;
            pbLine = LinePicture;

            pbBubble.Click += new EventHandler(pbBubble_Click);
            pbLine.Click += new EventHandler(pbLine_Click);
        }

        /// <summary>
        /// The click cycle is high -&gt; line -&gt; bubble -&gt; high, each click hiding the
        /// picture clicked and showing the next state's picture together with its value.
        /// </summary>
        private void pbHigh_Click(object sender, EventArgs e)
        {
            pbHigh.Visible = false;
            pbLine.Visible = true;
            SetValueToTrue();
        }

        private void pbLine_Click(object sender, EventArgs e)
        {
            pbLine.Visible = false;
            pbBubble.Visible = true;
            SetValueToNegated();
        }

        /// <summary>
        /// Virtual for the derrived bubbles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void pbBubble_Click(object sender, EventArgs e)
        {
            // In the two-picture form pbHigh is null and this would throw; PolarityOutputControl
            // overrides this handler for that reason of state count.
            pbBubble.Visible = false;
            pbHigh.Visible = true;
            SetValueToOff();
        }

        #region Bubble State Control

        /// <summary>
        /// Test the control state - and activate the corresponding pb
        /// The pb will be visible
        /// </summary>
        /// <param name="Value"></param>
        public override void SetControl(int Value)
        {
            // All three pictures are hidden first so exactly one is shown afterwards; pbHigh must
            // be non-null here, so this override needs the three-picture constructor.
            pbBubble.Visible = false;
            pbLine.Visible = false;
            pbHigh.Visible = false;

            switch (Value)
            {
                case 0:
                    pbHigh.Visible = true;
                    SetValueToOff();
                    break;
                case 1:
                    pbBubble.Visible = true;
                    SetValueToNegated();
                    break;
                // Any value other than 0 or 1, including out of range ones such as 3, is treated
                // as the third (true) state and stored back as 2.
                default:
                    pbLine.Visible = true;
                    SetValueToTrue();
                    break;
            }
        }
        #endregion
        #region Virtual states
        /// <summary>
        /// The base encoding is off = 0, negated = 1, true = 2, which fits the default two-bit
        /// field of GateInputControl.
        /// </summary>
        public virtual void SetValueToOff()
        { 
            BitValue = 0; 
        }
        public virtual void SetValueToNegated()
        { 
            BitValue = 1; 
        }
        public virtual void SetValueToTrue()
        { 
            BitValue = 2; 
        }
        #endregion
    }

    /// <summary>
    /// Bubble Input control for the Logic gate.
    /// </summary>
    public class GateInputControl : Bubble
    {
        /// <summary>
        /// GateInputControl constructor - identical to Bubble.
        /// </summary>
        /// <param name="pbBubble"></param>
        /// <param name="pbLine"></param>
        /// <param name="pbHigh"></param>
        /// <param name="Location"></param>
        /// <param name="Size"></param>
        public GateInputControl(
            PictureBox pbBubble,
            PictureBox pbLine,
            PictureBox pbHigh,
            int Location,
            int Size = 2)
            : base(pbBubble, pbLine, pbHigh, Location, Size)
        { }

    }

    /// <summary>
    /// Bubble Output Polarity Control - manages 2 states
    /// </summary>
    public class PolarityOutputControl : Bubble
    {
        /// <summary>
        /// Polarity Output contructor
        /// </summary>
        /// <param name="pbBubble"></param>
        /// <param name="pbLine"></param>
        /// <param name="Location"></param>
        public PolarityOutputControl(PictureBox pbBubble, PictureBox pbLine, int Location)
            : base(pbBubble, pbLine, Location)
        {
        }

        // @Override
        public override void pbBubble_Click(object sender, EventArgs e)
        {
            // Two-state cycle: clicking the bubble shows the line (true) and clicking the line
            // shows the bubble (negated), via the base pbLine handler.
            pbBubble.Visible = false;
            pbLine.Visible = true;
            SetValueToTrue();
        }

        #region Control set methods
        // @Override
        public override void SetValueToNegated()
        { BitValue = 1; }

        // @Override
        public override void SetValueToTrue()
        { BitValue = 0; }

        #endregion


        // @Override
        public override void SetControl(int Value)
        {
            // Only 0 means true here; every non-zero register value shows the bubble. pbHigh is
            // never touched since this control has no third picture.
            switch (Value)
            {
                case 0:
                    pbBubble.Visible = false;
                    pbLine.Visible = true;
                    SetValueToTrue();
                    break;
                default:
                    pbBubble.Visible = true;
                    pbLine.Visible = false;
                    SetValueToNegated();
                    break;
            }
        }
    }

    /// <summary>
    /// Control class that takes a ComboBox as its controlling object
    /// </summary>
    public class ListSelectControl : PICControl
    {
        /// <summary>
        /// combobox control
        /// </summary>
        ComboBox cbSelect;
        /// <summary>
        /// ListSelect Constructor
        /// </summary>
        /// <param name="Location"></param>
        /// <param name="Size"></param>
        /// <param name="cbSelection"></param>
        public ListSelectControl(int Location, int Size, ComboBox cbSelection)
            : base(Location, Size)
        {
            cbSelect = cbSelection;
            cbSelect.SelectedIndexChanged += new EventHandler(cbSelect_SelectedIndexChanged);
        }

        private void cbSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is stored directly as the field value, so the combo items must be
            // ordered by their register encoding.
            BitValue = cbSelect.SelectedIndex;
        }

        public override void SetControl(int Value)
        {
            BitValue = Value;
            // Setting SelectedIndex raises SelectedIndexChanged, which writes the same value back
            // to BitValue. A value past the item count makes the ComboBox throw.
            cbSelect.SelectedIndex = Value;
        }
    }

   /// <summary>
    /// Control class that takes a .Net  TabControl it's controlling object
    /// </summary>
    public class TabSelectControl : PICControl
    {
        /// <summary>
        /// Tab Control
        /// </summary>
        TabControl tabSelect;

        /// <summary>
        /// Tab Select Control Constructor
        /// </summary>
        /// <param name="Location"></param>
        /// <param name="Size"></param>
        /// <param name="tabGroup"></param>
        public TabSelectControl(int Location, int Size, TabControl tabGroup)
            : base(Location, Size)
        {
            tabSelect = tabGroup;
            tabSelect.SelectedIndexChanged += new EventHandler(tabSelect_SelectedIndexChanged);
        }

        private void tabSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            BitValue = tabSelect.SelectedIndex;
        }

        public override void SetControl(int Value)
        {
            BitValue = Value;
            // As with the list control, the tab index is the field value; setting it raises the
            // change event, which stores the same index again.
            tabSelect.SelectedIndex = Value;
        }
    }
    public class CheckBoxControl : PICControl
    {
        CheckBox chkControl;

        /// <summary>
        /// Checkbox Control Constructor
        /// </summary>
        /// <param name="Location"></param>
        /// <param name="ckBox"></param>
        public CheckBoxControl(int Location, CheckBox ckBox) :
            base(Location)
        {
            chkControl = ckBox;
            chkControl.Click += new EventHandler(chkControl_Click);
        }

        private void chkControl_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled its Checked state, so Checked already holds
            // the new value here.
            if (chkControl.Checked)
                BitValue = 1;
            else
                BitValue = 0;
        }

        public override void SetControl(int Value)
        {
            BitValue = Value;
            // Only exactly 1 checks the box; other non-zero values leave it unchecked while
            // BitValue keeps them.
            chkControl.Checked = BitValue == 1;
        }
    }
}
