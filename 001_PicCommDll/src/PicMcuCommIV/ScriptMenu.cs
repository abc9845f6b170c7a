using System.Windows.Forms;
using System.IO;

namespace PicMcuCommIV
{
    /// <summary>
    /// Script File Menu Class - Handles Scripts
    /// </summary>
    public class ScriptMenu : FileMenu
    {
        /// <summary>
        /// Public constructor to initialize with form call
        /// </summary>
        /// <param name="frmPCM">Parent Form Reference</param>
        public ScriptMenu( frmPicMcuComm frmPCM ) : base(frmPCM) { }

        /// <summary>
        /// Public constructor to set file name corresponding to menu item being processed
        /// </summary>
        /// <param name="mnuFile">Reference to mnuFile</param>
        public ScriptMenu( ToolStripMenuItem mnuFile ) : base(mnuFile) { }

        /// <summary>
        /// Runs when this recent-file entry is clicked and reopens its script in the main window.
        /// The path comes from MenuFile, which the base class sets up, so the ToolStripMenuItem
        /// constructor is the one that gives it a file to load.
        /// </summary>
        public override void ProcessInterrupt()
        {
            //Load Script File
            FormInstance.LoadScript(MenuFile.FullName);
        }
    }
}
