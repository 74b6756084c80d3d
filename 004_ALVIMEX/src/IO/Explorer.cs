/*
 * Opens Windows Explorer on a path. A file is shown selected in its folder, a folder is opened
 * directly, and a path that exists as neither is ignored.
 */
using System.IO;
using System.Diagnostics;

namespace ALVIMEX.IO
{
    public class Explorer
    {
        public static void ShowFile(string filepath)
        {
            if (System.IO.File.Exists(filepath))
            {
                // The quotes keep a path with spaces as a single argument.
                var arg = "/select, \"" + filepath + "\"";
                Process.Start("explorer.exe", arg);
            }
            else if (System.IO.Directory.Exists(filepath))
            {
                Process.Start("explorer.exe", filepath);
            }
        }

        public static void ShowDir(string dirpath)
        {
            if (System.IO.Directory.Exists(dirpath))
            {
                Process.Start("explorer.exe", dirpath);
            }
        }
    }
}
