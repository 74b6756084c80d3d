/*
 * Menu captions and method-name strings. Plugin passes each method name with PLUGIN_CLASS_NAME to
 * the contextual menu item it inserts; ShowArticleProperties, ShowArticleExplorer and
 * SessionProperties are also names of Plugin's own methods, so the two must be kept in step.
 */
#region

#endregion

namespace ALVIMEX.Plugin.Properties
{
    public class Const
    {
        public const string PLUGIN_CLASS_NAME = "Plugin";

        // Menu Title text
        public const string ARTICLE_AS_ORIGIN_MENU_NAME    = "Set Article as Origin";
        public const string ARTICLE_PROPERTIES_MENU_NAME = "Article Properties";
        public const string ARTICLE_EXPLORER_MENU_NAME = "Article Explorer";
        public const string SESSION_PROPERTIES_MENU_NAME = "Session Properties";

        //plugin exposed methods

        public const string ARTICLE_AS_ORIGIN_METHOD_NAME = "SetArticleAsOrigin";
        public const string ARTICLE_PROPERTIES_METHOD_NAME = "ShowArticleProperties";
        public const string ARTICLE_EXPLORER_METHOD_NAME = "ShowArticleExplorer";
        public const string SESSION_PROPERTIES_METHOD_NAME = "SessionProperties";
    }
}
