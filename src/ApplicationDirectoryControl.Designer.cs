namespace RalneZa
{
    partial class ApplicationDirectoryControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationDirectoryControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelApplicationDir = new System.Windows.Forms.Panel();
            this.treeViewApplicationDir = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.skinButtonDelete = new DotNetSkin.SkinControls.SkinButton();
            this.skinButtonAddFile = new DotNetSkin.SkinControls.SkinButton();
            this.skinButtonAddFolder = new DotNetSkin.SkinControls.SkinButton();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyFeatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelApplicationDir.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelApplicationDir);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propertyGrid);
            this.splitContainer1.Size = new System.Drawing.Size(562, 289);
            this.splitContainer1.SplitterDistance = 319;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelApplicationDir
            // 
            this.panelApplicationDir.Controls.Add(this.treeViewApplicationDir);
            this.panelApplicationDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApplicationDir.Location = new System.Drawing.Point(0, 40);
            this.panelApplicationDir.Name = "panelApplicationDir";
            this.panelApplicationDir.Size = new System.Drawing.Size(319, 249);
            this.panelApplicationDir.TabIndex = 1;
            // 
            // treeViewApplicationDir
            // 
            this.treeViewApplicationDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewApplicationDir.ImageIndex = 0;
            this.treeViewApplicationDir.ImageList = this.imageList;
            this.treeViewApplicationDir.LabelEdit = true;
            this.treeViewApplicationDir.Location = new System.Drawing.Point(0, 0);
            this.treeViewApplicationDir.Name = "treeViewApplicationDir";
            this.treeViewApplicationDir.SelectedImageIndex = 0;
            this.treeViewApplicationDir.Size = new System.Drawing.Size(319, 249);
            this.treeViewApplicationDir.TabIndex = 2;
            this.treeViewApplicationDir.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewApplicationDir_AfterLabelEdit);
            this.treeViewApplicationDir.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewApplicationDir_AfterSelect);
            this.treeViewApplicationDir.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewApplicationDir_MouseDown);
            this.treeViewApplicationDir.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewApplicationDir_NodeMouseClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "FolderClosed.bmp");
            this.imageList.Images.SetKeyName(1, "File.bmp");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.skinButtonDelete);
            this.panel1.Controls.Add(this.skinButtonAddFile);
            this.panel1.Controls.Add(this.skinButtonAddFolder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 40);
            this.panel1.TabIndex = 0;
            // 
            // skinButtonDelete
            // 
            this.skinButtonDelete.Location = new System.Drawing.Point(223, 11);
            this.skinButtonDelete.Name = "skinButtonDelete";
            this.skinButtonDelete.Size = new System.Drawing.Size(96, 23);
            this.skinButtonDelete.TabIndex = 2;
            this.skinButtonDelete.Text = "Delete";
            this.skinButtonDelete.UseVisualStyleBackColor = true;
            this.skinButtonDelete.Click += new System.EventHandler(this.skinButtonDelete_Click);
            // 
            // skinButtonAddFile
            // 
            this.skinButtonAddFile.Location = new System.Drawing.Point(110, 11);
            this.skinButtonAddFile.Name = "skinButtonAddFile";
            this.skinButtonAddFile.Size = new System.Drawing.Size(107, 23);
            this.skinButtonAddFile.TabIndex = 1;
            this.skinButtonAddFile.Text = "Add File";
            this.skinButtonAddFile.UseVisualStyleBackColor = true;
            this.skinButtonAddFile.Click += new System.EventHandler(this.skinButtonAddFile_Click);
            // 
            // skinButtonAddFolder
            // 
            this.skinButtonAddFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonAddFolder.Location = new System.Drawing.Point(3, 11);
            this.skinButtonAddFolder.Name = "skinButtonAddFolder";
            this.skinButtonAddFolder.Size = new System.Drawing.Size(101, 23);
            this.skinButtonAddFolder.TabIndex = 0;
            this.skinButtonAddFolder.Text = "Add Folder";
            this.skinButtonAddFolder.UseVisualStyleBackColor = true;
            this.skinButtonAddFolder.Click += new System.EventHandler(this.skinButtonAddFolder_Click);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(239, 289);
            this.propertyGrid.TabIndex = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFolderToolStripMenuItem,
            this.deleteFolderToolStripMenuItem,
            this.toolStripSeparator2,
            this.addFileToolStripMenuItem,
            this.deleteFileToolStripMenuItem,
            this.toolStripSeparator1,
            this.renameToolStripMenuItem,
            this.applyFeatureToolStripMenuItem,
            this.toolStripSeparator3,
            this.expandToolStripMenuItem,
            this.collapseToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 220);
            // 
            // addFolderToolStripMenuItem
            // 
            this.addFolderToolStripMenuItem.Name = "addFolderToolStripMenuItem";
            this.addFolderToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addFolderToolStripMenuItem.Text = "Add Folder";
            this.addFolderToolStripMenuItem.Click += new System.EventHandler(this.addFolderToolStripMenuItem_Click);
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            this.deleteFolderToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteFolderToolStripMenuItem.Text = "Delete Folder";
            this.deleteFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // addFileToolStripMenuItem
            // 
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addFileToolStripMenuItem.Text = "Add File";
            this.addFileToolStripMenuItem.Click += new System.EventHandler(this.addFileToolStripMenuItem_Click);
            // 
            // deleteFileToolStripMenuItem
            // 
            this.deleteFileToolStripMenuItem.Name = "deleteFileToolStripMenuItem";
            this.deleteFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteFileToolStripMenuItem.Text = "Delete File";
            this.deleteFileToolStripMenuItem.Click += new System.EventHandler(this.deleteFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.expandToolStripMenuItem.Text = "Exand";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandToolStripMenuItem_Click);
            // 
            // collapseToolStripMenuItem
            // 
            this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
            this.collapseToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.collapseToolStripMenuItem.Text = "Collapse";
            this.collapseToolStripMenuItem.Click += new System.EventHandler(this.collapseToolStripMenuItem_Click);
            // 
            // applyFeatureToolStripMenuItem
            // 
            this.applyFeatureToolStripMenuItem.Name = "applyFeatureToolStripMenuItem";
            this.applyFeatureToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.applyFeatureToolStripMenuItem.Text = "Apply Feature";
            this.applyFeatureToolStripMenuItem.Click += new System.EventHandler(this.applyFeatureToolStripMenuItem_Click);
            // 
            // ApplicationDirectoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ApplicationDirectoryControl";
            this.Size = new System.Drawing.Size(562, 289);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelApplicationDir.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Panel panel1;
        private DotNetSkin.SkinControls.SkinButton skinButtonDelete;
        private DotNetSkin.SkinControls.SkinButton skinButtonAddFile;
        private DotNetSkin.SkinControls.SkinButton skinButtonAddFolder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panelApplicationDir;
        private System.Windows.Forms.TreeView treeViewApplicationDir;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem applyFeatureToolStripMenuItem;
    }
}
