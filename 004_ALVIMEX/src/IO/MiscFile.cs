/*
 * Describes file types, finds them in lists, and models one file as a folder plus a name.
 * ExtentionInfo records a type name, an extension list and a description. The Find methods scan
 * either LanguageInfo lists or ExtentionInfo arrays and return the index of the first
 * case-insensitive match, or -1. File rebuilds its path and extension from FileDir and FileName on
 * every read, so setting FilePath or calling ChangeExtension changes what Exists, Diagnostic and
 * the type checks see.
 */
namespace ALVIMEX.IO
{
    using System.Collections.Generic;

    public class ExtentionInfo
    {
        public string FileType;
        /// <summary>
        /// May hold several extensions separated by semicolons, each with a leading character such
        /// as a dot, which ByExt strips before comparing.
        /// </summary>
        public string FileExt;
        public string Description;
        public string SchemeName;
        public string FileName;

        public ExtentionInfo()
        {

        }

        /// <summary>
        /// FileName and SchemeName start empty here, while the parameterless constructor leaves
        /// every field null.
        /// </summary>
        public ExtentionInfo(string AFileType, string AFileExt, string ADescription)
        {
            FileType = AFileType;
            FileExt = AFileExt;
            Description = ADescription;
            FileName = string.Empty;
            SchemeName = string.Empty;
        }
    }

    public class FileType
    {
        public class Find
        {
            /// <summary>
            /// Linear scan with a case-insensitive comparison, so "CSharp" matches "csharp"; when
            /// names repeat, the first match wins.
            /// </summary>
            public static int ByName(List<LanguageInfo> LangItems, string name)
            {
                for (int i = 0; i < LangItems.Count; i++)
                    if (string.Compare(LangItems[i].FileType, name, true) == 0)
                        return i;
                return -1;
            }

            public static int ByDesc(List<LanguageInfo> LangItems, string desc)
            {
                for (int i = 0; i < LangItems.Count; i++)
                    if (string.Compare(LangItems[i].Description, desc, true) == 0)
                        return i;
                return -1;
            }

            /// <summary>
            /// Each entry of FileExt is split on ';' and loses its first character before the
            /// case-insensitive compare, so ext must be passed without the dot. With FileExt
            /// ".cs;.csx" and ext "CSX", the second entry becomes "csx" and the index is returned.
            /// Items with an empty FileExt are skipped.
            /// </summary>
            public static int ByExt(List<LanguageInfo> LangItems, string ext)
            {
                for (int i = 0; i < LangItems.Count; i++)
                {
                    string fileExt = LangItems[i].FileExt;
                    if (string.IsNullOrEmpty(fileExt))
                        continue;

                    string[] ts = fileExt.Split(';');
                    foreach (string t in ts)
                    {
                        if (t != string.Empty && t.Substring(1).ToLower() == ext.ToLower())
                            return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Same matching as the list overload, applied to an array.
            /// </summary>
            public static int ByName(ExtentionInfo[] LangItems, string name)
            {
                for (int i = 0; i < LangItems.Length; i++)
                    if (string.Compare(LangItems[i].FileType, name, true) == 0)
                        return i;

                return -1;
            }

            public static int ByDesc(ExtentionInfo[] LangItems, string desc)
            {
                for (int i = 0; i < LangItems.Length; i++)
                    if (string.Compare(LangItems[i].Description, desc, true) == 0)
                        return i;

                return -1;
            }

            /// <summary>
            /// Same extension rule as the list overload: ext is given without its leading dot.
            /// </summary>
            public static int ByExt(ExtentionInfo[] LangItems, string ext)
            {
                for (int i = 0; i < LangItems.Length; i++)
                {
                    string fileExt = LangItems[i].FileExt;
                    if (string.IsNullOrEmpty(fileExt))
                        continue;

                    string[] ts = fileExt.Split(';');
                    foreach (string t in ts)
                    {
                        if (t != string.Empty && t.Substring(1).ToLower() == ext.ToLower())
                            return i;
                    }
                }
                return -1;
            }
        }
    }
}

namespace ALVIMEX.IO
{
    public class File : System.IDisposable
    {
        public class Extension
        {
            /// <summary>
            /// Extension strings include the leading dot, in the same form that
            /// System.IO.Path.GetExtension returns.
            /// </summary>
            public const string Alk = ".alk";
            public const string Dll = ".dll";
            public const string Vb = ".vb";
            public const string Cs = ".cs";
            public const string Csv = ".csv";
            public const string Xlsx = ".xlsx";
            public const string Xls = ".xls";
            public const string Pdf = ".pdf";
            public const string Jpeg = ".jpeg";
            public const string Jpg = ".jpg";
            public const string Png = ".png";
            public const string Bmp = ".bmp";
            public const string Js = ".js";
            public const string Doc = ".doc";
            public const string Docx = ".docx";
            public const string Dot = ".dot";
            public const string Dotx = ".dotx";
            public const string Html = ".html";
            public const string OutDocx = "-out.docx";
            public const string Rtf = ".rtf";
            public const string Epub = ".epub";
            public const string Emf = ".emf";
            public const string Wmf = ".Wmf";
            public const string Cat = ".cat";
            public const string Lng = ".lng";
            public const string Scn = ".scn";
            public const string Txt = ".txt";
            public const string Log = ".Log";

        }

