/*
 * Static path helpers for the add-on tools. They split a path into its directory, name and
 * extension, test whether a folder or file exists, create a file's missing parent folders and turn
 * a URI-style path into a local one. The Is* predicates judge a path by its extension only and
 * never read the file. Each lowercases both the path's extension and a File.Extension constant, so
 * ".PNG" and ".png" match alike. IsImageBitmap and IsImageVectorial just combine several of them.
 */
namespace ALVIMEX.IO {
	using System;
	using System.IO;

	public class Path {
		/// <summary>
		/// Directory.CreateDirectory builds the whole chain of missing folders, so for
		/// "C:\out\a\b.csv" both "C:\out" and "C:\out\a" are created if needed. The result reports
		/// whether the parent folder exists afterwards.
		/// </summary>
		public static bool CheckAllSubDirExistence(string filePath) {
			string directory = System.IO.Path.GetDirectoryName(filePath);
			if (directory == string.Empty) {
				directory = System.IO.Directory.GetCurrentDirectory();
			}

			if (!System.IO.Directory.Exists(directory)) {
				// Try to create the directory.
				System.IO.Directory.CreateDirectory(directory);
			}

			return System.IO.Directory.Exists(directory);
		}

		/// <summary>
		/// Remove things like %20 ...
		/// </summary>
		public static string ConvertToLocalPath(string path) {
			if (string.IsNullOrEmpty(path)) {
				return string.Empty;
			}

			Uri uri = new System.Uri(path.StartsWith(@"\\") ? @"\\" + path.Substring(2).Replace(@"\\", @"\") : path.Replace(@"\\", @"\"));
			return uri.LocalPath;
		}

		public static bool DirPathExists(string path, bool bVerbose = false) {
			if (string.IsNullOrEmpty(path)) {
				return false;
			}

			bool result = System.IO.Directory.Exists(path);

			return result;
		}

		public static bool FilePathExists(string path, bool bVerbose = false) {
			if (string.IsNullOrEmpty(path)) {
				return false;
			}

			bool result = System.IO.File.Exists(path);

			return result;
		}

		public static string RemoveFileExt(string fileName) {
			// The cut is made at the last dot anywhere in the string, so "a.b.txt" gives "a.b",
			// and a name with no dot comes back unchanged.
			int lastDotIndex = fileName.LastIndexOf(".");
			if (lastDotIndex < 0) {
				return fileName;
			}
			return fileName.Substring(0, lastDotIndex);
		}

		public static string ExtractFileName(string fileName) {
			if (string.IsNullOrEmpty(fileName)) {
				return string.Empty;
			}

			// FileInfo.Name keeps only the part after the last separator, so "C:\d\a.csv" gives
			// "a.csv". The file need not exist.
			System.IO.FileInfo info = new System.IO.FileInfo(fileName);

			return info.Name;
		}

		public static string ExtractFileExt(string fileName) {
			if (string.IsNullOrEmpty(fileName)) {
				return string.Empty;
			}
			System.IO.FileInfo info = new System.IO.FileInfo(fileName);

			// The extension includes its leading dot, e.g. ".csv", the same form as the
			// File.Extension constants, and is empty when the name has none.
			return info.Extension;
		}

		public static bool IsJpeg(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Jpeg.ToLower()) || System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Jpg.ToLower());
		}

		public static bool IsPng(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Png.ToLower());
		}

		public static bool IsBmp(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Bmp.ToLower());
		}

		public static bool IsDll(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Dll.ToLower());
		}

		public static bool IsPdf(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Pdf.ToLower());
		}

		public static bool IsEmf(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Emf.ToLower());
		}

		public static bool IsWmf(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Wmf.ToLower());
		}

		public static bool IsImageBitmap(string path) {
			return
				IsPng(path) ||
				IsJpeg(path) ||
				IsBmp(path);
		}

		public static bool IsImageVectorial(string path) {
			return
				IsEmf(path) ||
				IsWmf(path);
		}

		public static bool IsCatalog(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Cat.ToLower());
		}
		public static bool IsDico(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Lng.ToLower());
		}

		public static bool IsCsharp(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Cs.ToLower());
		}
		public static bool IsVbDotNet(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Vb.ToLower());
		}
		public static bool IsJavascript(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Js.ToLower());
		}


		public static bool IsCSV(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Csv.ToLower());
		}

		public static bool IsXLSX(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Xlsx.ToLower());
		}
		public static bool IsXLS(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Xls.ToLower());
		}

		public static bool IsSCN(string path) {
			return System.IO.Path.GetExtension(path).ToLower() == (File.Extension.Scn.ToLower());
		}

		public static string ExtractFileDir(string aDocumentFilePath) {
			string win = null;
			int i = -1;

			if (aDocumentFilePath.Length == 0) {
				return (string.Empty);
			}

			win = string.Empty;
			// Everything before the last backslash is kept, so "C:\d\a.csv" gives "C:\d". A path
			// with no backslash yields an empty string, and forward slashes are not treated as
			// separators.
			i = aDocumentFilePath.LastIndexOf(@"\");
			if (i > -1) {
				win = aDocumentFilePath.Remove(i);
			}

			return (win);
		}
	}
}
