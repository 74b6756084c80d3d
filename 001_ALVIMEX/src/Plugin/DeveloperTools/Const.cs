/*
 * Menu label and the method name the plugin's menu item invokes.
 */
namespace ALVIMEX.Plugin.DeveloperTools {
    public class Const {
        public const string ScriptEditorMenu = "Developer Tools";
        public const string ScriptEditorMethod = "EditActiveJSScript";
    }
}
