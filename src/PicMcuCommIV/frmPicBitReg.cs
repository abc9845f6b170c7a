using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PicCommDll;

namespace PicMcuCommIV
{
    /// <summary>
    /// Four bit registers. The window's Tag (100 or more) is given to each of its registers, so
    /// that BitBox.ShowBitNames puts their bit names in this window's toolTip1.
    /// </summary>
    public partial class frmPicBitReg : Form
    {
        private List<PICRegister> Registers = new List<PICRegister>();

        public frmPicBitReg()
        {
            InitializeComponent();
            for (int r = 0; r < 4; r++)
            {
                List<BitControl> Bits = new List<BitControl>();
                for (int b = 0; b < 8; b++)
                {
                    Bits.Add(new BitControl(lblBit[r, b]));
                }
                Registers.Add(new PICRegister(cbxBitName[r], tbBitAddr[r], Bits));
            }
        }

        private void frmPicBitReg_Load(object sender, EventArgs e)
        {
            foreach (PICRegister PR in Registers)
            {
                PR.Tag = (int)Tag;
            }
            FillNameLists();
        }

        internal void FillNameLists()
        {
            if (!SFRList.IsLoaded) return;
            foreach (PICRegister PR in Registers)
            {
                PR.cbxList.FillCBox();
            }
        }
    }
}
