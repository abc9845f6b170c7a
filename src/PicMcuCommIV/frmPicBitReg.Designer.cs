namespace PicMcuCommIV
{
    partial class frmPicBitReg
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
        /// Required method for Designer support. The four rows repeat, so they are made in a
        /// loop; bit 0 is the rightmost label of a row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            for (int r = 0; r < 4; r++)
            {
                int y = 12 + r * 28;
                this.cbxBitName[r] = new System.Windows.Forms.ComboBox();
                this.cbxBitName[r].Location = new System.Drawing.Point(12, y);
                this.cbxBitName[r].Name = "cbxBitName" + (r + 1);
                this.cbxBitName[r].Size = new System.Drawing.Size(170, 21);
                this.tbBitAddr[r] = new System.Windows.Forms.TextBox();
                this.tbBitAddr[r].Location = new System.Drawing.Point(190, y);
                this.tbBitAddr[r].Name = "tbBitAddr" + (r + 1);
                this.tbBitAddr[r].Size = new System.Drawing.Size(34, 20);
                this.tbBitAddr[r].Text = "000";
                this.Controls.Add(this.cbxBitName[r]);
                this.Controls.Add(this.tbBitAddr[r]);
                for (int b = 0; b < 8; b++)
                {
                    this.lblBit[r, b] = new System.Windows.Forms.Label();
                    this.lblBit[r, b].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.lblBit[r, b].Cursor = System.Windows.Forms.Cursors.Hand;
                    this.lblBit[r, b].Location = new System.Drawing.Point(398 - b * 22, y);
                    this.lblBit[r, b].Name = "lblBit" + (r + 1) + b;
                    this.lblBit[r, b].Size = new System.Drawing.Size(18, 20);
                    this.lblBit[r, b].Text = "0";
                    this.lblBit[r, b].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    this.Controls.Add(this.lblBit[r, b]);
                }
            }
            // 
            // frmPicBitReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 124);
            this.Name = "frmPicBitReg";
            this.Text = "Bit Registers";
            this.Load += new System.EventHandler(this.frmPicBitReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox[] cbxBitName = new System.Windows.Forms.ComboBox[4];
        private System.Windows.Forms.TextBox[] tbBitAddr = new System.Windows.Forms.TextBox[4];
        private System.Windows.Forms.Label[,] lblBit = new System.Windows.Forms.Label[4, 8];
    }
}
