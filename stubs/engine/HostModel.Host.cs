/*
 * Stand-in for the host program's native side (not the host itself): the host's menus and its
 * plugin list, kept in the one host model so that plugins in any AppDomain reach them.
 * - Menus: the host program (stubs/host) registers its own items; plugins insert theirs before or
 *   after an existing id (or at a rank of a top menu), delete or gray them. Kinds: the main menu bar,
 *   the object's contextual menu (rebuilt at each right-click) and the MobiScript editor's menus.
 * - Plugins: the [Plugins] of SPACE.INI and those added later, loaded through the SDK's own
 *   PluginManager (class "<file name>.Plugin", as Appli.PluginCall expands it), each load and unload
 *   followed by OnPluginLoad / OnPluginUnload. A failed load keeps its exception text.
 * What happens to plugins is written as lines on the host's standard output.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ALVIMEX.SDK
{
    /// <summary>One item of a host menu, as the host program shows it.</summary>
    [Serializable]
    public class HostMenuItem
    {
        public const int MainMenu = 0, ContextualMenu = 1, MobiScriptMenu = 2;
        public int Id;
        public int Kind;
        /// <summary>Rank of the top menu (0 File ... 12 Help).</summary>
        public int MenuRank;
        public string Text;
        public int ControlKey;
        public int VirtualKey;
        public string IconFileName;
        /// <summary>Null for the host's own items.</summary>
        public string DllFileName;
        public string ClassName;
        public string MethodName;
        public bool Gray;
    }

    public partial class HostModel
    {
        private class HostPlugin
        {
            public string Key;
            public string FullPath;
            public bool Enabled;
            public bool Loaded;
            public string ExceptionText = string.Empty;
        }

        private readonly List<HostMenuItem> _menuItems = new List<HostMenuItem>();
        private readonly List<HostPlugin> _plugins = new List<HostPlugin>();
        private int _nextMenuItemId = 40001;
        private long _hostSessionId;
        private long _mainWindowHandle;

        /// <summary>The host program's session and main window, put in every block it issues.</summary>
        public void SetHostWindow(long sessionId, long mainWindowHandle)
        {
            _hostSessionId = sessionId;
            _mainWindowHandle = mainWindowHandle;
        }

        private static void Say(string line)
        {
            Console.WriteLine(line);
        }

        #region menus
        public void AddHostMenuItem(int kind, int menuRank, int id, string text)
        {
            lock (_menuItems)
                _menuItems.Add(new HostMenuItem { Id = id, Kind = kind, MenuRank = menuRank, Text = text });
        }

        public HostMenuItem[] MenuItems(int kind)
        {
            lock (_menuItems)
                return _menuItems.FindAll(item => item.Kind == kind).ToArray();
        }

        public HostMenuItem FindMenuItem(int id)
        {
            lock (_menuItems)
                return _menuItems.Find(item => item.Id == id);
        }

        /// <summary>Empties the object's contextual menu before the host builds it again.</summary>
        public void ClearContextualMenu()
        {
            lock (_menuItems)
                _menuItems.RemoveAll(item => item.Kind == HostMenuItem.ContextualMenu);
        }

        private int Insert(int index, HostMenuItem item)
        {
            item.Id = _nextMenuItemId++;
            _menuItems.Insert(index, item);
            return item.Id;
        }

        /// <summary>Inserts at itemRank of the main top menu menuRank (past its end: appended); -1 when the host has no such menu.</summary>
        public int InsertMenuItem(string text, int ck, int vk, string iconFileName, int menuRank, int itemRank, string dllFileName, string className, string methodName)
        {
            lock (_menuItems)
            {
                List<int> indexes = new List<int>();
                for (int i = 0; i < _menuItems.Count; i++)
                    if (_menuItems[i].Kind == HostMenuItem.MainMenu && _menuItems[i].MenuRank == menuRank)
                        indexes.Add(i);
                if (indexes.Count == 0)
                    return -1;
                int index = itemRank >= 0 && itemRank < indexes.Count ? indexes[itemRank] : indexes[indexes.Count - 1] + 1;
                return Insert(index, new HostMenuItem { Kind = HostMenuItem.MainMenu, MenuRank = menuRank, Text = text, ControlKey = ck, VirtualKey = vk, IconFileName = iconFileName, DllFileName = dllFileName, ClassName = className, MethodName = methodName });
            }
        }

        /// <summary>Inserts before or after an existing item of the same kind of menu; -1 when there is none with that id.</summary>
        public int InsertMenuItemFromId(int kind, string text, int ck, int vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            lock (_menuItems)
            {
                int index = _menuItems.FindIndex(item => item.Kind == kind && item.Id == existingMenuItemId);
                if (index < 0)
                    return -1;
                return Insert(insertBefore ? index : index + 1, new HostMenuItem { Kind = kind, MenuRank = _menuItems[index].MenuRank, Text = text, ControlKey = ck, VirtualKey = vk, IconFileName = iconFileName, DllFileName = dllFileName, ClassName = className, MethodName = methodName });
            }
        }

        /// <summary>Deletes the item with that id (CMDID), the one above it (ABOVECMDID) or below it (BELOWCMDID) in its menu.</summary>
        public bool DeleteMenuItemFromId(int menuItemId, int modifier)
        {
            lock (_menuItems)
            {
                int index = _menuItems.FindIndex(item => item.Id == menuItemId);
                if (index < 0 || modifier < (int)AppliEnum.MenuItemModifier.ABOVECMDID || modifier > (int)AppliEnum.MenuItemModifier.BELOWCMDID)
                    return false;
                int target = index + modifier;
                if (target < 0 || target >= _menuItems.Count || _menuItems[target].Kind != _menuItems[index].Kind || _menuItems[target].MenuRank != _menuItems[index].MenuRank)
                    return false;
                _menuItems.RemoveAt(target);
                return true;
            }
        }

        public bool GrayMenuItemFromId(int menuItemId, bool gray)
        {
            lock (_menuItems)
            {
                HostMenuItem item = _menuItems.Find(i => i.Id == menuItemId);
                if (item == null)
                    return false;
                item.Gray = gray;
                return true;
            }
        }

        /// <summary>Calls the method that a plugin's menu item names, with a fresh call-params block; prints and answers its result.</summary>
        public object CallMenuItem(int menuItemId)
        {
            HostMenuItem item = FindMenuItem(menuItemId);
            if (item == null || item.DllFileName == null)
                return null;
            int rank = GetPluginRankFromFileName(item.DllFileName);
            if (rank >= 0 && !_plugins[rank].Loaded)
            {
                Say(string.Format("{0} {1} -> not loaded", item.MethodName, item.DllFileName));
                return null;
            }
            string file = rank >= 0 ? _plugins[rank].FullPath : Path.GetFullPath(Path.Combine(ExeDir, item.DllFileName));
            string className = item.ClassName == "Plugin" ? string.Format("{0}.Plugin", Path.GetFileNameWithoutExtension(item.DllFileName)) : item.ClassName;
            return Call(item.DllFileName, file, className, item.MethodName, menuItemId);
        }
        #endregion

        #region plugins
        private static string ClassOf(HostPlugin plugin)
        {
            return string.Format("{0}.Plugin", Path.GetFileNameWithoutExtension(plugin.FullPath));
        }

        private object Call(string name, string file, string className, string methodName, int menuCommandId)
        {
            Session session = GetSession(_hostSessionId);
            int block = IssueCallParams(_hostSessionId, _mainWindowHandle, session == null ? 0 : session.Scene.GetActiveObject(), menuCommandId);
            try
            {
                object result = Module1.GetObjectContainingTunnel().InvokeMethod(file, className, methodName, new object[] { block });
                Say(string.Format("{0} {1} -> {2}", methodName, name, result == null ? "null" : Flat(result.ToString())));
                return result;
            }
            catch (Exception e)
            {
                Say(string.Format("{0} {1} -> failed: {2}", methodName, name, Flat(e.GetBaseException().Message)));
                return null;
            }
        }

        private static string Flat(string text)
        {
            return text.Replace("\r", string.Empty).Replace("\n", " ").Trim();
        }

        /// <summary>Calls the event method on each loaded plugin that has it.</summary>
        public void FireEvent(string methodName)
        {
            foreach (HostPlugin plugin in _plugins.ToArray())
                if (plugin.Loaded && Module1.GetObjectContainingTunnel().IsMethodPresent(plugin.FullPath, ClassOf(plugin), methodName))
                    Call(plugin.Key, plugin.FullPath, ClassOf(plugin), methodName, 0);
        }

        /// <summary>Lists the plugins of SPACE.INI [Plugins] and loads those whose value is not 0.</summary>
        public void LoadSpaceIniPlugins()
        {
            foreach (KeyValuePair<string, string> entry in PluginManager.ReadSpaceIniSection("Plugins"))
            {
                HostPlugin plugin = new HostPlugin { Key = entry.Key, FullPath = PluginManager.PluginPathFromSpaceIniKey(entry.Key), Enabled = entry.Value != "0" };
                _plugins.Add(plugin);
                if (plugin.Enabled)
                    Load(plugin);
                else
                    Say(string.Format("plugin {0}: not loaded (0 in SPACE.INI)", plugin.Key));
            }
        }

        private void Load(HostPlugin plugin)
        {
            if (plugin.Loaded)
                return;
            try
            {
                plugin.Loaded = Module1.GetObjectContainingTunnel().LoadAndCreateInstance(plugin.FullPath, ClassOf(plugin));
                plugin.ExceptionText = plugin.Loaded ? string.Empty : string.Format("Failed to load plugin.\nAssembly: {0}\nClass: {1}", plugin.FullPath, ClassOf(plugin));
            }
            catch (Exception e)
            {
                plugin.Loaded = false;
                plugin.ExceptionText = e.Message;
            }
            if (!plugin.Loaded)
            {
                Say(string.Format("plugin {0}: load failed: {1}", plugin.Key, Flat(plugin.ExceptionText)));
                return;
            }
            Say(string.Format("plugin {0}: loaded, class {1}", plugin.Key, ClassOf(plugin)));
            if (Module1.GetObjectContainingTunnel().IsMethodPresent(plugin.FullPath, ClassOf(plugin), "OnPluginLoad"))
                Call(plugin.Key, plugin.FullPath, ClassOf(plugin), "OnPluginLoad", 0);
        }

        private void Unload(HostPlugin plugin)
        {
            if (!plugin.Loaded)
                return;
            if (Module1.GetObjectContainingTunnel().IsMethodPresent(plugin.FullPath, ClassOf(plugin), "OnPluginUnload"))
                Call(plugin.Key, plugin.FullPath, ClassOf(plugin), "OnPluginUnload", 0);
            plugin.Loaded = false;
            Say(string.Format("plugin {0}: unloaded", plugin.Key));
        }

        /// <summary>OnPluginUnload on each loaded plugin (the host quits).</summary>
        public void UnloadPlugins()
        {
            foreach (HostPlugin plugin in _plugins.ToArray())
                Unload(plugin);
        }

        public int GetPluginsNb()
        {
            return _plugins.Count;
        }

        /// <summary>The rank of a plugin named by its key, its file name or its path; -1 when it is not listed.</summary>
        public int GetPluginRankFromFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return -1;
            string fullPath = Path.GetFullPath(Path.Combine(ExeDir, fileName));
            return _plugins.FindIndex(plugin => string.Equals(plugin.Key, fileName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileName(plugin.FullPath), fileName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(plugin.FullPath, fullPath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Lists a plugin (path relative to the host's folder, or absolute) and loads it; a listed plugin that is not loaded is loaded again; false when it is loaded.</summary>
        public bool AddPlugin(string keyNameOrPath)
        {
            int rank = GetPluginRankFromFileName(keyNameOrPath);
            if (rank >= 0)
                return !_plugins[rank].Loaded && PluginSetInfo(rank, "1", (int)AppliEnum.PluginInfo.IS_ENABLED);
            if (string.IsNullOrEmpty(keyNameOrPath))
                return false;
            HostPlugin plugin = new HostPlugin { Key = keyNameOrPath, FullPath = PluginManager.PluginPathFromSpaceIniKey(keyNameOrPath), Enabled = true };
            _plugins.Add(plugin);
            Load(plugin);
            return true;
        }

        /// <summary>Unloads a plugin and takes it off the list.</summary>
        public bool DeletePlugin(string keyName)
        {
            int rank = GetPluginRankFromFileName(keyName);
            if (rank < 0)
                return false;
            HostPlugin plugin = _plugins[rank];
            Unload(plugin);
            _plugins.Remove(plugin);
            return true;
        }

        public string PluginGetInfo(int pluginRank, int info)
        {
            if (pluginRank < 0 || pluginRank >= _plugins.Count)
                return string.Empty;
            HostPlugin plugin = _plugins[pluginRank];
            switch ((AppliEnum.PluginInfo)info)
            {
                case AppliEnum.PluginInfo.PATH: return plugin.Key;
                case AppliEnum.PluginInfo.MODULE_NAME: return Path.GetFileName(plugin.FullPath);
                case AppliEnum.PluginInfo.EMBEDDED_IN_CATALOG_RESOURCES: return "0";
                case AppliEnum.PluginInfo.FROM_SCRIPTS_CATALOG_DIR: return "0";
                case AppliEnum.PluginInfo.IS_A_DLL_ASSEMBLY: return Module1.GetObjectContainingTunnel().IsDllAnAssembly(plugin.FullPath) ? "1" : "0";
                case AppliEnum.PluginInfo.IS_ENABLED: return plugin.Enabled ? "1" : "0";
                case AppliEnum.PluginInfo.IS_LOADED: return plugin.Loaded ? "1" : "0";
                case AppliEnum.PluginInfo.ENTRY_NAME: return "Plugins";
                default: return string.Empty;
            }
        }

        /// <summary>Only IS_ENABLED is set: "1" loads the plugin, "0" unloads it.</summary>
        public bool PluginSetInfo(int pluginRank, string value, int info)
        {
            if (pluginRank < 0 || pluginRank >= _plugins.Count || (AppliEnum.PluginInfo)info != AppliEnum.PluginInfo.IS_ENABLED)
                return false;
            HostPlugin plugin = _plugins[pluginRank];
            plugin.Enabled = value == "1";
            if (plugin.Enabled)
                Load(plugin);
            else
                Unload(plugin);
            return true;
        }

        public string PluginGetTextOfExceptionOnLoad(int pluginRank)
        {
            return pluginRank < 0 || pluginRank >= _plugins.Count ? string.Empty : _plugins[pluginRank].ExceptionText;
        }
        #endregion
    }

    public partial class Session
    {
        /// <summary>A value of the last call-params block the host issued for this session.</summary>
        public string GetCallParamsInfo(int id)
        {
            CallParams callParams = Host.LastCallParams(Id);
            if (callParams == null)
                return string.Empty;
            switch ((AppliEnum.CallParamId)id)
            {
                case AppliEnum.CallParamId.HWND: return callParams.MainWindowHandle.ToString();
                case AppliEnum.CallParamId.ACTIVEOBJECT: return callParams.ActiveObjectId.ToString();
                case AppliEnum.CallParamId.MENUCOMMANDID: return callParams.MenuCommandId.ToString();
                default: return string.Empty;
            }
        }
    }
}
