/*
 * Opens Windows Explorer on a path without waiting for it. ShowFile selects an existing file in
 * its folder, opens the path instead when it is a directory, and does nothing when it is neither;
 * ShowDir opens only existing directories.
 */
using System.IO;
using System.Diagnostics;
using ALVIMEX.StringTools;

namespace ALVIMEX.IO
{
    /// <summary>
    /// explorateur de dossier window
    /// </summary>
    public class Explorer
    {
        /// <summary>
        /// Ouvrir l'explorateur de fichier sélection le fichier fourni en paramètre si fichier (sinon revient vers la fonction <see cref="ALVIMEX.IO.Explorer.ShowDir"/>)
        /// </summary>
        /// <param name="filepath">fichier à sélectionner dans l'explorateur</param>
        public static void ShowFile(string filepath)
        {
            if (File.Exists(filepath))
            {
                //explorer /select, "chemin du fichier"
                string arguments = "/select, " + StringTools.Const.DoubleQuote + filepath + StringTools.Const.DoubleQuote;
                // The path is quoted so that spaces in it stay within explorer's single /select
                // argument.
                Process.Start("explorer.exe", arguments);
            }
            else
                if (Directory.Exists(filepath))
                    Process.Start("explorer.exe", filepath);
        }
        /// <summary>
        /// Ouvrir le dossier fourni en paramètre
        /// </summary>
        /// <param name="dirpath">Dossier à ouvrir</param>
        public static void ShowDir(string dirpath)
        {
            if (Directory.Exists(dirpath))
                Process.Start("explorer.exe", dirpath);
        }
    }
}
