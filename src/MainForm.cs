/*
 * Main window that shows the shared project's properties in the grid, hosts the directory control
 * and copies every Logger message into the output list. The toolbar opens or saves a project file,
 * builds the package and installs it through msiexec. All of these act on the single
 * ApplicationManager instance, so that instance must hold its properties before this form is
 * constructed.
 */
using System;
using System.Windows.Forms;

namespace RalneZa
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            this.propertyGridProject.SelectedObject = ApplicationManager.GetApplicationManager().Properties;
            this.applicationDirectoryControl.Reload();
            // Subscribed after InitializeComponent so that the output list exists. The static
            // event keeps the form reachable until FormClosed removes the handler.
            Logger.MessageAdded += this.Logger_MessageAdded;
        }

        private void Logger_MessageAdded(string message, LogType type)
        {
            // Each entry is the enum name, a colon and the text, so Warning with "x" gives
            // "Warning: x". Setting TopIndex to the last index scrolls the newest entry into view.
            this.listBoxOutput.Items.Add(type + ": " + message);
            this.listBoxOutput.TopIndex = this.listBoxOutput.Items.Count - 1;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Logger.MessageAdded -= this.Logger_MessageAdded;
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileOpen = new OpenFileDialog();
            fileOpen.Filter = "Project files (*.xml)|*.xml|All files (*.*)|*.*";

            if (fileOpen.ShowDialog() == DialogResult.OK)
            {
                new LoadProject().Load(fileOpen.FileName);
                this.propertyGridProject.Refresh();
            }
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileSave = new SaveFileDialog();
            fileSave.Filter = "Project files (*.xml)|*.xml|All files (*.*)|*.*";

            if (fileSave.ShowDialog() == DialogResult.OK)
            {
                // A SaveProject instance saves once only.
                new SaveProject().Save(fileSave.FileName);
            }
        }

        private void toolStripButtonBuild_Click(object sender, EventArgs e)
        {
            WixManager.Compile();
        }

        /// <summary>
        /// Installs the package that Build wrote.
        /// </summary>
        private void toolStripButtonRun_Click(object sender, EventArgs e)
        {
            string package = ApplicationManager.GetApplicationManager().Properties.OutputFile;
            // RunTool runs in the working folder and waits for exit, so a relative OutputFile
            // resolves there, as it does in the build, and the window waits until msiexec
            // finishes.
            WixCompiler.RunTool("msiexec", "/i \"" + package + "\"");
        }

        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
