/*
 * Main-menu entry that can be placed in two ways. InsertMenuItem places it by menu rank and item
 * position, and InsertMenuItemFromId places it next to an existing item, following InsertBefore.
 * Each insert overwrites MenuItemId with the host's result, so a failed call leaves -1 and IsValid
 * returns false.
 */
#region Using directives
using ALVIMEX.SDKWrapperConst;
using ALVIMEX.SDK;
#endregion

namespace ALVIMEX.Plugin
{
    public class MainAppMenuItem : BaseMenuItem
    {
        public MainAppMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
            : base(existingMenuItemId, name, dllFileName, className, methodName)
        {
        }

        public bool InsertIS7(Appli appli, MainMenuID MenuRank, int itemRank)
        {
            // The MainMenuID value is cast to int because the host takes the menu rank as an
            // integer.
            MenuItemId = appli.InsertMenuItem(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, (int)MenuRank, itemRank, PluginDllFileName, ClassName, FunctionName);
            return MenuItemId != -1;
        }


        public bool InsertSeparator7(Appli appli, MainMenuID MenuRank, int itemRank)
        {
            // The empty text is what makes this insert a separator; every other argument is passed
            // through unchanged.
            MenuItemId = appli.InsertMenuItem(string.Empty, AccelControlKey, AccelKeyCode, IconFileName, (int)MenuRank, itemRank, PluginDllFileName, ClassName, FunctionName);
            return MenuItemId != -1;
        }

        public bool InsertSeparator(Appli appli)
        {
            MenuItemId = appli.InsertMenuItemFromId(string.Empty, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return MenuItemId != -1;
        }
        public bool Insert(Appli appli)
        {
            MenuItemId = appli.InsertMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return MenuItemId != -1;
        }

    }
}
