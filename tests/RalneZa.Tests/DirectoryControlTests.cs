/*
 * Drives ApplicationDirectoryControl on a shown form against the shared application tree. The
 * tests cover adding folders, renaming by label edit, deleting, applying a feature and enabling
 * context-menu items. Private handlers are called by name through TestSupport.Invoke. Each test
 * builds its nodes directly in the tree the manager holds after Reload.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace RalneZa.Tests
{
    public class DirectoryControlTests : IDisposable
    {
        /// <summary>
        /// The control sits on a form that is shown, so its tree exists on screen before a test
        /// edits labels or selects nodes.
        /// </summary>
        readonly Form form = new Form();
        readonly ApplicationDirectoryControl control = new ApplicationDirectoryControl();
        readonly TreeView tree;

        public DirectoryControlTests()
        {
            TestSupport.NewProject();
            this.control.Reload();
            // Read after Reload, because the tests add nodes here and expect the control's
            // handlers to act on them.
            this.tree = ApplicationManager.GetApplicationManager().ApplicationTree;
            this.form.Controls.Add(this.control);
            this.form.Show();
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test, so every test gets its own form and a
            // fresh project from the constructor.
            this.form.Close();
        }

        ApplicationDirectoryNode Add(TreeNodeCollection nodes, ApplicationDirNodeType type, string text)
        {
            // A file node made from a path shows only the file name, so "/opt/app.exe" appears as
            // app.exe.
            ApplicationDirectoryNode node = new ApplicationDirectoryNode(type, text);
            nodes.Add(node);
            return node;
        }

        void Call(string method, params object[] args)
        {
            TestSupport.Invoke(typeof(ApplicationDirectoryControl), this.control, method, args);
        }

        [Fact]
        public void NewFolderGoesUnderTheSelectedFolderElseToTheRoot()
        {
            ApplicationDirectoryNode bin = Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode file = Add(bin.Nodes, ApplicationDirNodeType.File, "/opt/app.exe");

            this.tree.SelectedNode = bin;
            // A selected folder takes the new folder as its last child, here after app.exe at
            // index 1. A selected file, or no selection, puts the new folder at the root.
            Call("AddFolderNode", "New Folder");
            this.tree.SelectedNode = file;
            Call("AddFolderNode", "Other");
            this.tree.SelectedNode = null;
            Call("AddFolderNode", "Root");

            Assert.Equal("New Folder", bin.Nodes[1].Text);
            Assert.Equal(new[] { "bin", "Other", "Root" }, new[] { this.tree.Nodes[0].Text, this.tree.Nodes[1].Text, this.tree.Nodes[2].Text });
            Assert.Equal(ApplicationDirNodeType.Directory, ((ApplicationDirectoryNode)this.tree.Nodes[2]).Type);
        }

        /// <summary>
        /// Renames as the user does: the label edit opens, its box gets the text, the edit ends.
        /// </summary>
        string Rename(TreeNode node, string label)
        {
            node.BeginEdit();
            TestSupport.Field<Control>(this.tree, "edit_text_box").Text = label;
            // EndEdit(false) commits the edit rather than cancelling it. Reading Text afterwards
            // shows whether the control kept or refused the new label.
            node.EndEdit(false);
            return node.Text;
        }

        [Fact]
        public void RenameIsRefusedForASiblingsNameAndForFiles()
        {
            ApplicationDirectoryNode bin = Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode docs = Add(bin.Nodes, ApplicationDirNodeType.Directory, "docs");
            Add(bin.Nodes, ApplicationDirNodeType.Directory, "lib");
            ApplicationDirectoryNode file = Add(bin.Nodes, ApplicationDirNodeType.File, "/opt/app.exe");
            Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "etc");
            bin.Expand();

            // The sibling check is expected to ignore case: LIB clashes with lib, and Etc with the
            // root's etc. The last rename succeeds because etc sits at the root, not beside docs.
            Assert.Equal("docs", Rename(docs, "LIB"));
            Assert.Equal("bin", Rename(bin, "Etc"));
            // A file node keeps its name whatever label is typed.
            Assert.Equal("app.exe", Rename(file, "other.exe"));
            Assert.Equal("etc", Rename(docs, "etc"));
        }

        [Fact]
        public void DeleteRemovesAFileOrAnEmptyFolderAtOnce()
        {
            ApplicationDirectoryNode bin = Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode file = Add(bin.Nodes, ApplicationDirNodeType.File, "/opt/app.exe");
            ApplicationDirectoryNode empty = Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "empty");

            this.tree.SelectedNode = file;
            // Neither deletion is expected to stop for a question. The file and the empty folder
            // both go, leaving only bin.
            Call("DeleteNode");
            this.tree.SelectedNode = empty;
            Call("DeleteNode");

            Assert.Empty(bin.Nodes);
            Assert.Single(this.tree.Nodes);
        }

        [Fact]
        public void ApplyFeatureReachesFilesAtAnyDepth()
        {
            ApplicationDirectoryNode bin = Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode top = Add(bin.Nodes, ApplicationDirNodeType.File, "/opt/app.exe");
            ApplicationDirectoryNode deep = Add(Add(Add(bin.Nodes, ApplicationDirNodeType.Directory, "a").Nodes,
                                                    ApplicationDirNodeType.Directory, "b").Nodes,
                                                ApplicationDirNodeType.File, "/opt/deep.txt");

            // ApplyFeatures walks every level below bin. So the file under a and b gets the
            // feature's Name, as does the file directly in bin.
            Call("ApplyFeatures", bin, new Feature("Main"));

            Assert.Equal("Main", ((Component)top.Content).Feature);
            Assert.Equal("Main", ((Component)deep.Content).Feature);
        }

        [Fact]
        public void MenuEnablesItsItemsByNodeType()
        {
            ApplicationDirectoryNode bin = Add(this.tree.Nodes, ApplicationDirNodeType.Directory, "bin");
            ApplicationDirectoryNode file = Add(bin.Nodes, ApplicationDirNodeType.File, "/opt/app.exe");
            ContextMenuStrip menu = TestSupport.Field<ContextMenuStrip>(this.control, "contextMenuStrip");

            // A right click on the file is expected to enable item 4 and disable items 0, 3 and 9.
            // A folder gives the reverse, and the click also selects the clicked node.
            Call("treeViewApplicationDir_NodeMouseClick", this.tree, new TreeNodeMouseClickEventArgs(file, MouseButtons.Right, 1, 0, 0));
            Assert.True(menu.Items[4].Enabled);
            Assert.False(menu.Items[0].Enabled || menu.Items[3].Enabled || menu.Items[9].Enabled);

            Call("treeViewApplicationDir_NodeMouseClick", this.tree, new TreeNodeMouseClickEventArgs(bin, MouseButtons.Right, 1, 0, 0));
            Assert.False(menu.Items[4].Enabled);
            Assert.True(menu.Items[0].Enabled && menu.Items[3].Enabled && menu.Items[9].Enabled);
            Assert.Same(this.tree.SelectedNode, bin);
        }
    }
}
