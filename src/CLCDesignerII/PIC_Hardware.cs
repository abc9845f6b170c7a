/*
 * Builds register values from groups of bit controls and holds the register sets of a device.
 * PicRegister collects PICControl items and merges their shifted values into one number, which
 * Text formats as a register literal. CLConfiguration keeps eight named register values plus a
 * comments box for one configuration, filled by name through SetRegValue. PICDevice owns a list of
 * these configurations and can reset them all at once.
 */
using System.Collections.Generic;
using ZennoNex;

namespace CLCDesignerII
{
    public class PicRegister
    {
        public List<PICControl> RegisterBits;
        private string RegisterName = "";
        public PicRegister(string Name)
        {
            RegisterName = Name;
            RegisterBits = new List<PICControl>();
        }
        public void Add(PICControl Item)
        {
            RegisterBits.Add(Item);
        }
        public string Name
        {
            get { return RegisterName; }
            set { RegisterName = value; }
        }
        /// <summary>
        /// ORs each control's ControlValue, its BitValue shifted to its location, so controls that
        /// overlap merge their bits. Example: a control at 0 with BitValue 1 and one at 4 with
        /// BitValue 2 give 0x01 | 0x20 = 0x21; an empty list gives 0.
        /// </summary>
        public int Value
        {
            get
            {
                int tVal = 0;
                foreach (PICControl pc in RegisterBits)
                {
                    tVal |= pc.ControlValue;
                }
                return tVal;
            }
        }
        public string Text
        {
            // "X02" pads to at least two uppercase hex digits, so 5 becomes H'05' and 0x21 becomes
            // H'21'; values above 0xFF get more digits.
            get { return "H'"+Value.ToString("X02")+"'"; }
        }
    }

    public class CLConfiguration
    {
        public int GLS0, GLS1, GLS2, GLS3;
        public int SEL0, SEL1;
        public int POL;
        public int CON;
        public string Name = "";

        public List<string> Mux1Names = new List<string>();
        public List<string> Mux2Names = new List<string>();
        public List<string> Mux3Names = new List<string>();
        public List<string> Mux4Names = new List<string>();

        public System.Windows.Forms.TextBox txtComments = new System.Windows.Forms.TextBox();

        public CLConfiguration() { }

        public CLConfiguration(string CLCName)
        {
            Name = CLCName;
        }

        /// <summary>
        /// Name and the four Mux name lists are kept; only the register values and comment text
        /// reset.
        /// </summary>
        public void Clear()
        {
            GLS0 = 0;
            GLS1 = 0;
            GLS2 = 0;
            GLS3 = 0;
            SEL0 = 0;
            SEL1 = 0;
            POL = 0;
            CON = 0;
            txtComments.Clear();

        }

        /// <summary>
        /// Only the eight register values are tested; comment text does not count.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                bool tempResult = true;
                if (GLS0 != 0) tempResult = false;
                if (GLS1 != 0) tempResult = false;
                if (GLS2 != 0) tempResult = false;
                if (GLS3 != 0) tempResult = false;
                if (SEL0 != 0) tempResult = false;
                if (SEL1 != 0) tempResult = false;
                if (POL != 0) tempResult = false;
                if (CON != 0) tempResult = false;

                return tempResult;
            }
        }

        /// <summary>
        /// An unknown name, including one in a different letter case, matches no case and is
        /// ignored without error.
        /// </summary>
        public void SetRegValue(string RegName, int RegValue)
        {
            switch (RegName)
            {
                case "GLS0":
                    GLS0 = RegValue;
                    break;
                case "GLS1":
                    GLS1 = RegValue;
                    break;
                case "GLS2":
                    GLS2 = RegValue;
                    break;
                case "GLS3":
                    GLS3 = RegValue;
                    break;
                case "SEL0":
                    SEL0 = RegValue;
                    break;
                case "SEL1":
                    SEL1 = RegValue;
                    break;
                case "POL":
                    POL = RegValue;
                    break;
                case "CON":
                    CON = RegValue;
                    break;
                default:
                    break;
            }
        }
    }

    public class PICDevice
    {
        public string PartNumber = "";
        public List<CLConfiguration> CLCList = new List<CLConfiguration>();

        public PICDevice() { }

        public PICDevice(string DeviceName)
        {
            PartNumber = DeviceName;
        }

        /// <summary>
        /// Zeros each configuration but keeps every entry in the list.
        /// </summary>
        public void Clear()
        {
            foreach (CLConfiguration clc in CLCList)
            {
                clc.Clear();
            }
        }

        public void Add(CLConfiguration CLCx)
        {
            CLCList.Add(CLCx);
        }
    }
}
