/*
 * Binds each menu item to one file path so that a click loads that file through the main form. The
 * base class loads the file as a register dictionary and, if that succeeds, rebuilds the form's
 * setup for the new file. The derived classes override ProcessInterrupt to load a script, map or
 * PIC file instead. A constructor taking the form must run before any click, because it sets the
 * static FormInstance that every item uses.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PicMcuCommIV
{
    /// <summary>
    /// Provides the root class obejct for the File Menu
    /// </summary>
    public class FileMenu
    {
        public FileInfo MenuFile;
        public ToolStripMenuItem MenuItem;
        /// <summary>
        /// Static, so one form reference is shared by every item of every subclass; each
        /// form-taking constructor overwrites it.
        /// </summary>
        public static frmPicMcuComm FormInstance;
       /// <summary>
       /// Creates the static instance of the MainForm
       /// </summary>
       /// <param name="frmPCM">Specifies the instatiator of the Menu Organizing class</param>
        public FileMenu(frmPicMcuComm frmPCM)
        {
            FormInstance = frmPCM;
        }

        public FileMenu(ToolStripMenuItem mnuFile)
        {
            MenuItem = mnuFile;
            // The click handler is wired once here, and an item built this way needs FilePath set
            // before clicks do anything.
            MenuItem.Click += new EventHandler(mnuFile_Click);
        }

        private void mnuFile_Click(object sender, EventArgs e)
        {
            // MenuFile is null until a non-empty FilePath is assigned, so this guard keeps
            // ProcessInterrupt from reading a null file.
            if (MenuFile != null)
                ProcessInterrupt();
        }

        public virtual void ProcessInterrupt()
        {
            // When the load reports failure, the error text kept by the register list is shown and
            // the form setup is not rebuilt.
            if (frmPicMcuComm.LoadDictionary(MenuFile.FullName)) FormInstance.NewIncFileSetup();
            else MessageBox.Show(PicCommDll.SFRList.ErrorMsg);
        }

        public string FileName
        {
            get
            {
                return MenuFile.Name; 
            }
        }
        public string FilePath 
        {
            set
            {
                // An empty path clears the text and the file, so a click on the blank item is
                // ignored.
                if (value != "")
                {
					MenuFile = new FileInfo(value);
                    MenuItem.Text = MenuFile.FullName;
                }
                else
                {
                    MenuFile = null;
                    MenuItem.Text = "";
                }
            }



            get
            {
                if (MenuFile != null) return MenuFile.FullName;
                else return "";
            }
        }
    }

    public class ScriptMenu : FileMenu
    {
        public ScriptMenu(frmPicMcuComm frmPCM)
            : base(frmPCM)
        {
        }
        public ScriptMenu(ToolStripMenuItem mnuFile)
            : base(mnuFile)
        {
        }

        /// <summary>
        /// Runs only after the click guard, so MenuFile is known to be non-null here.
        /// </summary>
        public override void ProcessInterrupt()
        {
            FormInstance.LoadScript(MenuFile.FullName);
        }
    }

    public class MapMenu : FileMenu
    {
        public MapMenu(frmPicMcuComm frmPCM) : base(frmPCM)
        {
        }

        public MapMenu(ToolStripMenuItem mnuFile)
            : base(mnuFile)
        {
        }
        public override void ProcessInterrupt()
        {
            FormInstance.LoadMapFile(MenuFile.FullName);
        }

    }
    public class PicMenu : FileMenu
    {
        public PicMenu(frmPicMcuComm frmPCM) :base (frmPCM)
        {
        }

        public PicMenu(ToolStripMenuItem mnuFile)
            : base(mnuFile)
        {
        }

        public override void ProcessInterrupt()
        {
            FormInstance.LoadPicFile(MenuFile.FullName);
        }
    }
}
