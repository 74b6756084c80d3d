/*
 * Describes a plugin menu entry and registers it with the host application. The constructor
 * records the item text, the plugin DLL, class and method the host will call, and the existing
 * item id to insert next to. Each subclass's insert method passes these to a different host
 * insertion call and keeps the id it returns. MenuItemId stays -1 until an insert succeeds, and
 * Remove and Enable act on that stored id, so they only make sense after a successful insert.
 */
using ALVIMEX.SDK;
using ALVIMEX.SDK.AppliEnum;
using ALVIMEX.SDKWrapperConst;

namespace ALVIMEX.Plugin
{
    public class BaseMenuItem
    {
        public string IconFileName;
        public string MenuItemText;
        public string PluginDllFileName;
        public string ClassName;
        public string FunctionName;
        public ControlKey AccelControlKey;
        public VirtualKeyCode AccelKeyCode;
        public int MenuPosition;
        public int MenuItemId;
        public bool InsertBefore;
        /// <summary>
        /// Id of the host menu item next to which the FromId insert calls place this one;
        /// InsertBefore picks the side.
        /// </summary>
        public int ExistingMenuItemId;

        public BaseMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
        {
            // New items go before the existing item unless a caller clears this before inserting.
            InsertBefore = true;
            ExistingMenuItemId = existingMenuItemId;
            MenuItemText = name;
            PluginDllFileName = dllFileName;
            ClassName = className;
            FunctionName = methodName;
            MenuItemId = -1;
            // SetDefault is virtual and is called here, so an override runs before a subclass's
            // constructor body has set its own fields.
            SetDefault();
        }

        public virtual void SetDefault()
        {
            // Zero for both control key and key code means no accelerator is passed to the host.
            AccelControlKey = 0;
            AccelKeyCode = 0;
            MenuItemId = -1;
        }

        public virtual bool IsValid()
        {
            // -1 is the not-inserted value that every insert method below stores when the host
            // call fails.
            return MenuItemId != -1;
        }
        public bool Remove(Appli appli)
        {
            return appli.DeleteMenuItemFromId(MenuItemId);
        }

        public bool Enable(Appli appli, bool bEnable)
        {
            // The host call takes a gray flag, so enabling passes false and disabling passes true.
            return appli.GrayMenuItemFromId(MenuItemId, !bEnable);
        }
    }

    public class MainAppMenuItem : BaseMenuItem
    {
        public MainAppMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
            : base(existingMenuItemId, name, dllFileName, className, methodName)
        {
        }

        /// <summary>
        /// Places the item by main menu rank and item position instead of by ExistingMenuItemId, so
        /// InsertBefore is ignored here.
        /// </summary>
        public bool InsertIS7(Appli appli, MainMenuID MenuRank, int itemRank)
        {
            MenuItemId = appli.InsertMenuItem(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, (int)MenuRank, itemRank, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }

        public bool InsertSeparator7(Appli appli, MainMenuID MenuRank, int itemRank)
        {
            // The empty text is what makes this entry a separator; the accelerator and callback
            // fields are still passed along.
            MenuItemId = appli.InsertMenuItem(string.Empty, AccelControlKey, AccelKeyCode, IconFileName, (int)MenuRank, itemRank, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }

        public bool InsertSeparator(Appli appli)
        {
            MenuItemId = appli.InsertMenuItemFromId(string.Empty, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }

        public bool Insert(Appli appli)
        {
            MenuItemId = appli.InsertMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }
    }

    public class MainAppContextualMenuItem : BaseMenuItem
    {
        public MainAppContextualMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
            : base(existingMenuItemId, name, dllFileName, className, methodName)
        {
        }

        public bool Insert(Appli appli)
        {
            // Goes into the active object's context menu rather than the main menu; PluginBase
            // calls this each time that menu is about to open.
            MenuItemId = appli.ActiveObjectInsertContextualMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }
    }

    public class MobiscriptMenuItem : BaseMenuItem
    {
        public MobiscriptMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
            : base(existingMenuItemId, name, dllFileName, className, methodName)
        {
        }

        public bool Insert(Appli appli)
        {
            // Uses the host's separate insertion call for this menu, with placement taken from
            // ExistingMenuItemId and InsertBefore as in the other Insert methods.
            MenuItemId = appli.InsertMobiScriptMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }
    }
}
