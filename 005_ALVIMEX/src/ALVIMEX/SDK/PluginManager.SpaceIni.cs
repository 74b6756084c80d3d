/*
 * The part of PluginManager that reads SPACE.INI beside the host's exe and resolves the assemblies
 * that plugins reference.
 * [Plugins]: each key is a plugin file (relative to the host's folder, or absolute), its value 0
 * when the plugin is not loaded. [PluginsInDefaultDomain]: plugin files (same keys) that load into
 * the host's own domain; every other plugin gets its own AppDomain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ALVIMEX.SDK
{
    public partial class PluginManager
    {
        private static PluginManager sm_current;

        /// <summary>SPACE.INI in the host's folder (the folder of this SDK assembly).</summary>
        public static string SpaceIniFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(PluginManager).Assembly.Location), "SPACE.INI"); }
        }

        /// <summary>The keys and values of one section of SPACE.INI, in file order.</summary>
        public static List<KeyValuePair<string, string>> ReadSpaceIniSection(string section)
        {
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            if (!File.Exists(SpaceIniFile))
                return entries;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(SpaceIniFile))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && equals > 0 && line[0] != ';')
                    entries.Add(new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()));
            }
            return entries;
        }

        /// <summary>A SPACE.INI plugin key as a full path.</summary>
        public static string PluginPathFromSpaceIniKey(string key)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SpaceIniFile), key));
        }

        private void DiscoverAssembliesReferencedInSpaceIni()
        {
            sm_current = this;
            foreach (KeyValuePair<string, string> entry in ReadSpaceIniSection("Plugins"))
            {
                string file = PluginPathFromSpaceIniKey(entry.Key);
                string shortName = Path.GetFileNameWithoutExtension(file);
                List<string> files;
                if (!m_assembliesReferencedInSpaceIni.TryGetValue(shortName, out files))
                    m_assembliesReferencedInSpaceIni[shortName] = files = new List<string>();
                if (!files.Contains(file))
                    files.Add(file);
            }
            foreach (KeyValuePair<string, string> entry in ReadSpaceIniSection("PluginsInDefaultDomain"))
            {
                if (entry.Value != "0")
                    m_pluginsInDefaultDomain.Add(PluginPathFromSpaceIniKey(entry.Key));
            }
        }

        private bool IsPluginConfiguredForAppDomain(string pluginFile)
        {
            string fullPath = Path.GetFullPath(pluginFile);
            return m_pluginsInDefaultDomain.Exists(file => string.Equals(file, fullPath, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Looks for the requested assembly among the files SPACE.INI names for its short name, then
        /// in the folders of assemblies already resolved, of the requesting assembly and of this SDK.
        /// </summary>
        private static Assembly OnAssemblyResolveImpl(object sender, ResolveEventArgs args, Func<string, Assembly> loadFrom, Func<string, Assembly> loadByName)
        {
            AssemblyName assemblyName = new AssemblyName(args.Name);
            if (assemblyName.Version == null)
                assemblyName.Version = new Version(0, 0);
            if (loadByName != null)
            {
                try
                {
                    return loadByName(args.Name);
                }
                catch (Exception)
                {
                }
            }

            List<string> candidates = new List<string>();
            if (sm_current != null)
                candidates.AddRange(sm_current.GetAssembliesFromSpaceIniForName(assemblyName.Name));
            List<string> folders = new List<string>(m_foldersOfResolvedAssemblies);
            if (args.RequestingAssembly != null && !args.RequestingAssembly.IsDynamic && args.RequestingAssembly.Location.Length > 0)
                folders.Add(Path.GetDirectoryName(args.RequestingAssembly.Location));
            folders.Add(Path.GetDirectoryName(typeof(PluginManager).Assembly.Location));
            foreach (string folder in folders)
            {
                candidates.Add(Path.Combine(folder, assemblyName.Name + ".dll"));
                candidates.Add(Path.Combine(folder, assemblyName.Name + ".exe"));
            }

            Assembly assembly = null;
            foreach (string candidate in candidates)
            {
                try
                {
                    if (TryLoadAssembly(assemblyName, candidate, ref assembly, loadFrom))
                        return assembly;
                }
                catch (BadImageFormatException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// True when Windows marks the file as coming from the Internet or an untrusted site (its
        /// Zone.Identifier stream names zone 3 or 4).
        /// </summary>
        private static bool DoesFileBelongToUntrustedZone(string file)
        {
            try
            {
                string zoneStream = file + ":Zone.Identifier";
                if (!File.Exists(zoneStream))
                    return false;
                string text = File.ReadAllText(zoneStream);
                return text.Contains("ZoneId=3") || text.Contains("ZoneId=4");
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
