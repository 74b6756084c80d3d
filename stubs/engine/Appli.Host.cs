/*
 * Stand-in for the host program's native side (not the host itself): the engine members of
 * ALVIMEX.SDK.Appli over the host's menus, its plugin list and the call-params blocks, forwarded to
 * the host model (HostModel.Host.cs).
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Appli
    {
        public int InsertMenuItem(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, int menuRank, int itemRank, string dllFileName, string className, string methodName)
        {
            return EngineCall.Run(p, _sessionId, "InsertMenuItem", s => s.Host.InsertMenuItem(text, (int)ck, (int)vk, iconFileName, menuRank, itemRank, dllFileName, className, methodName), text, (int)ck, (int)vk, iconFileName, menuRank, itemRank, dllFileName, className, methodName);
        }

        public int InsertMenuItemFromId(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            return EngineCall.Run(p, _sessionId, "InsertMenuItemFromId", s => s.Host.InsertMenuItemFromId(HostMenuItem.MainMenu, text, (int)ck, (int)vk, iconFileName, insertBefore, existingMenuItemId, dllFileName, className, methodName), text, (int)ck, (int)vk, iconFileName, insertBefore, existingMenuItemId, dllFileName, className, methodName);
        }

        public int ActiveObjectInsertContextualMenuItemFromId(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            return EngineCall.Run(p, _sessionId, "ActiveObjectInsertContextualMenuItemFromId", s => s.Host.InsertMenuItemFromId(HostMenuItem.ContextualMenu, text, (int)ck, (int)vk, iconFileName, insertBefore, existingMenuItemId, dllFileName, className, methodName), text, (int)ck, (int)vk, iconFileName, insertBefore, existingMenuItemId, dllFileName, className, methodName);
        }

        public int InsertMobiScriptMenuItemFromId(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            return EngineCall.Run(p, _sessionId, "InsertMobiScriptMenuItemFromId", s => s.Host.InsertMenuItemFromId(HostMenuItem.MobiScriptMenu, text, (int)ck, (int)vk, iconFileName, insertBefore, existingMenuItemId, dllFileName, className, methodName), text, (int)ck, (int)vk, iconFileName, insertBefore, existingMenuItemId, dllFileName, className, methodName);
        }

        public bool DeleteMenuItemFromId(int menuItemId, AppliEnum.MenuItemModifier modifier = AppliEnum.MenuItemModifier.CMDID)
        {
            return EngineCall.Run(p, _sessionId, "DeleteMenuItemFromId", s => s.Host.DeleteMenuItemFromId(menuItemId, (int)modifier), menuItemId, (int)modifier);
        }

        public bool GrayMenuItemFromId(int menuItemId, bool gray)
        {
            return EngineCall.Run(p, _sessionId, "GrayMenuItemFromId", s => s.Host.GrayMenuItemFromId(menuItemId, gray), menuItemId, gray);
        }

        public int GetPluginsNb()
        {
            return EngineCall.Run(p, _sessionId, "GetPluginsNb", s => s.Host.GetPluginsNb());
        }

        public bool AddPlugin(string keyNameOrPath)
        {
            return EngineCall.Run(p, _sessionId, "AddPlugin", s => s.Host.AddPlugin(keyNameOrPath), keyNameOrPath);
        }

        public bool DeletePlugin(string keyName)
        {
            return EngineCall.Run(p, _sessionId, "DeletePlugin", s => s.Host.DeletePlugin(keyName), keyName);
        }

        public string PluginGetInfo(int pluginRank, AppliEnum.PluginInfo info)
        {
            return EngineCall.Run(p, _sessionId, "PluginGetInfo", s => s.Host.PluginGetInfo(pluginRank, (int)info), pluginRank, (int)info);
        }

        public bool PluginSetInfo(int pluginRank, string value, AppliEnum.PluginInfo info)
        {
            return EngineCall.Run(p, _sessionId, "PluginSetInfo", s => s.Host.PluginSetInfo(pluginRank, value, (int)info), pluginRank, value, (int)info);
        }

        public int GetPluginRankFromFileName(string fileName)
        {
            return EngineCall.Run(p, _sessionId, "GetPluginRankFromFileName", s => s.Host.GetPluginRankFromFileName(fileName), fileName);
        }

        public string PluginGetTextOfExceptionOnLoad(int pluginRank)
        {
            return EngineCall.Run(p, _sessionId, "PluginGetTextOfExceptionOnLoad", s => s.Host.PluginGetTextOfExceptionOnLoad(pluginRank), pluginRank);
        }

        public string GetCallParamsInfo(AppliEnum.CallParamId id)
        {
            return EngineCall.Run(p, _sessionId, "GetCallParamsInfo", s => s.GetCallParamsInfo((int)id), (int)id);
        }
    }
}
