/*
 * A modeless window that shows an article and its sub-objects as a tree, with a property grid for
 * the selected node. A combo box picks one property whose value is added to every node label.
 * Plugin calls ShowModeless and then UpdateUI, which resets the controls and rebuilds the tree
 * through the recursive FillFrom. A user close only hides the form, so the same instance and its
 * settings-stored position are kept between uses. The _isInFillFrom flag stops the combo's change
 * handler from rebuilding the tree while FillFrom is filling the combo.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ALVIMEX.Model;
using ALVIMEX.SDKComponent;
using ALVIMEX.StringTools;

#endregion

namespace ALVIMEX.Plugin.Properties
{
    public class ArticleExplorerForm : Form
    {
        /// <summary>
        /// True while FillFrom runs, nested calls included.
        /// </summary>
        private bool _isInFillFrom;

        private TreeView ArticleTreeView;
        private SplitContainer splitContainer1;
        public PropertyGrid ArticlePropertyGrid;
        private ComboBox cbProperty;
        private Label label1;
        private Button Refresh;
        private Button goToHostButton;
        private Button goToParentButton;

        //
        private AppliComponent CurrentAppli    = null;
        /// <summary>
        /// Property picked in the combo; it stays null until the user changes the selection, so at
        /// first the labels show names only.
        /// </summary>
        private PropertyInfo   CurrentPropertyInfo = null;
        private IContainer _components;

        //
        public ArticleExplorerForm(AppliComponent appli)
        {
            CurrentAppli = appli;
            InitializeComponent();
        }

        private void ArticleExplorerForm_Load(object sender, EventArgs e)
        {
            Visible = false;
            WinformHelper.LoadWindowState(Properties.Settings.Default, "ArticleExplorerWindowLocation", "ArticleExplorerWindowSize",
                                          this);
        }

        private void ArticleExplorerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinformHelper.SaveWindowState(Properties.Settings.Default, "ArticleExplorerWindowLocation", "ArticleExplorerWindowSize",
                                          this);
            // Only a user close is turned into a hide; for any other close reason the form closes.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        public void ShowModal()
        {
            ShowDialog();
        }

        public void ShowModeless()
        {
            // Returns early when already visible, so repeated menu calls do not show it again.
            if (Visible)
            {
                return;
            }
            // Uses the host's native window as owner when one is available, otherwise shows the
            // form unowned.
            var hNativeParent = CurrentAppli.GetNativeIWin32Window();
            if (hNativeParent != null) Show(hNativeParent);
            else Show();
        }

        /// <summary>
        /// UpdateUI does nothing unless this holds, so the form must be shown before it is updated.
        /// </summary>
        public bool IsValid()
        {
            return ArticleTreeView != null && Visible;
        }

        /// <summary>
        /// Buttons and grid are reset first, so every early return leaves them disabled and empty.
        /// A null or invalid article clears the tree and returns false. Otherwise the tree is
        /// rebuilt keeping only valid, placed sub-objects, and true is returned.
        /// </summary>
        public bool UpdateUI(Article article)
        {
            goToHostButton.Enabled       = false;
            goToParentButton.Enabled     = false;
            ArticlePropertyGrid.SelectedObject = null;

            if (!IsValid())
            {
                //nothing to do
                return false;
            }
            if (article == null || !article.IsObjectIdValid())
            {
                //Erase tree view
                FillFrom(null, null);
                return false;
            }

            //filter on valid article as OPM is filtering on IsValid too
            var TaskBlockValid  = true;
            var TaskBlockPlaced = true;
            FillFrom(article, null, TaskBlockValid, TaskBlockPlaced);

            //expand all
            if (ArticleTreeView.Nodes.Count > 0)
            {
                ArticleTreeView.ExpandAll();
            }

            // Navigation is enabled only where the root article has a parent or a host, which
            // GoToParent_Click and GoToHost_Click rely on.
            goToParentButton.Enabled = article.Parent   != null;
            goToHostButton.Enabled   = article.Host != null;

            return true;
        }

        public void FillPropertiesCombo(Article article)
        {
            // The list is built once, from the runtime type of the first article passed in, and
            // defaults to ObjectId when that property exists. Setting SelectedItem raises
            // SelectedIndexChanged, which the handler ignores because FillFrom has set
            // _isInFillFrom.
            if (cbProperty.Items.Count == 0)
            {
                var items = article.GetType()
                                   .GetProperties()
                                   .OrderBy(pi => pi.Name)
                                   .Select(pi => new PropertyInfoItem(pi)).ToArray();
                cbProperty.Items.AddRange(items);
                cbProperty.SelectedItem = items.FirstOrDefault(i => i.PropertyInfo.Name == "ObjectId");
            }
        }

        /// <summary>
        /// A null parent marks the root call: the tree is cleared and the node becomes the root;
        /// with a parent, the node is added under it. A null article only clears the tree. The flag
        /// is saved and restored in finally, so nested calls and exceptions leave it as it was.
        /// </summary>
        public void FillFrom(Article article, TreeNode parent, bool bIsValid = true, bool bIsPlaced = true)
        {
            var backupIsInFillFrom = _isInFillFrom;
            _isInFillFrom = true;
            try
            {
                if (article == null || parent == null)
                {
                    ArticleTreeView.Nodes.Clear();
                    if (article == null)
                    {
                        return;
                    }
                }

                FillPropertiesCombo(article);

                var node = new TreeNode();
                node.Name = article.Name;
                node.Text = article.Name;
                node.Tag  = article;

                // Appends the chosen property's value when this article's type has a property of
                // that name with a non-null value; e.g. an ObjectId of 42 adds
                // Format.Bracketed("42") after the name.
                if (CurrentPropertyInfo != null)
                {
                    var pName = CurrentPropertyInfo.Name;
                    var pInfo = article.GetType().GetProperty(pName);
                    if (pInfo != null)
                    {
                        if (pInfo.GetValue(article,null) != null)
                        {
                            var value = pInfo.GetValue(article, null).ToString();
                            node.Text += " " + Format.Bracketed(value);
                        }
                    }
                }

                if (parent == null)
                {
                    ArticleTreeView.Nodes.Add(node);
                }
                else
                {
                    node.Name = article.Name;
                    parent.Nodes.Add(node);
                }
                //subnodes
                var subs = article.GetSubObjectList(true, true);
                foreach (Article sub in subs)
                {
                    // Skips sub-objects whose catalog file name is SYSTEM in any letter case. The
                    // placed and valid filters apply only to sub-objects, never to the root.
                    if (sub.CatalogFileName.ToUpper() == "SYSTEM")
                    {
                        continue;
                    }
                    if (bIsPlaced)
                    {
                        if (!sub.IsPlaced)
                        {
                            continue;
                        }
                    }
                    if (bIsValid)
                    {
                        if (!sub.IsValid)
                        {
                            continue;
                        }
                    }

                    FillFrom(sub, node, bIsValid, bIsPlaced);
                }
            }
            finally
            {
                _isInFillFrom = backupIsInFillFrom;
            }
        }

        //
        //UI
        //
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        //Refresh whole tree based on selection article
        private void Refresh_Click(object sender, EventArgs e)
        {
            UpdateUI(CurrentAppli.ActiveArticle);
        }

        //Update PropertyGrid
        private void ArticleTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Shows the node's article in the grid and calls its Select(false).
            if (e.Node.Tag is Article)
            {
                //select the article
                var article = (Article)e.Node.Tag;
                ArticlePropertyGrid.SelectedObject = article;
                article.Select(false);
            }
        }

        private void cbProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Regenerate everything
            if (_isInFillFrom || sender == null)
            {
                return;
            }

            var item = (PropertyInfoItem)((ComboBox)sender).SelectedItem;
            if (item != null)
            {
                CurrentPropertyInfo = item.PropertyInfo;
            }

            // Rebuilds from the application's active article, not from the tree's current root.
            UpdateUI(CurrentAppli.ActiveArticle);
        }

        private void GoToParent_Click(object sender, EventArgs e)
        {
            //if we got there, we display at least one article in the tree
            var article = (Article)ArticleTreeView.Nodes[0].Tag;
            // Nodes[0] holds the root article set by the last UpdateUI, so this re-roots the tree
            // one level up.
            UpdateUI(article.Parent);
        }

        private void GoToHost_Click(object sender, EventArgs e)
        {
            //if we got there, we display at least one article in the tree
            var article = (Article)ArticleTreeView.Nodes[0].Tag;
            // Same as GoToParent_Click, but re-roots the tree at the host.
            UpdateUI(article.Host);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires the tree, combo, buttons, FormClosing and
        /// Load to the handlers above; the form stays out of the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            ArticleTreeView = new TreeView();
            splitContainer1 = new SplitContainer();
            ArticlePropertyGrid = new PropertyGrid();
            cbProperty = new ComboBox();
            label1 = new Label();
            Refresh = new Button();
            goToHostButton = new Button();
            goToParentButton = new Button();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // ArticleTreeView
            // 
            ArticleTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ArticleTreeView.Location = new System.Drawing.Point(4, 4);
            ArticleTreeView.Margin = new Padding(4);
            ArticleTreeView.Name = "ArticleTreeView";
            ArticleTreeView.Size = new System.Drawing.Size(560, 870);
            ArticleTreeView.TabIndex = 0;
            ArticleTreeView.AfterSelect += ArticleTreeView_AfterSelect;
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(16, 50);
            splitContainer1.Margin = new Padding(4);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(ArticleTreeView);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(ArticlePropertyGrid);
            splitContainer1.Size = new System.Drawing.Size(1135, 879);
            splitContainer1.SplitterDistance = 569;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 4;
            // 
            // ArticlePropertyGrid
            // 
            ArticlePropertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ArticlePropertyGrid.Location = new System.Drawing.Point(4, 4);
            ArticlePropertyGrid.Margin = new Padding(4);
            ArticlePropertyGrid.Name = "ArticlePropertyGrid";
            ArticlePropertyGrid.Size = new System.Drawing.Size(551, 870);
            ArticlePropertyGrid.TabIndex = 1;
            // 
            // cbProperty
            // 
            cbProperty.FormattingEnabled = true;
            cbProperty.Location = new System.Drawing.Point(89, 14);
            cbProperty.Margin = new Padding(4);
            cbProperty.Name = "cbProperty";
            cbProperty.Size = new System.Drawing.Size(336, 24);
            cbProperty.TabIndex = 5;
            cbProperty.SelectedIndexChanged += cbProperty_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 20);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(58, 16);
            label1.TabIndex = 6;
            label1.Text = "Property";
            // 
            // Refresh
            // 
            Refresh.Location = new System.Drawing.Point(463, 11);
            Refresh.Margin = new Padding(4);
            Refresh.Name = "Refresh";
            Refresh.Size = new System.Drawing.Size(100, 28);
            Refresh.TabIndex = 2;
            Refresh.Text = "Refresh";
            Refresh.UseVisualStyleBackColor = true;
            Refresh.Click += Refresh_Click;
            // 
            // goToHostButton
            // 
            goToHostButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            goToHostButton.Location = new System.Drawing.Point(1046, 11);
            goToHostButton.Margin = new Padding(4);
            goToHostButton.Name = "goToHostButton";
            goToHostButton.Size = new System.Drawing.Size(100, 28);
            goToHostButton.TabIndex = 7;
            goToHostButton.Text = "Go to Host";
            goToHostButton.UseVisualStyleBackColor = true;
            goToHostButton.Click += GoToHost_Click;
            // 
            // goToParentButton
            // 
            goToParentButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            goToParentButton.Location = new System.Drawing.Point(938, 11);
            goToParentButton.Margin = new Padding(4);
            goToParentButton.Name = "goToParentButton";
            goToParentButton.Size = new System.Drawing.Size(100, 28);
            goToParentButton.TabIndex = 8;
            goToParentButton.Text = "Go to Parent";
            goToParentButton.UseVisualStyleBackColor = true;
            goToParentButton.Click += GoToParent_Click;
            // 
            // ArticleExplorerForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1167, 944);
            Controls.Add(goToParentButton);
            Controls.Add(goToHostButton);
            Controls.Add(label1);
            Controls.Add(cbProperty);
            Controls.Add(splitContainer1);
            Controls.Add(Refresh);
            Margin = new Padding(4);
            Name = "ArticleExplorerForm";
            ShowInTaskbar = false;
            Text = "Article Explorer";
            FormClosing += ArticleExplorerForm_FormClosing;
            Load += ArticleExplorerForm_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
