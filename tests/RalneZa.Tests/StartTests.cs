/*
 * Checks program start: the working folder named by Globals.WixFolder must get the tool
 * executables and dialog bitmaps copied from the stubs folder. The main window must bind its
 * property grid and directory tree to the shared ApplicationManager and show logger messages in
 * its output list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalneZa.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSeedsTheWorkingFolderWithToolsAndBitmaps()
        {
            TestSupport.NewProject();

            Assert.True(File.Exists(Path.Combine(Globals.WixFolder, "candle.exe")));
            Assert.True(File.Exists(Path.Combine(Globals.WixFolder, "light.exe")));
            Assert.True(File.Exists(Path.Combine(Globals.WixFolder, "Bitmaps", "bannrbmp.bmp")));
            Assert.True(File.Exists(Path.Combine(Globals.WixFolder, "Bitmaps", "dlgbmp.bmp")));
        }

        [Fact]
        public void MainWindowShowsTheProjectAndTheLog()
        {
            TestSupport.NewProject();
            MainForm form = new MainForm();
            form.Show();
            try
            {
                PropertyGrid grid = TestSupport.Field<PropertyGrid>(form, "propertyGridProject");
                Assert.Same(ApplicationManager.GetApplicationManager().Properties, grid.SelectedObject);
                ApplicationDirectoryControl control = TestSupport.Field<ApplicationDirectoryControl>(form, "applicationDirectoryControl");
                // Assert.Same proves the control displays the manager's own TreeView instance, not
                // a copy.
                Assert.Same(ApplicationManager.GetApplicationManager().ApplicationTree,
                            TestSupport.Field<TreeView>(control, "treeViewApplicationDir"));

                Logger.AddOutputMessage("No comment is provided by the user.", LogType.Warning);

                ListBox output = TestSupport.Field<ListBox>(form, "listBoxOutput");
                // The output list uses the same Type: message form that TestSupport.Log records.
                Assert.Contains("Warning: No comment is provided by the user.", output.Items.Cast<object>().Select(i => i.ToString()));
            }
            finally
            {
                // Closing in finally keeps a failed assert from leaving the form open.
                form.Close();
            }
        }
    }
}
