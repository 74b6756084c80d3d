/*
 * A list view sub-item that stands for one plugin entry and passes enabling, disabling, adding and
 * deleting on to the shared AppliComponent. Every call into the component identifies the plugin by
 * KeyName. Its fields are filled either from a path pair or from the component's per-index plugin
 * info. Rank and IsLoaded are not stored; they are read from the component on each access.
 */
using ALVIMEX.SDK;
using ALVIMEX.SDKComponent;
using ALVIMEX.StringTools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ALVIMEX.Plugin.PluginManager
{
    public class PluginItem : ListViewItem.ListViewSubItem
    {
        private AppliComponent _appli;
        public string CatalogFileName { get; set; }
        public string ModuleName { get; set; }
        public bool IsEmbededInCatalogResource { get; set; }
        public bool IsFromCatalogScriptDirectory { get; set; }
        public bool IsAssemby { get; set; }
        public string FilePathOrSubPath { get; set; }
        public int Rank
        {
            get
            {
                return _appli.GetPluginRankFromFileName(KeyName);
            }
        }
        public string FileName
        {
            get
            {
                return Path.GetFileName(FilePathOrSubPath);
            }
        }
        public bool IsLoaded
        {
            get
            {
                return _appli.IsPluginLoaded(KeyName);
            }
            // Setting true or false calls Enable or Disable, and their boolean result is
            // discarded.
            set
            {
                if (value)
                    Enable();
                else
                    Disable();
            }
        }
        public string KeyName
        {
            get
            {
                // Embedded plugins are keyed by catalog and module, for example "a.cat" and "m"
                // give "a.cat|m"; other plugins use ModuleName alone.
                if (IsEmbededInCatalogResource)
                    return CatalogFileName + "|" + ModuleName;
                else
                    return ModuleName;
            }
        }
        public PluginItem(AppliComponent appli) : base ()
        {
            _appli = appli;
        }

        /// <summary>
        /// Only the path and the display text come from the pair's key, and its value is ignored.
        /// ModuleName and the flags keep whatever they held before, so KeyName depends on them
        /// having been set elsewhere.
        /// </summary>
        public void Update(KeyValuePair<string, string> kv)
        {
            FilePathOrSubPath = kv.Key;
            this.Text = Path.GetFileNameWithoutExtension(kv.Key);
        }

        public void Update(int iPlugin)
        {
            FilePathOrSubPath = _appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_FILE_PATH);
            CatalogFileName = _appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_CATALOG_FILENAME);
            IsEmbededInCatalogResource = false;
            // IsEmbededInCatalogResource is reset to false before parsing. The other two flags are
            // not reset, so an empty info string leaves their earlier values in place.
            if (!string.IsNullOrEmpty(_appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_IS_EMBEDED_CATALOG)))
            {
                IsEmbededInCatalogResource = ALVIMEX.StringTools.Convert.ToBoolean(
                    _appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_IS_EMBEDED_CATALOG));
            }
            if (!string.IsNullOrEmpty(_appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_FROM_CATALOG_DIR)))
            {
                IsFromCatalogScriptDirectory = ALVIMEX.StringTools.Convert.ToBoolean(
                    _appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_FROM_CATALOG_DIR));
            }
            if (!string.IsNullOrEmpty(_appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_IS_ASSEMBLY)))
            {
                IsAssemby = ALVIMEX.StringTools.Convert.ToBoolean(
                    _appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_IS_ASSEMBLY));
            }
            ModuleName = _appli.PluginGetInfo(iPlugin, AppliEnum.PluginInfo.C_PLG_INFO_MODULE_NAME);
            // Embedded plugins show their module name. File-based ones show the file name without
            // extension, with "!" appended when that path does not exist on disk.
            if (IsEmbededInCatalogResource)
            {
                this.Text = ModuleName;
            }
            else
            {
                this.Text = Path.GetFileNameWithoutExtension(FilePathOrSubPath);
                if (!File.Exists(FilePathOrSubPath))
                    this.Text += "!";
            }
        }

        public override string ToString()
        {
            return FilePathOrSubPath;
        }
        public bool AddInPluginList()
        {
            // Embedded plugins are refused without calling the component.
            if (IsEmbededInCatalogResource)
                return false;
            return _appli.AddPlugin(KeyName);
        }
        public bool DeletefromPluginList()
        {
            // The plugin is disabled before deletion, and only DeletePlugin's result is returned.
            Disable();
            return _appli.DeletePlugin(KeyName);
        }
        public bool Enable()
        {
            return _appli.SetPluginEnabled(KeyName, true);
        }
        public bool Disable()
        {
            return _appli.SetPluginEnabled(KeyName, false);
        }
    }
}
