/*
 * Menu caption and method name passed to Plugin's MainAppMenuItem; the method name must match
 * Plugin.CallMe.
 */
namespace ALVIMEX.Plugin.PluginManager
{
    public class Const
    {
        public const string ScriptEditorMenu = "Plugin Manager";
        public const string ScriptEditorMethod = "CallMe";
    }
}
