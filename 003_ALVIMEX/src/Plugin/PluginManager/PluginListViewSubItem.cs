/*
 * Represents one plugin as a list view cell that carries the details the plugin manager shows and
 * acts on. Update fills it either from a path pair or from the host's plugin info at an index,
 * working out the display text and any error status. The other members query or change the host's
 * plugin list through KeyName, so the embedded flag and ModuleName must be set before those calls.
 * Rank and IsLoaded are read from the host on each access rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ALVIMEX.SDK;
using System.Windows.Forms;
using static ALVIMEX.SDK.AppliEnum;
using ALVIMEX.SDKComponent;

namespace ALVIMEX.Plugin.PluginManager
{
    public class PluginListViewSubItem : ListViewItem.ListViewSubItem
    {
        AppliComponent _appli;
        public string CatalogFileName { get; set; }
        public string ModuleName { get; set; }
        public bool IsEmbededInCatalogResource { get; set; }
        public bool IsFromCatalogScriptDirectory { get; set; }
        public bool IsAssemby { get; set; }
        public bool HasError { get; set; }

        public string FilePathOrSubPath { get; set; }
        public string Version { get; set; }
        public string StatusText { get; set; }
        public DateTime LastWriteTimeUtc { get; set; }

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

        public string FullFilePath
        {
            get
            {
                // Path.Combine returns FilePathOrSubPath unchanged when it is rooted, so both
                // absolute paths and paths under the executable directory resolve.
                return Path.Combine(_appli.AppliGetInfo(Info.EXE_DIR), FilePathOrSubPath);
            }
        }

        public bool IsLoaded
        {
            get
            {
                return _appli.IsPluginLoaded(KeyName);
            }

            // Setting calls Enable or Disable and discards their result.
            set
            {
                if (value)
                {
                    Enable();
                }
                else
                {
                    Disable();
                }
            }
        }

        public string KeyName
        {
            get
            {
                // Plugins embedded in a catalog are keyed as catalog file name, a bar, then module
                // name; for example, "lib.cat" and "Tools" give "lib.cat|Tools".
                if (IsEmbededInCatalogResource)
                {
                    return CatalogFileName + "|" + ModuleName;
                }
                return ModuleName;
            }
        }

        public PluginListViewSubItem(AppliComponent appli)
        {
            _appli = appli;
            Version = string.Empty;
            StatusText = string.Empty;
            HasError = false;
        }

        public void Update(KeyValuePair<string, string> kv)
        {
            FilePathOrSubPath = kv.Key;
            // Sets only the path and display text, leaving the flags and ModuleName that KeyName
            // depends on as they were.
            Text = Path.GetFileNameWithoutExtension(kv.Key);
        }

        public void Update(Plugin plugin, int iPlugin)
        {
            FilePathOrSubPath = _appli.PluginGetInfo(iPlugin, PluginInfo.PATH);
            CatalogFileName = _appli.PluginGetInfo(iPlugin, PluginInfo.CATALOG_FILE_NAME);
            // The embedded flag is reset first, but the other two flags keep their previous values
            // when the host returns an empty string for them.
            IsEmbededInCatalogResource = false;
            if (!String.IsNullOrEmpty(_appli.PluginGetInfo(iPlugin, PluginInfo.EMBEDDED_IN_CATALOG_RESOURCES)))
            {
                IsEmbededInCatalogResource = ALVIMEX.StringTools.Convert.ToBoolean(_appli.PluginGetInfo(iPlugin, PluginInfo.EMBEDDED_IN_CATALOG_RESOURCES));
            }
            if (!String.IsNullOrEmpty(_appli.PluginGetInfo(iPlugin, PluginInfo.FROM_SCRIPTS_CATALOG_DIR)))
            {
                IsFromCatalogScriptDirectory = ALVIMEX.StringTools.Convert.ToBoolean(_appli.PluginGetInfo(iPlugin, PluginInfo.FROM_SCRIPTS_CATALOG_DIR));
            }
            if (!String.IsNullOrEmpty(_appli.PluginGetInfo(iPlugin, PluginInfo.IS_A_DLL_ASSEMBLY)))
            {
                IsAssemby = ALVIMEX.StringTools.Convert.ToBoolean(_appli.PluginGetInfo(iPlugin, PluginInfo.IS_A_DLL_ASSEMBLY));
            }

            ModuleName = _appli.PluginGetInfo(iPlugin, PluginInfo.MODULE_NAME);
            // Embedded plugins have no file of their own, so the module name is shown instead of a
            // file name.
            if (IsEmbededInCatalogResource)
            {
                Text = ModuleName;
            }
            else
            {
                Text = Path.GetFileNameWithoutExtension(FilePathOrSubPath);
            }

            if (!IsEmbededInCatalogResource)
            {
                if (!File.Exists(FullFilePath))
                {
                    StatusText = plugin.GetTranslatedTextCleaned(PluginConst.ErrorMessageCantFindFile);
                    HasError = true;
                }
                else
                {
                    FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(FullFilePath);
                    if (fileInfo != null)
                    {
                        Version = fileInfo.FileVersion;
                        LastWriteTimeUtc = File.GetLastWriteTimeUtc(FullFilePath);
                    }

                    // A DLL with no file version gets the same missing-file status.
                    if (ALVIMEX.IO.Path.IsDll(FullFilePath) && string.IsNullOrEmpty(Version))
                    {
                        StatusText = plugin.GetTranslatedTextCleaned(PluginConst.ErrorMessageCantFindFile);
                        HasError = true;
                    }
                }

                // Checked only for non-embedded plugins; a load exception text replaces any file
                // status set above.
                if (!string.IsNullOrEmpty(plugin.CurrentAppli.PluginGetTextOfExceptionOnLoad(iPlugin)))
                {
                    StatusText = plugin.CurrentAppli.PluginGetTextOfExceptionOnLoad(iPlugin);
                    HasError = true;
                }
            }
        }

        public override string ToString()
        {
            return FilePathOrSubPath;
        }

        public bool AddInPluginList()
        {
            // Catalog-embedded plugins cannot be added to the list and report false.
            if (IsEmbededInCatalogResource)
            {
                return false;
            }
            return _appli.AddPlugin(KeyName);
        }

        public bool DeletefromPluginList()
        {
            // The plugin is disabled first, and the delete runs even if disabling fails.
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
