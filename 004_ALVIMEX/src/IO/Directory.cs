/*
 * Wraps a folder path so a folder can be created, checked and reported on, and offers static
 * helpers that delete a folder tree or test whether a folder holds files matching a pattern. An
 * instance stores only DirectoryPath, and every check reads the file system again, so each result
 * reflects the disk at the time of the call.
 */
namespace ALVIMEX.IO
{
    public class Directory : System.IDisposable
    {
        public string DirectoryPath { get; set; }

        /// <summary>
        /// Deletes depth first: the files of this folder, then each subfolder by recursion, then
        /// the folder itself once it is empty. A missing folder returns quietly.
        /// </summary>
        public static void DeleteDirectory(string dir2Delete)
        {
            if (!System.IO.Directory.Exists(dir2Delete))
            {
                return;
                //If the deleting directory doesn't exist, exit the method.
            }
            //Gets the Files name information of all the files in the directory.
            string[] files = System.IO.Directory.GetFiles(dir2Delete);
            //Gets the information about all the subdirectories in the directory.
            string[] directories = System.IO.Directory.GetDirectories(dir2Delete);
            //Goes through all the elements in the files array and deletes all files.
            foreach (string file in files)
            {
                // Attributes are reset to Normal first so that read-only files can still be
                // deleted.
                System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);
                System.IO.File.Delete(file);
            }
            //Goes through all the elements in the directories array and calls
            //this method again. Effectively this method continues to call
            //itself until a directory that contains no subdirecotries is reached.
            foreach (string dir in directories)
            {
                DeleteDirectory(dir);
            }
            //Deletes the directory.
            System.IO.Directory.Delete(dir2Delete, false);
        }

        /// <summary>
        /// Returns false for a missing folder. The pattern uses file system wildcards such as
        /// "*.csv", and only the top level of the folder is searched.
        /// </summary>
        public static bool ContainsFile(string dir, string searchpattern)
        {
            if (!System.IO.Directory.Exists(dir))
            {
                return false;
            }

            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir);
            System.IO.FileInfo[] afiFList = di.GetFiles(searchpattern);

            return ((afiFList != null) && (afiFList.Length > 0));
        }

        public void Dispose()
        {
        }

        public Directory(string dir)
        {
            DirectoryPath = dir;
        }
        public Directory(string dir, bool bAutoCreate)
        {
            DirectoryPath = dir;
            if (bAutoCreate)
                Create();
        }
        public Directory(string dir, string subdir, bool bAutoCreate)
        {
            DirectoryPath = System.IO.Path.Combine(dir, subdir);
            if (bAutoCreate)
                Create();
        }

        /// <summary>
        /// Creation is skipped for a null or empty path. The result comes from Exists, so it is
        /// true only if the folder is present afterwards.
        /// </summary>
        public bool Create()
        {
            if (!string.IsNullOrEmpty(DirectoryPath))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(DirectoryPath);
            }
            return Exists();
        }

        public string Diagnostic()
        {
            if (Exists())
            {
                return "SUCCEED " + DirectoryPath;
            }

            return "FAILED " + DirectoryPath;
        }

        public bool Exists()
        {
            return System.IO.Directory.Exists(DirectoryPath);
        }

        /// <summary>
        /// Deletes only the files directly inside the given folder; subfolders and their contents
        /// stay.
        /// </summary>
        private void Clear(string aDirectoryPath)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(aDirectoryPath);
            System.IO.FileInfo fi = null;

            if (!System.IO.Directory.Exists(aDirectoryPath))
                return;

            foreach (System.IO.FileInfo fiNext in di.GetFiles())
            {
                fi = fiNext;
                fi.Delete();
            }
        }
    }
}
