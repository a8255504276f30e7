namespace RalneZa
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBuild = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRun = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerProject = new System.Windows.Forms.SplitContainer();
            this.propertyGridProject = new System.Windows.Forms.PropertyGrid();
            this.applicationDirectoryControl = new RalneZa.ApplicationDirectoryControl();
            this.listBoxOutput = new System.Windows.Forms.ListBox();
            this.toolStrip.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerProject.Panel1.SuspendLayout();
            this.splitContainerProject.Panel2.SuspendLayout();
            this.splitContainerProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonBuild,
            this.toolStripButtonRun,
            this.toolStripButtonExit});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(884, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.Image = global::RalneZa.Properties.Resources.Open;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Text = "Open";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Image = global::RalneZa.Properties.Resources.Save;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Text = "Save";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonBuild
            // 
            this.toolStripButtonBuild.Image = global::RalneZa.Properties.Resources.Build;
            this.toolStripButtonBuild.Name = "toolStripButtonBuild";
            this.toolStripButtonBuild.Text = "Build";
            this.toolStripButtonBuild.Click += new System.EventHandler(this.toolStripButtonBuild_Click);
            // 
            // toolStripButtonRun
            // 
            this.toolStripButtonRun.Image = global::RalneZa.Properties.Resources.Run;
            this.toolStripButtonRun.Name = "toolStripButtonRun";
            this.toolStripButtonRun.Text = "Run";
            this.toolStripButtonRun.Click += new System.EventHandler(this.toolStripButtonRun_Click);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.Image = global::RalneZa.Properties.Resources.Exit;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Text = "Exit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 25);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerProject);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.listBoxOutput);
            this.splitContainerMain.Size = new System.Drawing.Size(884, 536);
            this.splitContainerMain.SplitterDistance = 380;
            this.splitContainerMain.TabIndex = 1;
            // 
            // splitContainerProject
            // 
            this.splitContainerProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerProject.Location = new System.Drawing.Point(0, 0);
            this.splitContainerProject.Name = "splitContainerProject";
            // 
            // splitContainerProject.Panel1
            // 
            this.splitContainerProject.Panel1.Controls.Add(this.propertyGridProject);
            // 
            // splitContainerProject.Panel2
            // 
            this.splitContainerProject.Panel2.Controls.Add(this.applicationDirectoryControl);
            this.splitContainerProject.Size = new System.Drawing.Size(884, 380);
            this.splitContainerProject.SplitterDistance = 300;
            this.splitContainerProject.TabIndex = 0;
            // 
            // propertyGridProject
            // 
            this.propertyGridProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridProject.Location = new System.Drawing.Point(0, 0);
            this.propertyGridProject.Name = "propertyGridProject";
            this.propertyGridProject.Size = new System.Drawing.Size(300, 380);
            this.propertyGridProject.TabIndex = 0;
            // 
            // applicationDirectoryControl
            // 
            this.applicationDirectoryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applicationDirectoryControl.Location = new System.Drawing.Point(0, 0);
            this.applicationDirectoryControl.Name = "applicationDirectoryControl";
            this.applicationDirectoryControl.Size = new System.Drawing.Size(580, 380);
            this.applicationDirectoryControl.TabIndex = 0;
            // 
            // listBoxOutput
            // 
            this.listBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxOutput.HorizontalScrollbar = true;
            this.listBoxOutput.Location = new System.Drawing.Point(0, 0);
            this.listBoxOutput.Name = "listBoxOutput";
            this.listBoxOutput.Size = new System.Drawing.Size(884, 152);
            this.listBoxOutput.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.toolStrip);
            this.Name = "MainForm";
            this.Text = "RalneZa";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerProject.Panel1.ResumeLayout(false);
            this.splitContainerProject.Panel2.ResumeLayout(false);
            this.splitContainerProject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonBuild;
        private System.Windows.Forms.ToolStripButton toolStripButtonRun;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerProject;
        private System.Windows.Forms.PropertyGrid propertyGridProject;
        private RalneZa.ApplicationDirectoryControl applicationDirectoryControl;
        private System.Windows.Forms.ListBox listBoxOutput;
    }
}