        public string FileDir { get; set; }

        public string FileName { get; set; }

        public string FileExtension { get { return System.IO.Path.GetExtension(FileName); } }

        /// <summary>
        /// Reading combines FileDir and FileName. Writing splits a full path back into both parts
        /// and ignores null or empty values, leaving the old parts in place.
        /// </summary>
        public string FilePath { get { return System.IO.Path.Combine(FileDir, FileName); } set { if (value != null && !string.IsNullOrEmpty(value)) { FileDir = System.IO.Path.GetDirectoryName(value); FileName = System.IO.Path.GetFileName(value); } } }


        /// <summary>
        /// Any folder part in fileName is dropped, so only the bare name is kept next to fileDir.
        /// </summary>
        public File(string fileDir, string fileName) { FileDir = fileDir; FileName = System.IO.Path.GetFileName(fileName); }

        public static void Delete(string filePath)
        {
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
        }

        /// <summary>
        /// Both parts start empty so that a null or empty path still leaves FilePath as an empty
        /// combination instead of failing.
        /// </summary>
        public File(string filePath)
        {
            FileDir = string.Empty;
            FileName = string.Empty;
            FilePath = filePath;
        }


        public void Dispose() { Clear(); }

        public void Clear()
        {

        }

        /// <summary>
        /// Returns true when the new extension reads back exactly as passed. For example,
        /// "data.csv" with ".xlsx" becomes "data.xlsx" and returns true. The comparison is
        /// case-sensitive.
        /// </summary>
        public bool ChangeExtension(string extension) { FileName = System.IO.Path.ChangeExtension(FileName, extension); return FileExtension == extension; }

        /// <summary>
        /// The type checks pass the full path to Path, so they follow the current FileDir and
        /// FileName.
        /// </summary>
        public bool IsCSV() { return Path.IsCSV(FilePath); }
        public bool IsXLSX() { return Path.IsXLSX(FilePath); }
        public bool IsXLS() { return Path.IsXLS(FilePath); }

        public bool IsSCN() { return Path.IsSCN(FilePath); }

        /// <summary>
        /// A missing file counts as not open. Otherwise, any failure to open the file for reading
        /// is taken as the file being held elsewhere, and a stream that did open is closed again in
        /// finally.
        /// </summary>
        public bool IsAlreadyOpened()
        {
            if (!Exists())
            {
                return false;
            }

            System.IO.FileStream theFile = null;
            try
            {
                theFile = System.IO.File.OpenRead(FilePath);
            }
            catch (System.Exception)
            {
                return true;
            }
            finally { if (theFile != null) theFile.Close(); }

            return false;
        }


        public string Diagnostic()
        {

            if (Exists())
            {
                return "SUCCEED " + FilePath;
            }

            return "FAILED " + FilePath;
        }
        public bool Exists()
        {
            return System.IO.File.Exists(FilePath);
        }
    }
}
