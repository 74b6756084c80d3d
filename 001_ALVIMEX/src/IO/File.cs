/*
 * Represents one file as a directory plus a name: FilePath joins them when read and splits a full
 * path when written. The class checks existence, tests whether the file can be opened for reading
 * and swaps the extension. It classifies the file through the Path.Is* predicates, and the nested
 * Extension constants supply the dotted extensions those predicates compare against.
 */
namespace ALVIMEX.IO {
	using System;
	using System.IO;

	public class File : IDisposable {

		public File(string fileDir, string fileName) {
			this.FileDir = fileDir;
			// Only the name part is kept, so passing "sub\a.csv" stores "a.csv" under fileDir.
			this.FileName = System.IO.Path.GetFileName(fileName);
		}

		public static void Delete(string filePath) {
			if (System.IO.File.Exists(filePath)) {
				System.IO.File.Delete(filePath);
			}
		}

		public File(string filePath) {
			this.FileDir = string.Empty;
			this.FileName = string.Empty;
			this.FilePath = filePath;
		}

		public string FileDir { get; set; }
		public string FileName { get; set; }

		public string FileExtension {
			get {
				return System.IO.Path.GetExtension(this.FileName);
			}
		}

		public string FilePath {
			get {
				return System.IO.Path.Combine(this.FileDir, this.FileName);
			}
			set {
				// A null or empty value is ignored, leaving the previous directory and name in
				// place.
				if (value != null && !string.IsNullOrEmpty(value)) {
					this.FileDir = System.IO.Path.GetDirectoryName(value);
					this.FileName = System.IO.Path.GetFileName(value);
				}
			}
		}

		public void Dispose() {
			this.Clear();
		}

		public void Clear() {
		}

		public bool ChangeExtension(string extension) {
			this.FileName = System.IO.Path.ChangeExtension(this.FileName, extension);

			// Path.ChangeExtension accepts both "xls" and ".xls", but FileExtension carries the
			// dot, so only a dotted argument returns true.
			return this.FileExtension == extension;
		}

		public bool IsCSV() {
			return ALVIMEX.IO.Path.IsCSV(this.FilePath);
		}

		public bool IsXLSX() {
			return ALVIMEX.IO.Path.IsXLSX(this.FilePath);
		}
		public bool IsXLS() {
			return ALVIMEX.IO.Path.IsXLS(this.FilePath);
		}

		public bool IsSCN() {
			return ALVIMEX.IO.Path.IsSCN(this.FilePath);
		}

		public bool IsAlreadyOpened() {
			if (!this.Exists()) {
				return false;
			}
			FileStream fileStream = null;
			try {
				// Any failure to open the file for reading, such as a lock held by another process
				// or denied access, is reported as already opened. A missing file returns false
				// earlier.
				fileStream = System.IO.File.OpenRead(this.FilePath);
			} catch (Exception) {
				return true;
			} finally {
				if (fileStream != null) {
					fileStream.Close();
				}
			}
			return false;
		}

		public string Diagnostic() {
			if (this.Exists()) {
				return @"SUCCEED " + this.FilePath;
			} else {
				return @"FAILED " + this.FilePath;
			}
		}


		public bool Exists() {
			return System.IO.File.Exists(this.FilePath);
		}

		public class Extension {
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
			public const string OutDocx = "-out.docx",
				Rtf = ".rtf",
				Epub = ".epub",
				Emf = ".emf",
				Wmf = ".Wmf",
				Cat = ".cat",
				Lng = ".lng",
				Scn = ".scn",
				Txt = ".txt",
				Log = ".Log";
		}
	}
}
