/*
 * temporary, removed at merge: declarations of host members that other parts of the stand-in
 * write (menus, plugin list, call params, language; DicoDoc lines and columns), so that the
 * framework builds until they land. Each throws until then.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Appli
    {
        public int InsertMenuItem(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, int menuRank, int itemRank, string dllFileName, string className, string methodName)
        {
            throw new NotImplementedException("Appli.InsertMenuItem");
        }

        public int InsertMenuItemFromId(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            throw new NotImplementedException("Appli.InsertMenuItemFromId");
        }

        public int ActiveObjectInsertContextualMenuItemFromId(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            throw new NotImplementedException("Appli.ActiveObjectInsertContextualMenuItemFromId");
        }

        public int InsertMobiScriptMenuItemFromId(string text, AppliEnum.ControlKey ck, AppliEnum.VirtualKeyCode vk, string iconFileName, bool insertBefore, int existingMenuItemId, string dllFileName, string className, string methodName)
        {
            throw new NotImplementedException("Appli.InsertMobiScriptMenuItemFromId");
        }

        public bool DeleteMenuItemFromId(int menuItemId, AppliEnum.MenuItemModifier modifier = AppliEnum.MenuItemModifier.CMDID)
        {
            throw new NotImplementedException("Appli.DeleteMenuItemFromId");
        }

        public bool GrayMenuItemFromId(int menuItemId, bool gray)
        {
            throw new NotImplementedException("Appli.GrayMenuItemFromId");
        }

        public int GetPluginRankFromFileName(string fileName)
        {
            throw new NotImplementedException("Appli.GetPluginRankFromFileName");
        }

        public string PluginGetInfo(int pluginRank, AppliEnum.PluginInfo info)
        {
            throw new NotImplementedException("Appli.PluginGetInfo");
        }

        public bool PluginSetInfo(int pluginRank, string value, AppliEnum.PluginInfo info)
        {
            throw new NotImplementedException("Appli.PluginSetInfo");
        }

        public string GetCallParamsInfo(AppliEnum.CallParamId id)
        {
            throw new NotImplementedException("Appli.GetCallParamsInfo");
        }

        public string GetLanguage()
        {
            throw new NotImplementedException("Appli.GetLanguage");
        }
    }

    public partial class DicoDoc
    {
        public int GetLinesNb()
        {
            throw new NotImplementedException("DicoDoc.GetLinesNb");
        }

        public int GetColumnsNb()
        {
            throw new NotImplementedException("DicoDoc.GetColumnsNb");
        }

        public string GetString(int lineRank, int columnRank)
        {
            throw new NotImplementedException("DicoDoc.GetString");
        }
    }
}
