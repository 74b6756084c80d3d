/*
 * Reads directory settings from an INI file. Const holds the file, section and key names. Each
 * Reader accessor returns one string value from an IniFile it is given. AlkDir is read from the
 * InSituCad section and the other directory keys from the InSitu section. Diagnostic opens the
 * file at the given path and builds four report lines. Each line is a bracketed name, then " = ",
 * then the diagnostic text of either the INI file itself or a directory built from one of the
 * AlkDir, CatalogsDir or ScenesDir values.
 */
using ALVIMEX.IO;
using ALVIMEX.Config;
using ALVIMEX.IO.Wrap;
using ALVIMEX.Kernel.SysKern;
using ALVIMEX.Kernel;
using ALVIMEX.StringTools;

namespace ALVIMEX.InSitu.Ini
{
    /// <summary>
    /// The names are public static fields rather than const, so they can be reassigned at run time,
    /// and every Reader method reads their values at the moment it is called.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// This name serves only as the label of the first diagnostic line; the file that is
        /// actually opened is the path passed to Diagnostic.
        /// </summary>
        public static string FileNameSpaceIni    = "SPACE.INI";
        public static string SectioInSitu        = "InSitu";
        public static string SectioInSituCad     = "InSituCad";
        public static string SectionDicoTools    = "DicoTools";
        public static string KeyAlkDir           = "AlkDir";
        public static string KeyCatalogsDir      = "CatalogsDir";
        public static string KeyScenesDir        = "ScenesDir";
        public static string KeyDocDir           = "DocDir";
        public static string KeyDocDirMulti      = "DocDirMulti";
        public static string KeyDicoToolsPush    = "Push";
        public static string KeyDicoToolsPull    = "Pull";
        public static string KeyDicoToolsLastFile= "LastFile";
        public static string KeyDicoToolsUser    = "User";
    }
    /// <summary>
    /// Description of Reader.
    /// </summary>
    public class Reader
    {
        /// <summary>
        /// The lines come in a fixed order: INI file, AlkDir, CatalogsDir, ScenesDir. DocDir and
        /// DocDirMulti are not reported. Each directory value is read from the INI and wrapped in
        /// an ALVIMEX.IO.Directory before its Diagnostic text is taken.
        /// </summary>
        public static string[] Diagnostic( string inSituIniFilePath )
        {
            IniFile spaceIni = new IniFile( inSituIniFilePath );

            // The first entry reports on spaceIni.Path rather than on the argument, so it reflects
            // the path as IniFile stored it.
            string[] messages = new string[]{    Format.Bracketed(Const.FileNameSpaceIni ) + " = " + new ALVIMEX.IO.File ( spaceIni.Path ).Diagnostic( ),
                Format.Bracketed(Const.KeyAlkDir ) + " = "                 + new ALVIMEX.IO.Directory( AlkDir( spaceIni )      ).Diagnostic( ),
                Format.Bracketed(Const.KeyCatalogsDir ) + " = "           + new ALVIMEX.IO.Directory( CatalogDir( spaceIni )  ).Diagnostic( ) ,
                Format.Bracketed(Const.KeyScenesDir ) + " = "            + new ALVIMEX.IO.Directory( ScenesDir( spaceIni )   ).Diagnostic( ) };
            return messages ;
        }
        
        /// <summary>
        /// Unlike the other directory keys, which all live in the InSitu section, AlkDir is read
        /// from the InSituCad section.
        /// </summary>
        public static string AlkDir( IniFile spaceIni )
        {
            return spaceIni.GetStringValue( Const.SectioInSituCad , Const.KeyAlkDir );
        }
        
        public static string CatalogDir( IniFile spaceIni )
        {
            return spaceIni.GetStringValue( Const.SectioInSitu , Const.KeyCatalogsDir );
        }
        
        public static string ScenesDir( IniFile spaceIni )
        {
            return  spaceIni.GetStringValue( Const.SectioInSitu , Const.KeyScenesDir );
        }
        
        public static string DocDir( IniFile spaceIni )
        {
            return  spaceIni.GetStringValue( Const.SectioInSitu , Const.KeyDocDir );
        }
        
        /// <summary>
        /// Reads a key separate from DocDir in the same section, and returns the raw string without
        /// splitting it.
        /// </summary>
        public static string DocDirMulti( IniFile spaceIni )
        {
            return  spaceIni.GetStringValue( Const.SectioInSitu , Const.KeyDocDirMulti );
        }
       
    }
}
