/*
 * Wraps one folder path so it can be created, checked and reported on, and adds static helpers
 * that delete a folder tree or test it for matching files. The constructors only store the path,
 * optionally joining a subfolder and creating the folder at once. Create, Exists and Diagnostic
 * all act on DirectoryPath as it stands when they are called.
 */
namespace ALVIMEX.IO {
	using System;
	using System.IO;

	public class Directory : IDisposable {
		public string DirectoryPath { get; set; }

		public static void DeleteDirectory(string dir2Delete) {
			if (!System.IO.Directory.Exists(dir2Delete)) {
				return;
			}

			string[] files = System.IO.Directory.GetFiles(dir2Delete);
			string[] dirs = System.IO.Directory.GetDirectories(dir2Delete);

			foreach (string file in files) {
				// Attributes are reset to Normal first because File.Delete refuses read-only
				// files. Files go first, then each subfolder is emptied recursively, so the final
				// non-recursive Delete meets an empty folder.
				System.IO.File.SetAttributes(file, FileAttributes.Normal);
				System.IO.File.Delete(file);
			}

			foreach (string dir in dirs) {
				DeleteDirectory(dir);
			}

			System.IO.Directory.Delete(dir2Delete, false);
		}

		public static bool ContainsFile(string dir, string searchpattern) {
			if (!System.IO.Directory.Exists(dir)) {
				return false;
			}

			DirectoryInfo info = new DirectoryInfo(dir);
			// GetFiles with a pattern such as "*.dll" searches this folder only, not its
			// subfolders.
			FileInfo[] vs = info.GetFiles(searchpattern);

			return vs != null && vs.Length != 0;
		}

		public Directory(string dir) {
			this.DirectoryPath = dir;
		}

		/// <summary>
		/// Construct a new directory.
		/// </summary>
		/// <param name="dir">directory in which we work</param>
		/// <param name="bAutoCreate">true to create the directory if the doesn't exist, false otherwise.</param>
		public Directory(string dir, bool bAutoCreate) {
			this.DirectoryPath = dir;

			if (bAutoCreate) {
				this.Create();
			}
		}
		public Directory(string dir, string subdir, bool bAutoCreate) {
			this.DirectoryPath = System.IO.Path.Combine(dir, subdir);

			if (bAutoCreate) {
				this.Create();
			}
		}
		public bool Create() {
			// CreateDirectory does nothing when the folder already exists. An empty path skips
			// creation, and Exists then returns false.
			if (!string.IsNullOrEmpty(this.DirectoryPath))
				System.IO.Directory.CreateDirectory(this.DirectoryPath);

			return this.Exists();
		}

		public string Diagnostic() {
			if (this.Exists()) {
				return @"SUCCEED " + this.DirectoryPath;
			} else {
				return @"FAILED " + this.DirectoryPath;
			}
		}

		public bool Exists() {
			return System.IO.Directory.Exists(this.DirectoryPath);
		}

		/// <summary>
		/// Deletes the files of a specific directory!!
		/// </summary>
		/// <param name="aDirectoryPath">[in] The directory to clear</param>
		private void Clear(string aDirectoryPath) {
			DirectoryInfo win = new DirectoryInfo(aDirectoryPath);

			//si le dossier n'existe pas, il n'y a rien à nettoyer
			if (!System.IO.Directory.Exists(aDirectoryPath)) {
				return;
			}

			foreach (FileInfo file in win.GetFiles()) {
				file.Delete();
			}
		}

		public void Dispose()
		{
		}
	}
}
