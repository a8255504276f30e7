/*
 * A user control that edits a tree of folder and file nodes: the left pane holds the tree and its
 * Add Folder, Add File and Delete buttons, and the right pane's property grid shows the content of
 * the selected file node. The tree's selected node is the shared state that drives almost every
 * action: mouse-down clears it, a node click sets it again and adjusts the context menu, and the
 * add, delete, rename and feature actions work on it. Reload swaps in the tree held by
 * ApplicationManager, and UnLoad hands the current tree back to it only when it holds none.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RalneZa
{
    public partial class ApplicationDirectoryControl : UserControl
    {
        public ApplicationDirectoryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a click on a node. It selects that node so the menu actions target it, then
        /// enables or disables menu items depending on whether the node is a file or a folder.
        /// </summary>
        private void treeViewApplicationDir_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.treeViewApplicationDir.SelectedNode = e.Node;
            // The shared menu is attached to each node as it is clicked, not to the tree as a
            // whole.
            e.Node.ContextMenuStrip = this.contextMenuStrip;

            // A direct cast, so every node in the tree must be an ApplicationDirectoryNode or this
            // throws InvalidCastException.
            ApplicationDirectoryNode appNode = (ApplicationDirectoryNode)e.Node;

            if (appNode.Type == ApplicationDirNodeType.File)
            {
                for (int i = 0; i < this.contextMenuStrip.Items.Count; i++)
                {
                    // Items are matched by their display text, so these strings must equal the
                    // designer's labels exactly, including "Exand". Items not listed here, such as
                    // Rename, Apply Feature and the separators, keep whatever state they had.
                    switch (this.contextMenuStrip.Items[i].Text)
                    {
                        case "Add Folder":
                            {
                                this.contextMenuStrip.Items[i].Enabled = false;
                                break;
                            }
                        case "Delete Folder":
                            {
                                this.contextMenuStrip.Items[i].Enabled = false;
                                break;
                            }
                        case "Add File":
                            {
                                this.contextMenuStrip.Items[i].Enabled = false;
                                break;
                            }
                        case "Delete File":
                            {
                                this.contextMenuStrip.Items[i].Enabled = true;
                                break;
                            }
                        case "Exand":
                            {
                                this.contextMenuStrip.Items[i].Enabled = false;
                                break;
                            }
                        case "Collapse":
                            {
                                this.contextMenuStrip.Items[i].Enabled = false;
                                break;
                            }
                    }
                }
            }
            else
            {
                // For a folder, every item except Delete File is enabled, separators included.
                for (int i = 0; i < this.contextMenuStrip.Items.Count; i++)
                {
                    if (this.contextMenuStrip.Items[i].Text.Equals("Delete File"))
                    {
                        this.contextMenuStrip.Items[i].Enabled = false;
                    }
                    else
                    {
                        this.contextMenuStrip.Items[i].Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// For a file node the property grid edits its Content; for a folder the grid is cleared.
        /// </summary>
        private void treeViewApplicationDir_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ApplicationDirectoryNode appNode = (ApplicationDirectoryNode)e.Node;

            if (appNode.Type == ApplicationDirNodeType.File)
            {
                this.propertyGrid.SelectedObject = appNode.Content;
                // SelectedImageIndex is a tree-wide default, so it is switched on each selection
                // to show the file or folder icon for whichever node is selected.
                this.treeViewApplicationDir.SelectedImageIndex = 1;
            }
            else
            {
                this.propertyGrid.SelectedObject = null;
                this.treeViewApplicationDir.SelectedImageIndex = 0;
            }

            e.Node.Expand();
        }

        #region ContextMenuStrip Event Handlers

        private void addFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu always uses the fixed name "New Folder", while the button derives a
            // numbered name through GetFolderName.
            this.AddFolderNode("New Folder");
        }

        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteNode();
        }

        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddFileNode();
        }

        private void deleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteNode();
        }

        private void expandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.treeViewApplicationDir.SelectedNode.Expand();
        }

        private void collapseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.treeViewApplicationDir.SelectedNode.Collapse();
        }

        #endregion ContextMenuStrip Event Handlers

        #region Button Event Handlers

        private void skinButtonAddFolder_Click(object sender, EventArgs e)
        {
            string name = this.GetFolderName();
            this.AddFolderNode(name);
        }

        /// <summary>
        /// Appends the selected node's child count to "New Folder". For example, a folder with 2
        /// children gives "New Folder2", and no selection gives "New Folder0". The result is not
        /// checked against existing names here.
        /// </summary>
        private string GetFolderName()
        {
            TreeNode selectedNode = this.treeViewApplicationDir.SelectedNode;

            if (selectedNode == null)
            {
                return "New Folder0";
            }

            return "New Folder" + selectedNode.Nodes.Count.ToString();
        }

        /// <summary>
        /// Adds the folder as a child when a folder is selected, and at the root otherwise,
        /// including when a file is selected. The new node becomes the selected node.
        /// </summary>
        private void AddFolderNode(string text)
        {
            ApplicationDirectoryNode appNode = new ApplicationDirectoryNode(ApplicationDirNodeType.Directory, text);

            if ((this.treeViewApplicationDir.SelectedNode != null)
                && (((ApplicationDirectoryNode)this.treeViewApplicationDir.SelectedNode).Type == ApplicationDirNodeType.Directory))
            {
                this.treeViewApplicationDir.Select();
                this.treeViewApplicationDir.SelectedImageIndex = 0;
                this.treeViewApplicationDir.SelectedNode.Nodes.Add(appNode);
                this.treeViewApplicationDir.SelectedNode = appNode;

                // Starts in-place renaming. The finished label goes through
                // treeViewApplicationDir_AfterLabelEdit, which rejects a name already used by a
                // sibling.
                appNode.BeginEdit();
            }
            else
            {
                this.treeViewApplicationDir.Nodes.Add(appNode);
                this.treeViewApplicationDir.SelectedNode = appNode;

                appNode.BeginEdit();
            }
        }

        private void skinButtonAddFile_Click(object sender, EventArgs e)
        {
            this.AddFileNode();
        }

        /// <summary>
        /// Lets the user pick several files and adds one file node per path, either at the root or
        /// under the selected folder.
        /// </summary>
        private void AddFileNode()
        {
            if (this.treeViewApplicationDir.SelectedNode == null)
            {
                OpenFileDialog fileOpen = new OpenFileDialog();
                fileOpen.Multiselect = true;

                if (fileOpen.ShowDialog() == DialogResult.OK)
                {
                    foreach (var path in fileOpen.FileNames)
                    {
                        // On the first duplicate the method returns, so files earlier in the
                        // selection stay added and later ones are skipped.
                        if (this.FileExist(path))
                        {
                            MessageBox.Show("File already added to the selected folder", "Add file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        ApplicationDirectoryNode appNode = new ApplicationDirectoryNode(ApplicationDirNodeType.File, path);

                        // Sets both the tree's selected-image default and the node's own image to
                        // index 1, the file icon in imageList.
                        this.treeViewApplicationDir.SelectedImageIndex = 1;
                        this.treeViewApplicationDir.Nodes.Add(appNode);
                        appNode.ImageIndex = 1;
                        this.treeViewApplicationDir.Select();
                    }
                }
            }

            // Only one of the two blocks runs, as focusing the tree above may select its first
            // node. With a file selected, the chosen files go to the root.
            else
            {
                OpenFileDialog fileOpen = new OpenFileDialog();
                fileOpen.Multiselect = true;

                if (fileOpen.ShowDialog() == DialogResult.OK)
                {
                    foreach (var path in fileOpen.FileNames)
                    {
                        if (this.FileExist(path))
                        {
                            MessageBox.Show("File already added to the selected folder", "Add file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        ApplicationDirectoryNode appNode = new ApplicationDirectoryNode(ApplicationDirNodeType.File, path);

                        // Checked again for every path, because selection can change inside the
                        // loop once the tree takes focus.
                        if ((this.treeViewApplicationDir.SelectedNode != null)
                            && (((ApplicationDirectoryNode)this.treeViewApplicationDir.SelectedNode).Type == ApplicationDirNodeType.Directory))
                        {
                            this.treeViewApplicationDir.SelectedNode.Nodes.Add(appNode);
                            appNode.ImageIndex = 1;
                            this.treeViewApplicationDir.Select();
                            // Expands the target folder so the newly added file is visible.
                            this.treeViewApplicationDir.SelectedNode.Expand();
                        }
                        else
                        {
                            this.treeViewApplicationDir.SelectedImageIndex = 1;
                            this.treeViewApplicationDir.Nodes.Add(appNode);
                            appNode.ImageIndex = 1;
                            this.treeViewApplicationDir.Select();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a child of the selected node already has this file's name. It compares
        /// against FileInfo.Name, the name without its folder (for example "b.txt" for a path
        /// ending in "\b.txt"), ignoring case.
        /// </summary>
        private bool FileExist(string path)
        {
            try
            {
                TreeNode selectedNode = this.treeViewApplicationDir.SelectedNode;
                FileInfo file = new FileInfo(path);
                string name = file.Name;

                // With no selected node this dereference throws. The empty catch turns that, and
                // any bad path, into false.
                foreach (TreeNode fileNode in selectedNode.Nodes)
                {
                    if (fileNode.Text.Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch
            { }

            return false;
        }

        private void skinButtonDelete_Click(object sender, EventArgs e)
        {
            this.DeleteNode();
        }

        /// <summary>
        /// Serves the Delete button and both delete menu items. A node with children is removed
        /// only after a Yes confirmation, while a leaf node, file or empty folder, is removed at
        /// once.
        /// </summary>
        private void DeleteNode()
        {
            if (this.treeViewApplicationDir.SelectedNode != null)
            {
                if (this.treeViewApplicationDir.SelectedNode.Nodes.Count > 0)
                {
                    if (MessageBox.Show("Are you sure you want to delete this Directory and child nodes ?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        this.treeViewApplicationDir.SelectedNode.Remove();
                    }
                }
                else
                {
                    this.treeViewApplicationDir.SelectedNode.Remove();
                }
            }
        }
        #endregion Button Event Handlers

        #region Load Unload

        /// <summary>
        /// Replaces the displayed tree with the one stored in ApplicationManager. It reapplies the
        /// designer's settings and event handlers, because a TreeView object created elsewhere has
        /// none of them.
        /// </summary>
        public void Reload()
        {
            if (ApplicationManager.GetApplicationManager().ApplicationTree != null)
            {
                // The old tree is removed from the panel before the field is overwritten;
                // otherwise it would stay on screen beside the new one.
                this.panelApplicationDir.Controls.Remove(this.treeViewApplicationDir);

                this.treeViewApplicationDir = ApplicationManager.GetApplicationManager().ApplicationTree;
                this.treeViewApplicationDir.Dock = DockStyle.Fill;
                this.treeViewApplicationDir.ImageList = this.imageList;
                this.treeViewApplicationDir.LabelEdit = true;
                this.treeViewApplicationDir.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeViewApplicationDir_AfterLabelEdit);
                this.treeViewApplicationDir.AfterSelect += new TreeViewEventHandler(this.treeViewApplicationDir_AfterSelect);
                this.treeViewApplicationDir.MouseDown+=new MouseEventHandler(treeViewApplicationDir_MouseDown);
                this.treeViewApplicationDir.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeViewApplicationDir_NodeMouseClick);

                // Runs before the tree is added to the panel, so the icons are already set when it
                // first appears.
                this.SetNodeImages();

                this.panelApplicationDir.Controls.Add(this.treeViewApplicationDir);
            }
        }

        /// <summary>
        /// Walks only the root-level nodes, so nested nodes keep whatever ImageIndex they already
        /// have.
        /// </summary>
        private void SetNodeImages()
        {
            foreach (TreeNode node in this.treeViewApplicationDir.Nodes)
            {
                ApplicationDirectoryNode appNode = (ApplicationDirectoryNode)node;

                if (appNode.Type == ApplicationDirNodeType.Directory)
                {
                    appNode.ImageIndex = 0;
                }
                else
                {
                    appNode.ImageIndex = 1;
                }
            }
        }

        /// <summary>
        /// Stores the tree in ApplicationManager only when no tree is stored yet; an existing
        /// stored tree is never replaced. Because Reload displays that same object, edits made
        /// after a Reload already change the stored tree.
        /// </summary>
        public void UnLoad()
        {            
            if (ApplicationManager.GetApplicationManager().ApplicationTree == null)
            {
                ApplicationManager.GetApplicationManager().ApplicationTree = this.treeViewApplicationDir;
            }
        }
        #endregion Load Unload
        
        /// <summary>
        /// File nodes can never be renamed, because their edits are always cancelled. A folder
        /// rename is cancelled when a sibling already has the new name.
        /// </summary>
        private void treeViewApplicationDir_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if ((e.Node as ApplicationDirectoryNode).Type == ApplicationDirNodeType.File)
            {
                e.CancelEdit = true ;
            }
            else if ((e.Node as ApplicationDirectoryNode).Type == ApplicationDirNodeType.Directory)
            {
                // When the label is left unchanged, e.Label is null. Since string.Equals(null) is
                // false, that edit is never treated as a clash.
                if (this.FolderExists(e.Node, e.Label))
                { 
                    e.CancelEdit=true ;
                }
            }                  
        }

        /// <summary>
        /// Compares the name, ignoring case, with the node's siblings: the tree's root nodes for a
        /// root node, or the parent's children otherwise. The node itself is skipped. For example,
        /// renaming to "docs" clashes with a sibling named "Docs".
        /// </summary>
        private bool FolderExists(TreeNode treeNode, string name)
        {
            if (treeNode.Parent == null)
            {
                foreach (TreeNode node in this.treeViewApplicationDir.Nodes)
                {
                    if (node != treeNode && node.Text.Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            else
            {
                TreeNode parentNode = treeNode.Parent;

                foreach (TreeNode node in parentNode.Nodes)
                {
                    if (node != treeNode && node.Text.Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clears the selection on every mouse press. A press on empty space therefore leaves
        /// nothing selected, so later adds go to the root, while a press on a node is selected
        /// again by treeViewApplicationDir_NodeMouseClick.
        /// </summary>
        private void treeViewApplicationDir_MouseDown(object sender, MouseEventArgs e)
        {
            this.treeViewApplicationDir.SelectedNode=null ;
        }

        /// <summary>
        /// Only folders enter edit mode; for a file this does nothing, matching the rule that file
        /// labels cannot change.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeViewApplicationDir.SelectedNode;
            ApplicationDirectoryNode appNode = (ApplicationDirectoryNode)node;

            if (appNode.Type == ApplicationDirNodeType.Directory)
            {
                node.BeginEdit();
            }
        }

        /// <summary>
        /// After the dialog returns OK, sets the chosen feature's name on every file found beneath
        /// the selected node.
        /// </summary>
        private void applyFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyFeature apFeature = new ApplyFeature();

            if (apFeature.ShowDialog() == DialogResult.OK)
            {
                TreeNode node = this.treeViewApplicationDir.SelectedNode;

                // Only the selected node's descendants are changed. The selected node itself is
                // not, even when it is a file.
                foreach (TreeNode childNode in node.Nodes)
                {
                    ApplicationDirectoryNode appNode = (ApplicationDirectoryNode)childNode;

                    switch (appNode.Type)
                    {
                        case ApplicationDirNodeType.File:

                            // A file node's Content must be a Component, or this cast throws.
                            Component component = (Component)appNode.Content;
                            component.Feature = apFeature.SelectedFeature.Name;

                            break;

                        case ApplicationDirNodeType.Directory:

                            this.ApplyFeatures(appNode, apFeature.SelectedFeature);

                            break;
                    }
                }
            }

            // The dialog is disposed whatever the result, since ShowDialog does not dispose the
            // form.
            apFeature.Dispose();
        }

        /// <summary>
        /// Walks depth-first through all descendants. It sets the feature name on each file node
        /// and recurses into each folder, so the recursion depth follows the tree's nesting depth.
        /// </summary>
        private void ApplyFeatures(ApplicationDirectoryNode appNode, Feature feature)
        {         
            foreach (TreeNode childNode in appNode.Nodes)
            {
                ApplicationDirectoryNode chAppNode = (ApplicationDirectoryNode)childNode;

                switch (chAppNode.Type)
                {
                    case ApplicationDirNodeType.File:

                        Component component = (Component)chAppNode.Content;
                        component.Feature = feature.Name;

                        break;

                    case ApplicationDirNodeType.Directory:

                        this.ApplyFeatures(chAppNode, feature);

                        break;
                }
            }
        }
    }
}
