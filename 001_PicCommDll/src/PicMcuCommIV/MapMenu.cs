using System.Windows.Forms;
using System.IO;

namespace PicMcuCommIV
{
    /// <summary>
    /// Map File Menu Class - Handles Map File Opening
    /// </summary>
    public class MapMenu : FileMenu
    {
        /// <summary>
        /// Public constructor to initialize with form call
        /// </summary>
        /// <param name="frmPCM">Parent Form Reference</param>
        public MapMenu( frmPicMcuComm frmPCM ) : base(frmPCM) { }

        /// <summary>
        /// Public constructor to set file name corresponding to menu item being processed
        /// </summary>
        /// <param name="mnuFile">Reference to mnuFile</param>
        public MapMenu( ToolStripMenuItem mnuFile ) : base(mnuFile) { }

        /// <summary>
        /// Runs when this recent-file entry is clicked and reopens its map file in the main window.
        /// The full path is taken from MenuFile in the base class, so this relies on the menu-item
        /// constructor having been used.
        /// </summary>
        public override void ProcessInterrupt()
        {
            //Load Map File
            FormInstance.LoadMapFile(MenuFile.FullName);
        }
    }
}
