/*
 * Shared constants for the plugin manager list: column indexes, header and message texts, and
 * settings section names.
 */
using System;

namespace ALVIMEX.Plugin.PluginManager
{
    public class PluginConst
    {
        public const int UnknownTag = -1;

        /// <summary>
        /// Indexes 0 to 4 follow the column order: loaded state, properties, path, version, status.
        /// </summary>
        public const int ColumnIndexLoadedState = 0;
        public const int ColumnIndexProperties = 1;
        public const int ColumnIndexPath = 2;
        public const int ColumnIndexVersion = 3;
        public const int ColumnIndexStatusText = 4;

        /// <summary>
        /// PluginListViewSubItem passes this to the host translation through
        /// GetTranslatedTextCleaned, which also strips its punctuation.
        /// </summary>
        public const string ErrorMessageCantFindFile = "Fichier introuvable !";

        public const string ColumnHeaderLoadedState = "&Etat:";
        public const string ColumnHeaderProperties = "&Nom:";
        public const string ColumnHeaderPath = "&Fichier:";
        public const string ColumnHeaderVersion = "Version:";
        public const string ColumnHeaderDateText = "Date";
        public const string ColumnHeaderStatusText = "Etat";
        public const string PluginSectionName = "Plugins";
        public const string PluginsFromCatalogSectionName = "PluginsFromCatalog";
    }
}
