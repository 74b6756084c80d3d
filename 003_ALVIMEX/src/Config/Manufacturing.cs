/*
 * Reads the four CAD directory settings from the Manufacturing section of an ini file and builds
 * one diagnostic line for each. Each getter reads one key from that section. GetIniDirs calls all
 * four getters and formats each value as the key name passed through Format.Bracketed, then " = ",
 * then the Diagnostic text of a Directory built on that path. The lines always come in the same
 * order: bin, app root, component, export.
 */
using ALVIMEX.IO;
using ALVIMEX.StringTools;

namespace ALVIMEX.Config
{
    public class Manufacturing
    {
        /// <summary>
        /// Section and key names shared by the getters and by the labels that GetIniDirs prints, so
        /// a renamed key changes both the lookup and the diagnostic label.
        /// </summary>
        public class Const
        {
            public static string Manufacturing = "Manufacturing";
            public static string CadBinDir = "CadBinDir";
            public static string CadAppRootDir = "CadAppRootDir";
            public static string CadComponentDir = "CadComponentDir";
            public static string CadExportDir = "CadExportDir";
        }

        public static string[] GetIniDirs(IniFile spaceIni)
        {
            // The array length must match the four slots filled below; adding a directory means
            // changing the size and adding an index.
            string[] result = new string[4];
            string cad_bin_dir = GetCadBinDir(spaceIni);
            string cad_appli_root_dir = GetCadAppRootDir(spaceIni);
            string cad_component_dir = GetCadComponentDir(spaceIni);
            string cad_export_dir = GetCadExportDir(spaceIni);

            result[0] = Format.Bracketed(Const.CadBinDir) + " = " + new Directory(cad_bin_dir, "", true).Diagnostic();
            result[1] = Format.Bracketed(Const.CadAppRootDir) + " = " + new Directory(cad_appli_root_dir, "", true).Diagnostic();
            result[2] = Format.Bracketed(Const.CadComponentDir) + " = " + new Directory(cad_component_dir, "", true).Diagnostic();
            result[3] = Format.Bracketed(Const.CadExportDir) + " = " + new Directory(cad_export_dir, "", true).Diagnostic();
            return result;
        }
        
        public static string GetCadBinDir(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.Manufacturing, Const.CadBinDir);
        }

        public static string GetCadAppRootDir(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.Manufacturing, Const.CadAppRootDir);
        }

        public static string GetCadComponentDir(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.Manufacturing, Const.CadComponentDir);
        }

        public static string GetCadExportDir(IniFile spaceIni)
        {
            return spaceIni.ReadValue(Const.Manufacturing, Const.CadExportDir);
        }
    }
}
