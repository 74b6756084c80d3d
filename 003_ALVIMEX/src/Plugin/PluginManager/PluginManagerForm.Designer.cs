namespace ALVIMEX.Plugin.PluginManager
{
    partial class PluginManagerForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginManagerForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pluginFromFileTabPage = new System.Windows.Forms.TabPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openSpaceIniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openStatusTextInDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromFilePluginListView = new System.Windows.Forms.ListView();
            this.pluginFromCatalogTabPage = new System.Windows.Forms.TabPage();
            this.fromCatalogPluginListView = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.fileSaveButton = new System.Windows.Forms.ToolStripButton();
            this.fileOpenButton = new System.Windows.Forms.ToolStripButton();
            this.editCutButton = new System.Windows.Forms.ToolStripButton();
            this.pluginLoadButton = new System.Windows.Forms.ToolStripButton();
            this.pluginUnloadButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pluginUp = new System.Windows.Forms.ToolStripButton();
            this.pluginDown = new System.Windows.Forms.ToolStripButton();
            this.tabControl.SuspendLayout();
            this.pluginFromFileTabPage.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pluginFromCatalogTabPage.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.pluginFromFileTabPage);
            this.tabControl.Controls.Add(this.pluginFromCatalogTabPage);
            this.tabControl.Location = new System.Drawing.Point(13, 46);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(945, 460);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.TabIndexChanged += new System.EventHandler(this.tabControl_TabIndexChanged);
            // 
            // pluginFromFileTabPage
            // 
            this.pluginFromFileTabPage.ContextMenuStrip = this.contextMenuStrip1;
            this.pluginFromFileTabPage.Controls.Add(this.fromFilePluginListView);
            this.pluginFromFileTabPage.Location = new System.Drawing.Point(4, 22);
            this.pluginFromFileTabPage.Name = "pluginFromFileTabPage";
            this.pluginFromFileTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pluginFromFileTabPage.Size = new System.Drawing.Size(937, 434);
            this.pluginFromFileTabPage.TabIndex = 2;
            this.pluginFromFileTabPage.Text = "(dll, c#, vb, js)";
            this.pluginFromFileTabPage.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSpaceIniToolStripMenuItem,
            this.openFolderToolStripMenuItem,
            this.openStatusTextInDialogToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 70);
            // 
            // openSpaceIniToolStripMenuItem
            // 
            this.openSpaceIniToolStripMenuItem.Name = "openSpaceIniToolStripMenuItem";
            this.openSpaceIniToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.openSpaceIniToolStripMenuItem.Text = "Open SPACE.INI";
            this.openSpaceIniToolStripMenuItem.Click += new System.EventHandler(this.openSpaceIniToolStripMenuItem_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.openFolderToolStripMenuItem.Text = "Open Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // openStatusTextInDialogToolStripMenuItem
            // 
            this.openStatusTextInDialogToolStripMenuItem.Name = "openStatusTextInDialogToolStripMenuItem";
            this.openStatusTextInDialogToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.openStatusTextInDialogToolStripMenuItem.Text = "Open Status Dialog";
            this.openStatusTextInDialogToolStripMenuItem.Click += new System.EventHandler(this.openStatusTextInDialogToolStripMenuItem_Click);
            // 
            // fromFilePluginListView
            // 
            this.fromFilePluginListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fromFilePluginListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fromFilePluginListView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromFilePluginListView.HideSelection = false;
            this.fromFilePluginListView.Location = new System.Drawing.Point(6, 6);
            this.fromFilePluginListView.Name = "fromFilePluginListView";
            this.fromFilePluginListView.Size = new System.Drawing.Size(925, 422);
            this.fromFilePluginListView.TabIndex = 2;
            this.fromFilePluginListView.UseCompatibleStateImageBehavior = false;
            // 
            // pluginFromCatalogTabPage
            // 
            this.pluginFromCatalogTabPage.ContextMenuStrip = this.contextMenuStrip1;
            this.pluginFromCatalogTabPage.Controls.Add(this.fromCatalogPluginListView);
            this.pluginFromCatalogTabPage.Location = new System.Drawing.Point(4, 22);
            this.pluginFromCatalogTabPage.Name = "pluginFromCatalogTabPage";
            this.pluginFromCatalogTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.pluginFromCatalogTabPage.Size = new System.Drawing.Size(937, 434);
            this.pluginFromCatalogTabPage.TabIndex = 1;
            this.pluginFromCatalogTabPage.Text = "Catalogs";
            this.pluginFromCatalogTabPage.UseVisualStyleBackColor = true;
            // 
            // fromCatalogPluginListView
            // 
            this.fromCatalogPluginListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fromCatalogPluginListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fromCatalogPluginListView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fromCatalogPluginListView.HideSelection = false;
            this.fromCatalogPluginListView.Location = new System.Drawing.Point(6, 12);
            this.fromCatalogPluginListView.MultiSelect = false;
            this.fromCatalogPluginListView.Name = "fromCatalogPluginListView";
            this.fromCatalogPluginListView.Size = new System.Drawing.Size(718, 373);
            this.fromCatalogPluginListView.TabIndex = 2;
            this.fromCatalogPluginListView.UseCompatibleStateImageBehavior = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Disconnected-24.png");
            this.imageList1.Images.SetKeyName(1, "Connected-24.png");
            this.imageList1.Images.SetKeyName(2, "Error-24.png");
            // 
            // toolStrip2
            // 
            this.toolStrip2.AllowDrop = true;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileSaveButton,
            this.fileOpenButton,
            this.editCutButton,
            this.pluginLoadButton,
            this.pluginUnloadButton,
            this.toolStripSeparator9,
            this.pluginUp,
            this.pluginDown});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(970, 43);
            this.toolStrip2.TabIndex = 39;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // fileSaveButton
            // 
            this.fileSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("fileSaveButton.Image")));
            this.fileSaveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileSaveButton.Name = "fileSaveButton";
            this.fileSaveButton.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.fileSaveButton.Size = new System.Drawing.Size(46, 40);
            this.fileSaveButton.Text = "Save";
            this.fileSaveButton.Click += new System.EventHandler(this.fileSaveButton_Click);
            // 
            // fileOpenButton
            // 
            this.fileOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("fileOpenButton.Image")));
            this.fileOpenButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileOpenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileOpenButton.Name = "fileOpenButton";
            this.fileOpenButton.Padding = new System.Windows.Forms.Padding(2);
            this.fileOpenButton.Size = new System.Drawing.Size(40, 40);
            this.fileOpenButton.Text = "Open";
            this.fileOpenButton.Click += new System.EventHandler(this.fileOpenButton_Click);
            // 
            // editCutButton
            // 
            this.editCutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editCutButton.Image = ((System.Drawing.Image)(resources.GetObject("editCutButton.Image")));
            this.editCutButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editCutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCutButton.Name = "editCutButton";
            this.editCutButton.Padding = new System.Windows.Forms.Padding(2);
            this.editCutButton.Size = new System.Drawing.Size(40, 40);
            this.editCutButton.Text = "Cut";
            this.editCutButton.Click += new System.EventHandler(this.editCutButton_Click);
            // 
            // pluginLoadButton
            // 
            this.pluginLoadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pluginLoadButton.Image = ((System.Drawing.Image)(resources.GetObject("pluginLoadButton.Image")));
            this.pluginLoadButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pluginLoadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pluginLoadButton.Name = "pluginLoadButton";
            this.pluginLoadButton.Padding = new System.Windows.Forms.Padding(2);
            this.pluginLoadButton.Size = new System.Drawing.Size(40, 40);
            this.pluginLoadButton.ToolTipText = "Load All";
            this.pluginLoadButton.Click += new System.EventHandler(this.pluginLoadButton_Click);
            // 
            // pluginUnloadButton
            // 
            this.pluginUnloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pluginUnloadButton.Image = ((System.Drawing.Image)(resources.GetObject("pluginUnloadButton.Image")));
            this.pluginUnloadButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pluginUnloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pluginUnloadButton.Name = "pluginUnloadButton";
            this.pluginUnloadButton.Padding = new System.Windows.Forms.Padding(2);
            this.pluginUnloadButton.Size = new System.Drawing.Size(40, 40);
            this.pluginUnloadButton.Text = "Unload all plugin ";
            this.pluginUnloadButton.ToolTipText = "Unload All";
            this.pluginUnloadButton.Click += new System.EventHandler(this.pluginUnloadButton_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 43);
            // 
            // pluginUp
            // 
            this.pluginUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pluginUp.Image = ((System.Drawing.Image)(resources.GetObject("pluginUp.Image")));
            this.pluginUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pluginUp.Name = "pluginUp";
            this.pluginUp.Size = new System.Drawing.Size(34, 40);
            this.pluginUp.Text = "toolStripButton1";
            this.pluginUp.ToolTipText = "Move Up (load priority)";
            this.pluginUp.Visible = false;
            this.pluginUp.Click += new System.EventHandler(this.pluginUp_Click);
            // 
            // pluginDown
            // 
            this.pluginDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pluginDown.Image = ((System.Drawing.Image)(resources.GetObject("pluginDown.Image")));
            this.pluginDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pluginDown.Name = "pluginDown";
            this.pluginDown.Size = new System.Drawing.Size(34, 40);
            this.pluginDown.Text = "toolStripButton2";
            this.pluginDown.ToolTipText = "Move Down (load priority)";
            this.pluginDown.Visible = false;
            this.pluginDown.Click += new System.EventHandler(this.pluginDown_Click);
            // 
            // PluginManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 518);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.tabControl);
            this.Name = "PluginManagerForm";
            this.Text = "Plugin Manager";
            this.Activated += new System.EventHandler(this.PluginForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.PluginManagerForm_Load);
            this.tabControl.ResumeLayout(false);
            this.pluginFromFileTabPage.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pluginFromCatalogTabPage.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage pluginFromCatalogTabPage;
        private System.Windows.Forms.ListView fromCatalogPluginListView;
        private System.Windows.Forms.TabPage pluginFromFileTabPage;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton fileSaveButton;
        private System.Windows.Forms.ToolStripButton pluginLoadButton;
        private System.Windows.Forms.ToolStripButton pluginUnloadButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ListView fromFilePluginListView;
        private System.Windows.Forms.ToolStripButton editCutButton;
        private System.Windows.Forms.ToolStripButton fileOpenButton;
        private System.Windows.Forms.ToolStripButton pluginUp;
        private System.Windows.Forms.ToolStripButton pluginDown;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openSpaceIniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openStatusTextInDialogToolStripMenuItem;
    }
}
