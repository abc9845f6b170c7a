using System.Windows.Forms;
using System.IO;

namespace PicMcuCommIV
{
    /// <summary>
    /// Pic File Menu Class - Handles Pic File Opening
    /// </summary>
    public class PicMenu : FileMenu
    {
        /// <summary>
        /// Public constructor to initialize with form call
        /// </summary>
        /// <param name="frmPCM">Parent Form Reference</param>
        public PicMenu( frmPicMcuComm frmPCM ) : base(frmPCM) { }

        /// <summary>
        /// Public constructor to set file name corresponding to menu item being processed
        /// </summary>
        /// <param name="mnuFile">Reference to mnuFile</param>
        public PicMenu( ToolStripMenuItem mnuFile ) : base(mnuFile) { }

        /// <summary>
        /// Runs when this recent-file entry is clicked and reopens its device file in the main
        /// window. It passes MenuFile.FullName to LoadPicFile, so MenuFile must have been set
        /// through the menu-item constructor.
        /// </summary>
        public override void ProcessInterrupt()
        {
            //Load Pic File
            FormInstance.LoadPicFile(MenuFile.FullName);
        }
    }
}
