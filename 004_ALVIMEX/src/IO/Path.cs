/*
 * Path helpers that create missing parent folders, turn URI text into local paths, test existence
 * with optional debug output, split file names and classify files by extension. Every Is test
 * compares the extension case-insensitively, including the leading dot, so report.PDF counts as a
 * PDF and a name without a dot matches nothing. ExtractFileDir and RemoveFileExt cut at the last
 * backslash or dot by plain text search. ExtractFileName and ExtractFileExt go through FileInfo
 * instead.
 */
using System.IO;
using System.Diagnostics;

namespace ALVIMEX.IO
{
    public class Path
    {
        /// <summary>
        /// Creates the parent folder of filePath, including any missing ancestors, and returns
        /// whether it exists afterwards; for C:\a\b\c.txt that folder is C:\a\b.
        /// </summary>
        public static bool CheckAllSubDirExistence(string filePath)
        {
            var dirPath = System.IO.Path.GetDirectoryName(filePath);
            if (string.IsNullOrEmpty(dirPath))
            {
                return true;
            }
            if (!System.IO.Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }
            return System.IO.Directory.Exists(dirPath);
        }

        public static string ConvertToLocalPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            var bandeau = path.StartsWith(@"\\") ? @"\\" + path.Substring(2).Replace(@"\\", @"\") : path.Replace(@"\\", @"\");
            var fsToLocalPath = new System.Uri(bandeau);
            return fsToLocalPath.LocalPath;
        }

        public static bool DirPathExists(string path, bool bVerbose = false)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var res = true;
            res = System.IO.Directory.Exists(path);
            // Only a missing path with bVerbose set writes a line to the debug output; the return
            // value is the same either way.
            if (!res & bVerbose)
            {
                var s = "!System.IO.Directory.Exists [" + path + "]";
                Debug.WriteLine(s);
            }
            return res;
        }

        public static bool FilePathExists(string path, bool bVerbose = false)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var res = true;
            res = System.IO.File.Exists(path);
            if (!res & bVerbose)
            {
                var s = "!System.IO.File.Exists [" + path + "]";
                Debug.WriteLine(s);
            }
            return res;
        }

        /// <summary>
        /// Cuts at the last dot, so report.final.pdf gives report.final, and a name without a dot
        /// is returned unchanged.
        /// </summary>
        public static string RemoveFileExt(string fileName)
        {
	        var i = fileName.LastIndexOf( "." );
		    return i >= 0 ?  fileName.Substring(0, i) : fileName;
        }

        /// <summary>
        /// FileInfo keeps only the last path part, so C:\docs\a.txt gives a.txt.
        /// </summary>
        public static string ExtractFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            var fi = new FileInfo(fileName);
            return fi.Name;
        }

        /// <summary>
        /// The extension includes the dot, so a.tar.gz gives .gz, and a name without a dot gives an
        /// empty string.
        /// </summary>
        public static string ExtractFileExt(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            var fi = new FileInfo(fileName);
            return fi.Extension;
        }

        public static bool IsJpeg(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".jpeg".ToLower() || System.IO.Path.GetExtension(path).ToLower() == ".jpg".ToLower());
        }

        public static bool IsPng(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".png".ToLower());
        }

        public static bool IsBmp(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".bmp".ToLower());
        }

        public static bool IsDll(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".dll".ToLower());
        }

        public static bool IsPdf(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".pdf".ToLower());
        }

        public static bool IsEmf(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".emf".ToLower());
        }

        /// <summary>
        /// Both sides are lowered, so the mixed-case literal still matches .wmf and .WMF.
        /// </summary>
        public static bool IsWmf(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".Wmf".ToLower());
        }

        /// <summary>
        /// Groups the raster formats PNG, JPEG and BMP, while IsImageVectorial below groups the EMF
        /// and WMF metafiles.
        /// </summary>
        public static bool IsImageBitmap(string path)
        {
            return (IsPng(path) || IsJpeg(path) || IsBmp(path));
        }

        public static bool IsImageVectorial(string path)
        {
            return (IsEmf(path) ||IsWmf(path));
        }

        public static bool IsCatalog(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".cat".ToLower());
        }

        public static bool IsDico(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".lng".ToLower());
        }
        
        public static bool IsCsharp(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".cs".ToLower());
        }

        public static bool IsVbDotNet(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".vb".ToLower());
        }

        public static bool IsJavascript(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".js".ToLower());
        }

        public static bool IsCSV(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".csv".ToLower());
        }

        public static bool IsXLSX(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".xlsx".ToLower());
        }

        public static bool IsXLS(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".xls".ToLower());
        }

        public static bool IsSCN(string path)
        {
            return (System.IO.Path.GetExtension(path).ToLower() == ".scn".ToLower());
        }
        
        /// <summary>
        /// Cuts at the last backslash only. C:\docs\a.txt gives C:\docs, C:\a.txt gives C: without
        /// a trailing backslash, and a path with forward slashes or no folder gives an empty
        /// string.
        /// </summary>
        public static string ExtractFileDir(string aDocumentFilePath)
        {
            string lblResult = null;
            int liIndex = -1;

            if (aDocumentFilePath.Length == 0) return "";

            lblResult = "";
            liIndex = aDocumentFilePath.LastIndexOf(@"\");

            if (liIndex > -1)
            {
                lblResult = aDocumentFilePath.Remove(liIndex);
            }

            return lblResult;
        }
    }
}
