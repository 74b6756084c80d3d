using System.Windows.Forms;

namespace ALVIMEX.Plugin
{
    /// <summary>
    /// Constant database
    /// </summary>
    public class Const
    {
        /// <summary>
        /// Plugin class name
        /// </summary>
        public const string PluginClassName = "Plugin";

        /// <summary>
        /// Icon name for KdoMenu
        /// </summary>
        public const string MenuIconFileName = "Insitu.jpg";

        public const string ApplicationDataSubDirName = @"Data";
        public const string ApplicationCacheSubDirName = @"Cache";
        public const string ApplicationScriptSubDirName = @"Scripts";
    }
}
