/*
 * Wraps one entry the plugin adds to a host menu, keeping what it needs to insert, gray or delete
 * that entry through the host application object. Each subclass targets a different menu: the main
 * menus, the active object's contextual menu, or the MobiScript menu. Every insert call stores the
 * id the host returns in MenuItemId, and Remove and Enable then use that id. An item must
 * therefore be inserted before it can be removed or enabled, and -1 marks an item that was never
 * inserted or whose insert failed.
 */
using ALVIMEX.SDK;
using ALVIMEX.SDK.AppliEnum;
using ALVIMEX.SDKWrapperConst;

namespace ALVIMEX.Plugin
{
    /// <summary>
    /// Holds the host-call arguments shared by all menu kinds. The dll, class and function names
    /// tell the host which plugin method to invoke when the entry is chosen.
    /// </summary>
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

        /// <summary>
        /// New items go before the existing entry whose id is given, have no accelerator, and start
        /// without a host id.
        /// </summary>
        public BaseMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName)
        {
            InsertBefore = true;
            ExistingMenuItemId = existingMenuItemId;
            MenuItemText = name;
            PluginDllFileName = dllFileName;
            ClassName = className;
            FunctionName = methodName;
            MenuItemId = -1; // Default invalid value
            SetDefault();
        }

        /// <summary>
        /// Also resets MenuItemId to -1, so calling this after an insert makes IsValid false and
        /// later Remove or Enable calls use -1.
        /// </summary>
        public virtual void SetDefault()
        {
            AccelControlKey = ControlKey.vkNone;
            AccelKeyCode = VirtualKeyCode.vkNone;
            MenuItemId = -1; // Default invalid value
        }

        public virtual bool IsValid()
        {
            return (MenuItemId != -1);
        }

        public bool Remove(Appli appli)
        {
            return appli.DeleteMenuItemFromId(MenuItemId, MenuItemModifier.NoModifier);
        }

        /// <summary>
        /// The host call grays an entry rather than enabling it, so the flag is inverted:
        /// Enable(appli, true) passes false.
        /// </summary>
        public bool Enable(Appli appli, bool bEnable)
        {
            return appli.GrayMenuItemFromId(MenuItemId, !bEnable);
        }
    }

    public class MainAppMenuItem : BaseMenuItem
    {
        public MainAppMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName) : base(existingMenuItemId, name, dllFileName, className, methodName) { }
        
        /// <summary>
        /// Places the entry by main-menu rank and position within that menu instead of relative to
        /// ExistingMenuItemId. The rank enum is cast to int for the host.
        /// </summary>
        public bool InsertIS7(Appli appli, MainMenuID MenuRank, int itemRank)
        {
            MenuItemId = appli.InsertMenuItem(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, (int)MenuRank, itemRank, PluginDllFileName, ClassName, FunctionName);

            return (MenuItemId != -1);
        }
        
        /// <summary>
        /// Same positional insert with empty text, which yields a separator. The callback names are
        /// still passed.
        /// </summary>
        public bool InsertSeparator7(Appli appli, MainMenuID MenuRank, int itemRank)
        {
            MenuItemId = appli.InsertMenuItem(string.Empty, AccelControlKey, AccelKeyCode, IconFileName, (int)MenuRank, itemRank, PluginDllFileName, ClassName, FunctionName);

            return (MenuItemId != -1);
        }

        /// <summary>
        /// Separator placed before or after ExistingMenuItemId according to InsertBefore.
        /// </summary>
        public bool InsertSeparator(Appli appli)
        {
            MenuItemId = appli.InsertMenuItemFromId(string.Empty, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }

        /// <summary>
        /// Inserts next to ExistingMenuItemId, before it unless InsertBefore was cleared.
        /// </summary>
        public bool Insert(Appli appli)
        {
            MenuItemId = appli.InsertMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }
    }


    public class MainAppContextualMenuItem : BaseMenuItem
    {
        public MainAppContextualMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName) : base(existingMenuItemId, name, dllFileName, className, methodName) { }
        
        /// <summary>
        /// Adds the entry to the contextual menu of the host's active object. It is positioned
        /// relative to ExistingMenuItemId.
        /// </summary>
        public bool Insert(Appli appli)
        {
            MenuItemId = appli.ActiveObjectInsertContextualMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);
            return (MenuItemId != -1);
        }
    }

    public class MobiscriptMenuItem : BaseMenuItem
    {
        public MobiscriptMenuItem(int existingMenuItemId, string name, string dllFileName, string className, string methodName) : base(existingMenuItemId, name, dllFileName, className, methodName) { }

        /// <summary>
        /// Adds the entry to the MobiScript menu, relative to ExistingMenuItemId.
        /// </summary>
        public bool Insert(Appli appli)
        {
            MenuItemId = appli.InsertMobiScriptMenuItemFromId(MenuItemText, AccelControlKey, AccelKeyCode, IconFileName, InsertBefore, ExistingMenuItemId, PluginDllFileName, ClassName, FunctionName);

            return (MenuItemId != -1);
        }
    }
}
