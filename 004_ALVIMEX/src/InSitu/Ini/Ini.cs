/*
 * Reads directory settings from an ini file through IniFile, using the section and key names kept
 * in Const, and reports on them. Diagnostic opens the file once, resolves three directories from
 * it and asks the IO File and Directory wrappers to describe each one, giving a fixed four-line
 * report.
 */
using System.IO;
using ALVIMEX.Config;
using ALVIMEX.IO;
using ALVIMEX.StringTools;

namespace ALVIMEX.InSitu.Ini
{
    public class Const
    {
        public static string FileNameSpaceIni = "SPACE.INI";
        public static string SectioInSitu = "InSitu";
        public static string SectioInSituCad = "InSituCad";
        public static string SectionDicoTools = "DicoTools";
        public static string KeyAlkDir = "AlkDir";
        public static string KeyCatalogsDir = "CatalogsDir";
        public static string KeyScenesDir = "ScenesDir";
        public static string KeyDocDir = "DocDir";
        public static string KeyDocDirMulti = "DocDirMulti";


        public static string KeyDicoToolsPush = "Push";
        public static string KeyDicoToolsPull = "Pull";
        public static string KeyDicoToolsLastFile = "LastFile";
        public static string KeyDicoToolsUser = "User";

    }

    public class Reader
    {
        /// <summary>
        /// The result order is fixed: the ini file, then AlkDir, CatalogsDir and ScenesDir. Each
        /// line is the Format.Bracketed label, " = " and that wrapper's Diagnostic text.
        /// </summary>
        public static string[] Diagnostic(string inSituIniFilePath)
        {
            IniFile iniFile = new IniFile(inSituIniFilePath);

            string[] res = new string[4];

            // The label is always the SPACE.INI constant, whatever file path was passed in.
            res[0] = Format.Bracketed(Const.FileNameSpaceIni) + " = "+ (new ALVIMEX.IO.File(iniFile.Path)).Diagnostic();
            res[1] = Format.Bracketed(Const.KeyAlkDir) + " = " +  (new ALVIMEX.IO.Directory(AlkDir(iniFile))).Diagnostic();
            res[2] = Format.Bracketed(Const.KeyCatalogsDir) + " = "+ (new ALVIMEX.IO.Directory(CatalogDir(iniFile))).Diagnostic();
            res[3] = Format.Bracketed(Const.KeyScenesDir) + " = "+ (new ALVIMEX.IO.Directory(ScenesDir(iniFile))).Diagnostic();

            return res;
        }

        /// <summary>
        /// AlkDir is read from the InSituCad section, while the other four getters read the InSitu
        /// section.
        /// </summary>
        public static string AlkDir(IniFile spaceIni)
        {
            return spaceIni.GetStringValue(Const.SectioInSituCad, Const.KeyAlkDir);
        }
        public static string CatalogDir(IniFile spaceIni)
        {
            return spaceIni.GetStringValue(Const.SectioInSitu, Const.KeyCatalogsDir);
        }
        public static string ScenesDir(IniFile spaceIni)
        {
            return spaceIni.GetStringValue(Const.SectioInSitu, Const.KeyScenesDir);
        }

        public static string DocDir(IniFile spaceIni)
        {
            return spaceIni.GetStringValue(Const.SectioInSitu, Const.KeyDocDir);
        }
        public static string DocDirMulti(IniFile spaceIni)
        {
            return spaceIni.GetStringValue(Const.SectioInSitu, Const.KeyDocDirMulti);
        }
    }
}
