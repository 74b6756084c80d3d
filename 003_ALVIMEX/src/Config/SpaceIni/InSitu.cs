/*
 * Reads the catalog directory and the two document directory settings from the InSitu section of
 * an ini file. Each getter reads one key and returns the value without checking it.
 */
namespace ALVIMEX.Config.SpaceIni
{
    public class InSitu
    {
        /// <summary>
        /// Each getter pairs the InSitu section name with one of these key names.
        /// </summary>
        public class Const
        {
            public static string InSitu = "InSitu";
            public static string CatalogsDir = "CatalogsDir";
            public static string DocDir = "DocDir";
            public static string DocDirMulti = "DocDirMulti";            
        }

        public static string GetCatalogDir(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.InSitu, Const.CatalogsDir);
        }

        public static string GetDocDir(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.InSitu, Const.DocDir);
        }

        public static string GetDocDirMulti(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.InSitu, Const.DocDirMulti);
        }
    }
}
