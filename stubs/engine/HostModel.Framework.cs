/*
 * Stand-in for the host program's native side (not the host itself): what the host tells the
 * plugin framework about itself, answered from the host model. Its folders, its users and the
 * current user come from SPACE.INI beside the host (the host's own settings file):
 *   [InSitu]   CatalogsDir=..., ScenesDir=...   (relative to the host's folder; default Catalogs, Scenes)
 *   [Users]    <ident>=NAME=Dupont;FIRSTNAME=Jean;ATTRIBUTS=1   (SDK AppliEnum.UserInfo names; rights in hex)
 *   [Session]  User=<ident>   (the user logged in; none when missing)
 * A catalog's infos come from the session's catalog when that file is loaded, else from the file in
 * the catalogs folder; a translated text from the session's dico in the session's language.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ALVIMEX.SDK
{
    public partial class HostModel
    {
        /// <summary>A value of SPACE.INI, empty when missing.</summary>
        public string SpaceIniValue(string section, string key)
        {
            foreach (KeyValuePair<string, string> entry in PluginManager.ReadSpaceIniSection(section))
                if (string.Equals(entry.Key, key, StringComparison.OrdinalIgnoreCase))
                    return entry.Value;
            return string.Empty;
        }

        /// <summary>A host folder: SPACE.INI [InSitu] key (relative to the host's folder), else the host's folder and defaultName.</summary>
        public string HostDir(string key, string defaultName)
        {
            string dir = SpaceIniValue("InSitu", key);
            return Path.GetFullPath(Path.Combine(ExeDir, dir.Length > 0 ? dir : defaultName));
        }

        public string CatalogsDir
        {
            get { return HostDir("CatalogsDir", "Catalogs"); }
        }

        public string ScenesDir
        {
            get { return HostDir("ScenesDir", "Scenes"); }
        }

        /// <summary>The host's users in SPACE.INI order: ident and the "INFO=value;..." list.</summary>
        public List<KeyValuePair<string, string>> Users()
        {
            return PluginManager.ReadSpaceIniSection("Users");
        }
    }

    public partial class Session
    {
        public string AppliGetInfo(AppliEnum.Info info)
        {
            switch (info)
            {
                case AppliEnum.Info.EXE_DIR:
                    return Host.ExeDir;
                case AppliEnum.Info.SCENES_DIR:
                    return Host.ScenesDir;
                case AppliEnum.Info.CATALOGS_DIR:
                    return Host.CatalogsDir;
                case AppliEnum.Info.IS_SCENE_AVAILABLE:
                    return Scene.IsLoaded() ? "1" : "0";
                case AppliEnum.Info.SPACE_INI_FILE_PATH:
                    return PluginManager.SpaceIniFile;
            }
            return string.Empty;
        }

        /// <summary>An info of a catalog file (name with or without .cat, or a path), empty when the host has no such catalog.</summary>
        public string CatalogGetInfo(string catalogFileName, CatalogEnum.InfoId info)
        {
            if (string.IsNullOrEmpty(catalogFileName))
                return string.Empty;
            string name = Path.GetFileNameWithoutExtension(catalogFileName);
            if (Catalog.IsLoaded() && string.Equals(Path.GetFileNameWithoutExtension(Catalog.GetInfo(CatalogEnum.InfoId.FILENAME)), name, StringComparison.OrdinalIgnoreCase))
                return Catalog.GetInfo(info);

            string file = Path.Combine(Host.CatalogsDir, Path.HasExtension(catalogFileName) ? catalogFileName : catalogFileName + ".cat");
            if (!File.Exists(file))
                return string.Empty;
            CatalogDoc catalog = new CatalogDoc(this);
            return catalog.FileLoad(file, string.Empty) ? catalog.GetInfo(info) : string.Empty;
        }

        public string GetCurrentUserIdent()
        {
            return Host.SpaceIniValue("Session", "User");
        }

        public int GetUserRankFromIdent(string ident)
        {
            List<KeyValuePair<string, string>> users = Host.Users();
            for (int rank = 0; rank < users.Count; rank++)
                if (string.Equals(users[rank].Key, ident, StringComparison.OrdinalIgnoreCase))
                    return rank;
            return -1;
        }

        public string UserGetInfo(int userRank, AppliEnum.UserInfo info)
        {
            List<KeyValuePair<string, string>> users = Host.Users();
            if (userRank < 0 || userRank >= users.Count)
                return string.Empty;
            if (info == AppliEnum.UserInfo.IDENT)
                return users[userRank].Key;
            foreach (string item in users[userRank].Value.Split(';'))
            {
                int eq = item.IndexOf('=');
                if (eq > 0 && string.Equals(item.Substring(0, eq).Trim(), info.ToString(), StringComparison.OrdinalIgnoreCase))
                    return item.Substring(eq + 1).Trim();
            }
            return string.Empty;
        }

        /// <summary>The text in the session's language from the session's dico; the text itself when the dico has none.</summary>
        public string GetTranslatedText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            string translated = Dico.GetStringFromKey(text, Language);
            return string.IsNullOrEmpty(translated) ? text : translated;
        }
    }
}
