/*
 * Shows the application's plugins in two check-box list views, one on the file tab and one on the
 * catalog tab, and lets an administrator load, unload, add, remove, reorder and save them.
 * UpdateModelAndView first rebuilds the file and catalog dictionaries from the application's
 * current plugin list, then UpdateUI redraws both list views from those dictionaries, so the model
 * must be refreshed before the view. Ticking a box goes through PluginListChecked, which detaches
 * the ItemChecked handler while it edits the item. Saving writes the visible tab's rows into one
 * section of the space ini file, after deleting the keys gathered by the cut button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ALVIMEX.Config;
using ALVIMEX.Plugin.PluginManager.Properties;

using System.Reflection;

namespace ALVIMEX.Plugin.PluginManager
{
    public partial class PluginManagerForm : Form
    {
        /// <summary>
        /// The dictionaries are created before anything else because UpdateLoadedPluginList does
        /// nothing while they are null. InitializePluginListView must run after
        /// InitializeComponent, since it configures list views that InitializeComponent creates.
        /// </summary>
        public PluginManagerForm(Plugin plugin)
        {
            _plugin = plugin;

            _fromIniPluginsItemDict = new PluginListViewItemDictionary();
            _fromFilePluginItemDict = new PluginListViewItemDictionary();
            _fromCatPluginItemDict = new PluginListViewItemDictionary();
            _deletedPluginlist = new List<string>();

            InitializeComponent();
            InitializePluginListView(fromFilePluginListView);
            InitializePluginListView(fromCatalogPluginListView);

            // Fills both list views before the form is first shown.
            UpdateModelAndView();
        }


        private void PluginManagerForm_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            // Restores location and size from the "WindowLocation" and "WindowSize" settings, the
            // same keys Form1_FormClosing saves to.
            WinformHelper.LoadWindowState(Settings.Default, "WindowLocation", "WindowSize", this);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinformHelper.SaveWindowState(Settings.Default, "WindowLocation", "WindowSize", this);
            // Window state is saved on every close attempt. Only a close started by the user is
            // cancelled and turned into Hide, so the form and its lists survive to be shown again.
            // Closes for any other reason go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        public void UpdateModelAndView()
        {
            // The whole form is disabled with a wait cursor while the plugin list is read back
            // from the application.
            Cursor.Current = Cursors.WaitCursor;
            Enabled = false;

            UpdateLoadedPluginList();

            //This function work only if model have been updated before
            UpdateUI();

            Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// For administrators, every top-level control is enabled before the refresh. For other
        /// users, everything is disabled afterwards, which also overrides the button states
        /// UpdatButtonStates just set.
        /// </summary>
        public void UpdateUI()
        {
            if(UserHasEditRights())
                UpdatEnableStates(true);

            UpdateUI(fromFilePluginListView, _fromFilePluginItemDict);
            UpdateUI(fromCatalogPluginListView, _fromCatPluginItemDict);

            UpdatButtonStates();

            if (!UserHasEditRights())
                UpdatEnableStates(false);
        }

        private bool UserHasEditRights()
        {
            return _plugin.CurrentAppli.UserIsAdministrator();
        }

        private void UpdatEnableStates(bool globalstate)
        {
            // Only the form's direct children are touched, here the tool strip and the tab
            // control, which disables everything inside them.
            foreach (Control ctrl in Controls)
            {
                ctrl.Enabled = globalstate;
            }
        }

        /// <summary>
        /// Counts loaded and unloaded rows per list, reading the PluginListViewSubItem kept at
        /// sub-item index 1. Load is enabled only when the visible tab has an unloaded row, and
        /// Unload only when it has a loaded one. For example, a file tab with 3 loaded and 0
        /// unloaded rows gives Load disabled and Unload enabled. Cut and Open are enabled only on
        /// the file tab.
        /// </summary>
        public void UpdatButtonStates()
        {
            //check boxes for file and dbase
            int nfileloaded = 0;
            int nfileunloaded = 0;
            int ncatloaded = 0;
            int ncatunloaded = 0;
            int nbplugin = _plugin.CurrentAppli.GetPluginsNb();

            foreach (ListViewItem lvi in fromFilePluginListView.Items)
            {
                var plvi = ((PluginListViewSubItem)lvi.SubItems[1]);

                if (plvi.IsLoaded)
                {
                    nfileloaded++;
                }
                else
                {
                    nfileunloaded++;
                }
            }

            foreach (ListViewItem lvi in fromCatalogPluginListView.Items)
            {
                var plvi = ((PluginListViewSubItem)lvi.SubItems[1]);

                if (plvi.IsLoaded)
                {
                    ncatloaded++;
                }
                else
                {
                    ncatunloaded++;
                }
            }

            pluginLoadButton.Enabled = (nfileunloaded > 0 && IsPluginFromFileOrCatalogTabPage()) ||
                                       (ncatunloaded > 0 && !IsPluginFromFileOrCatalogTabPage());
            pluginUnloadButton.Enabled = (nfileloaded > 0 && IsPluginFromFileOrCatalogTabPage()) ||
                                         (ncatloaded > 0 && !IsPluginFromFileOrCatalogTabPage());

            editCutButton.Enabled = IsPluginFromFileOrCatalogTabPage();
            fileOpenButton.Enabled = IsPluginFromFileOrCatalogTabPage();
        }

        private void UpdateUI(ListView lv, PluginListViewItemDictionary pluginDict)
        {
            // The handler is detached while rows are rebuilt, because setting Checked on new rows
            // could otherwise raise ItemChecked and load or unload plugins.
            DisableEvent(lv);
            UpdateListView(lv, pluginDict);
            EnableEvent(lv);
        }

        private void EnableEvent(ListView lv)
        {
            // Removing with a new delegate works because delegates compare equal by target and
            // method. Each EnableEvent must follow a DisableEvent; otherwise the handler is
            // attached twice and runs twice per check.
            if (lv == fromFilePluginListView)
            { fromFilePluginListView.ItemChecked += new ItemCheckedEventHandler(iniPluginListView_ItemChecked); }
            else if (lv == fromCatalogPluginListView)
            { fromCatalogPluginListView.ItemChecked += new ItemCheckedEventHandler(catPluginListView_ItemChecked); }
        }

        private void DisableEvent(ListView lv)
        {
            if (lv == fromFilePluginListView)
            { fromFilePluginListView.ItemChecked -= new ItemCheckedEventHandler(iniPluginListView_ItemChecked); }
            else if (lv == fromCatalogPluginListView)
            { fromCatalogPluginListView.ItemChecked -= new ItemCheckedEventHandler(catPluginListView_ItemChecked); }
        }

        private void InitializePluginListView(ListView lv)
        {
            // Clear removes the columns as well as the items, so the six columns below are the
            // only ones.
            lv.Clear();
            lv.View = View.Details;
            lv.CheckBoxes = true;
            lv.FullRowSelect = true;
            lv.GridLines = true;
            lv.Sorting = SortOrder.None;

            // The column order matches the order in which UpdateListViewItem appends sub-items:
            // the item itself (state), the plugin sub-item (name), file, version, date and status.
            lv.Columns.Add(_plugin.GetTranslatedTextCleaned("&Etat:"));         //PluginsLoadindState,
            lv.Columns.Add(_plugin.GetTranslatedTextCleaned("&Nom:"));          //PluginsName,
            lv.Columns.Add(_plugin.GetTranslatedTextCleaned("&Fichier:"));      //PluginsFile,
            lv.Columns.Add(_plugin.GetTranslatedTextCleaned("Version:"));   //PluginsVersion,
            lv.Columns.Add(_plugin.GetTranslatedTextCleaned("Date"));           //PluginsDateString,
            lv.Columns.Add(_plugin.GetTranslatedTextCleaned("Etat"));              //PluginsStatusText
        }

        private void UpdateListView(ListView lv, PluginListViewItemDictionary pluginDict)
        {
            lv.Items.Clear();

            // Rows are added in dictionary enumeration order, which is the order the plugins were
            // added by rank.
            foreach (KeyValuePair<int, PluginListViewSubItem> pr in pluginDict)
            {
                PluginListViewSubItem p = pr.Value;
                ListViewItem lvi = new ListViewItem();

                UpdateListViewItem(lvi, p);

                lv.Items.Add(lvi);
            }

            lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void UpdateListViewItem(ListViewItem lvi, PluginListViewSubItem p)
        {
            // Index 0 marks an unloaded plugin and 1 a loaded one. PluginListChecked uses 2 for a
            // load that failed, following the order of names given to imageList1.
            lvi.ImageIndex = p.IsLoaded ? 1 : 0;
            lvi.Checked = p.IsLoaded;

            // The plugin object itself becomes sub-item 1, which every handler reads back by
            // casting SubItems[1].
            lvi.SubItems.Add(p);
            lvi.BackColor = Color.White;

            // Catalog plugins show their catalog file name instead of a file path.
            if (p.IsEmbededInCatalogResource || p.IsFromCatalogScriptDirectory)
            {
                lvi.SubItems.Add(p.CatalogFileName);
            }
            else
            {
                lvi.SubItems.Add(p.FilePathOrSubPath);
            }
                lvi.SubItems.Add(p.Version);
            lvi.SubItems.Add(p.LastWriteTimeUtc.ToShortDateString());
            lvi.SubItems.Add(p.StatusText);
            

            // A loaded row is light green. An unloaded row is light grey, or salmon with the
            // status text as its tooltip when it has an error.
            if (p.IsLoaded)
            {
                lvi.BackColor = Color.LightGreen;
            }
            else
            {
                lvi.BackColor = Color.FromArgb(240, 240, 240);
                if (p.HasError)
                {
                    lvi.BackColor = Color.LightSalmon;
                    lvi.ToolTipText = p.StatusText;
                }
            }
        }

        /// <summary>
        /// Reads the key/value pairs of the "Plugins" section and stores one item per pair, keyed
        /// by its position 0, 1, 2 and so on.
        /// </summary>
        private void UpdateFromIniPluginsList()
        {
            if (_fromIniPluginsItemDict != null)
            {
                var iniFile = new IniFile(_plugin.CurrentAppli.SpaceIniFilePath);

                _fromIniPluginsItemDict.Clear();
                var fileplugin = iniFile.GetKeyValuesPair("Plugins");

                int i = 0;
                int n = fileplugin.Count;

                foreach (KeyValuePair<string, string> pr in fileplugin)
                {
                    PluginListViewSubItem p = new PluginListViewSubItem(_plugin.CurrentAppli);
                    p.Update(pr);

                    _fromIniPluginsItemDict.Add(i, p);
                    i++;
                }
            }
        }

        /// <summary>
        /// Builds one item per plugin rank and sorts each into the catalog or the file dictionary,
        /// keeping the rank as key, so each dictionary can have gaps in its keys. For example, with
        /// ranks 0 and 2 from files and rank 1 from a catalog, the file dictionary holds {0, 2} and
        /// the catalog dictionary holds {1}.
        /// </summary>
        private void UpdateLoadedPluginList()
        {
            if (_fromFilePluginItemDict != null && _fromCatPluginItemDict != null)
            {
                _fromFilePluginItemDict.Clear();
                _fromCatPluginItemDict.Clear();

                int n = _plugin.CurrentAppli.GetPluginsNb();

                for (int i = 0; i < n; i++)
                {
                    PluginListViewSubItem p = new PluginListViewSubItem(_plugin.CurrentAppli);
                    p.Update(_plugin, i);

                    if (p.IsEmbededInCatalogResource || p.IsFromCatalogScriptDirectory)
                    {
                        _fromCatPluginItemDict.Add(i, p);
                    }
                    else
                    {
                        _fromFilePluginItemDict.Add(i, p);
                    }
                }
            }
        }

        private void catPluginListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            PluginListChecked(e.Item);
        }

        private void iniPluginListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            PluginListChecked(e.Item);
        }

        private void PluginListChecked(ListViewItem lvi)
        {
            // Detached so that the Checked changes made below do not call this method again.
            DisableEvent(lvi.ListView);

            PluginListViewSubItem p = (PluginListViewSubItem)lvi.SubItems[1];

            // Unticking the row whose path equals this assembly's location asks for confirmation.
            // Cancel re-ticks the row, re-attaches the handler and stops.
            if ((p.FullFilePath == Assembly.GetExecutingAssembly().Location) && (lvi.Checked == false))
            {
                if (MessageBox.Show(this, "Are you sure you want to unload the Plugin Manager itself?", Text, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    lvi.Checked = true;
                    EnableEvent(lvi.ListView);
                    return;
                }
            }

            // Assigning IsLoaded performs the load or unload, and reading it back shows whether
            // that worked. If a ticked row is still not loaded, it is marked with image 2 and
            // pink, and the box is reverted to the real state.
            p.IsLoaded = lvi.Checked;

            if (p.IsLoaded != lvi.Checked)
            {
                if (lvi.Checked)
                {
                    lvi.ImageIndex = 2;
                    lvi.BackColor = Color.LightPink;
                }

                lvi.Checked = p.IsLoaded;
            }

            UpdateListViewItem(lvi, p);
            UpdatButtonStates();

            EnableEvent(lvi.ListView);
        }

        /// <summary>
        /// True only when the file tab is selected; any other tab counts as the catalog tab.
        /// </summary>
        private bool IsPluginFromFileOrCatalogTabPage()
        {
            return tabControl.SelectedTab == pluginFromFileTabPage;
        }

        private void pluginLoadButton_Click(object sender, EventArgs e)
        {
            // Loads or unloads every plugin of the visible tab, then rebuilds model and view,
            // because the dictionaries are recreated from the application's state.
            if (IsPluginFromFileOrCatalogTabPage())
            {
                _fromFilePluginItemDict.Load();
            }
            else
            {
                _fromCatPluginItemDict.Load();
            }

            UpdateModelAndView();
        }

        private void pluginUnloadButton_Click(object sender, EventArgs e)
        {
            if (IsPluginFromFileOrCatalogTabPage())
            {
                _fromFilePluginItemDict.Unload();
            }
            else
            {
                _fromCatPluginItemDict.Unload();
            }

            UpdateModelAndView();
        }

        private ListView GetCurrentListView()
        {
            if (IsPluginFromFileOrCatalogTabPage())
                return fromFilePluginListView;
            else
                return fromCatalogPluginListView;
        }

        /// <summary>
        /// Picks the space ini section for the visible tab: "Plugins" for the file tab and
        /// "PluginsFromCatalog" for the catalog tab.
        /// </summary>
        private string GetCurrentSectionName()
        {
            //Permit to get the section name in the .space.ini
            string sectionName = string.Empty;

            if (IsPluginFromFileOrCatalogTabPage())
                sectionName = "Plugins";
            else
                sectionName = "PluginsFromCatalog";

            return sectionName;
        }

        private void fileSaveButton_Click(object sender, EventArgs e)
        {
            IniFile file = new IniFile(_plugin.CurrentAppli.SpaceIniFilePath);

            // Saving works in three passes: delete the keys of plugins removed with Cut, delete
            // the key of every row shown, then write each row again in the list view's row order.
            ListView.ListViewItemCollection lvic = GetCurrentListView().Items;

            //Erase pluginlist in file based on section
            string currentsectionname = GetCurrentSectionName();

            //remove any deleted plugins
            foreach (string keyname in _deletedPluginlist)
            {
                file.DeleteKey(currentsectionname, keyname);
            }

            //erase the file plugin infos only
            foreach (ListViewItem lvi in lvic)
            {
                var plvi = ((PluginListViewSubItem)lvi.SubItems[1]);
                file.DeleteKey(currentsectionname, plvi.KeyName);
            }

            //Fill .space.ini and .ini files
            foreach (ListViewItem lvi in lvic)
            {
                var plvi = ((PluginListViewSubItem)lvi.SubItems[1]);

                // Every row gets a key. A plugin from a catalog script directory keeps an empty
                // value, and every other plugin gets "1" when loaded and "0" when not.
                if (!file.HasEntry(currentsectionname, plvi.KeyName))
                    file.WriteValue(currentsectionname, plvi.KeyName, string.Empty);

                if (!plvi.IsFromCatalogScriptDirectory)
                {
                    if (plvi.IsLoaded)
                        file.WriteValue(currentsectionname, plvi.KeyName, "1");
                    else
                        file.WriteValue(currentsectionname, plvi.KeyName, "0");
                }
            }

            // Control.Update only repaints invalidated areas; it does not reload the plugin model.
            Update();
        }

        private void tabControl_TabIndexChanged(object sender, EventArgs e)
        {
            // Only a repaint; button states are not recomputed here.
            Update();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update();
        }

        private void PluginForm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes each selected plugin from the application's list and records its key name, so
        /// the next save also deletes that key from the ini section.
        /// </summary>
        private void editCutButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in GetCurrentListView().SelectedItems)
            {
                PluginListViewSubItem plvi = (PluginListViewSubItem)lvi.SubItems[1];
                plvi.DeletefromPluginList();
                _deletedPluginlist.Add(plvi.KeyName);
            }

            UpdateModelAndView();
        }

        private void fileOpenButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "dll (*.dll)|*.dll|c# (*.cs)|*.cs|vb.net (*.vb)|*.vb|Javascript (*.js)|*.js";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string fullFilename = ofd.FileName;

                //relative path ?
                if ((ofd.FileName.Contains(_plugin.CurrentAppli.ExeDir)) && (Path.GetExtension(fullFilename).ToLower() != ".js"))
                {
                    fullFilename = ofd.FileName.Replace(_plugin.CurrentAppli.ExeDir + "\\", string.Empty);
                }

                string filename = Path.GetFileName(fullFilename);

                //eventually re-enable a existing plugin
                if (_plugin.CurrentAppli.GetPluginRankFromFileName(filename) == -1)
                {
                    if (_plugin.CurrentAppli.AddPlugin(fullFilename))
                    {
                    }
                }
                else
                {
                    _plugin.CurrentAppli.SetPluginEnabled(fullFilename, true);
                }

                UpdateModelAndView();
            }
        }

        private void pluginUp_Click(object sender, EventArgs e)
        {
            MoveRow(GetCurrentListView(), -1);
        }

        private void pluginDown_Click(object sender, EventArgs e)
        {
            MoveRow(GetCurrentListView(), 1);
        }

        /// <summary>
        /// Moves one selected row up (-1) or down (+1) in the view only. The row order is carried
        /// into the ini file by the next save. The Up and Down buttons are hidden in the designer.
        /// </summary>
        private void MoveRow(ListView lv, int indexShift)
        {
            DisableEvent(lv);

            if (lv.SelectedItems.Count != 1)
            {
                EnableEvent(lv);
                return;
            }

            int index = lv.SelectedItems[0].Index;
            int indexToMove = index + indexShift;

            // Moving the last row down gives indexToMove equal to Count and stops here. Moving the
            // first row up gives -1, which passes this test and the AddInPluginList call, but the
            // range test below leaves the row in place.
            if (indexToMove == lv.Items.Count)
            {
                EnableEvent(lv);
                return;
            }

            ListViewItem lvi = lv.Items[index];

            ((PluginListViewSubItem)lvi.SubItems[1]).AddInPluginList();

            // For example, with 4 rows, moving row 2 down removes it and inserts it at index 3.
            if ((indexToMove >= 0) && (indexToMove < lv.Items.Count))
            {
                lv.Items.RemoveAt(index);
                lv.Items.Insert(indexToMove, lvi);
            }

            EnableEvent(lv);
        }

        private void openSpaceIniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IniFile iniFile = new IniFile(_plugin.CurrentAppli.SpaceIniFilePath);
            // Opens the space ini file with the shell's default program, only when IsValid reports
            // true.
            if (iniFile.IsValid())
            {
                System.Diagnostics.Process.Start(iniFile.Path);
            }
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens Explorer on the folder of each selected plugin, skipping folders that do not
            // exist.
            foreach (ListViewItem lvi in GetCurrentListView().SelectedItems)
            {
                PluginListViewSubItem plvi = (PluginListViewSubItem)lvi.SubItems[1];

                string path = ALVIMEX.IO.Path.ExtractFileDir(plvi.FullFilePath);
                if (Directory.Exists(path))
                {
                    ALVIMEX.IO.Explorer.ShowDir(path);
                }
            }
        }

        private void openStatusTextInDialogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in GetCurrentListView().SelectedItems)
            {
                PluginListViewSubItem plvi = (PluginListViewSubItem)lvi.SubItems[1];

                // Only selected plugins with an error get their status text shown in a message
                // box.
                if (plvi.HasError)
                {
                    MessageBox.Show(plvi.StatusText);
                }
            }
        }

        /// <summary>
        /// Gives access to the running application and to text translation.
        /// </summary>
        private Plugin _plugin;

        private PluginListViewItemDictionary _fromIniPluginsItemDict;
        private PluginListViewItemDictionary _fromFilePluginItemDict;
        private PluginListViewItemDictionary _fromCatPluginItemDict;
        /// <summary>
        /// Key names removed with Cut, collected across the form's lifetime and read by every later
        /// save.
        /// </summary>
        private List<string> _deletedPluginlist; //keyname
    }
}
