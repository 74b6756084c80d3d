/*
 * Holds what a plugin menu entry needs: its text, accelerator, icon, and the DLL, class and method
 * it invokes. It also keeps the id the host returns once the entry is inserted. MenuItemId stays
 * -1 until a derived Insert succeeds, and IsValid, Remove and Enable all work from that id.
 */
#region Using directives
using static ALVIMEX.SDK.AppliEnum;
using ALVIMEX.SDK;
#endregion

namespace ALVIMEX.Plugin
{
    public class BaseMenuItem
    {
        public ControlKey AccelControlKey;
        public VirtualKeyCode AccelKeyCode;
        public string IconFileName;
        public string MenuItemText;
        public string PluginDllFileName;
        public string ClassName;
        public string FunctionName;
        public int MenuPosition;
        public int MenuItemId;
        public bool InsertBefore;
        public int ExistingMenuItemId;

        public BaseMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
        {
            InsertBefore = true;
            ExistingMenuItemId = existingMenuItemId;
            MenuItemText = name;
            PluginDllFileName = dllFileName;
            ClassName = className;
            FunctionName = methodName;
            MenuItemId = -1;
            SetDefault();
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before the derived class's
        /// constructor body.
        /// </summary>
        public virtual void SetDefault()
        {
            AccelControlKey = ControlKey.CK_NONE;
            AccelKeyCode = VirtualKeyCode.VirtualKey_NONE;
            MenuItemId = -1;
        }
        public virtual bool IsValid()
        {
            return MenuItemId != -1;
        }

        public bool Remove(Appli appli)
        {
            return appli.DeleteMenuItemFromId(MenuItemId, MenuItemModifier.CMDID);
        }

        public bool Enable(Appli appli, bool bEnable)
        {
            // The host call grays the item out, so enabling passes false and disabling passes
            // true.
            return appli.GrayMenuItemFromId(MenuItemId, !bEnable);
        }
    }
}
