/*
 * Menu entry for the active object's contextual menu, placed before or after an existing item by
 * id. Insert stores the host's returned id and reports success when that id is not -1.
 */
#region Using directives

using ALVIMEX.SDK;
#endregion

namespace ALVIMEX.Plugin
{
    public class MainAppContextualMenuItem : BaseMenuItem
    {
        public MainAppContextualMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
            : base(existingMenuItemId, name, dllFileName, className, methodName)
        {
        }


        public bool Insert(Appli appli)
        {
            MenuItemId = appli.ActiveObjectInsertContextualMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return MenuItemId != -1;
        }
    }
}
