/*
 * Loads plugins and invokes their methods by name, keeping one PluginInstance per pair of assembly
 * path and class name in m_pluginInstances. Assemblies for which IsPluginConfiguredForAppDomain
 * returns true, and all compiled source files, get their instance in the current domain. Every
 * other assembly gets its own AppDomain, configured to bind this SDK assembly from its running
 * location, and its instance is created there and returned as a proxy. A failed separate-domain
 * load is cached as a null entry, which later lookups report as not loaded. Resolve and
 * unhandled-exception handlers are attached to the current domain in the constructor and to each
 * plugin domain when it is created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;

namespace ALVIMEX.SDK
{
    public partial class PluginManager : MarshalByRefObjectWithNoTimeout
    {
        internal PluginManager()
        {
            // Any exception during construction disconnects the partly built object from remoting
            // and is then rethrown.
            try
            {
                m_pluginDomains = new Dictionary<string, AppDomain>();
                m_pluginInstances = new Dictionary<Tuple<string, string>, PluginInstance>();
                m_assembliesReferencedInSpaceIni = new Dictionary<string, List<string>>();
                m_pluginsInDefaultDomain = new List<string>();

                // Get the assembly of this class (SDK_CORE_CLIENT assembly).
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                m_thisAssembly = thisAssembly;

                // Create the configuration for new app domains for plugins.
                // It's the assembly name with version and codebase, so the plugin will be able to load this assembly.
                AssemblyName assemblyName = thisAssembly.GetName();
                // The config names this SDK assembly and points its codeBase at the running file,
                // so a plugin domain whose ApplicationBase is the plugin folder still binds the
                // SDK from here.
                string pluginDomainConfiguration = string.Format(
                                                   "<configuration>" +
                                                    "<runtime>" +
                                                     "<assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\">" +
                                                      "<dependentAssembly>" +
                                                       "<assemblyIdentity name=\"{0}\"/>" +
                                                       "<codeBase version=\"{1}\" href=\"{2}\"/>" +
                                                      "</dependentAssembly>" +
                                                     "</assemblyBinding>" +
                                                    "</runtime>" +
                                                   "</configuration>",
                                                   assemblyName.Name,
                                                   assemblyName.Version.ToString(),
                                                   assemblyName.CodeBase);
                // Kept as bytes because AppDomainSetup.SetConfigurationBytes takes the
                // configuration in that form; every plugin domain reuses this one array.
                m_pluginDomainConfigurationBytes = Encoding.UTF8.GetBytes(pluginDomainConfiguration);

                // Attach to events.
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
                AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(OnReflectionOnlyAssemblyResolve);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledExceptionInAppDomain);

                DiscoverAssembliesReferencedInSpaceIni();
            }
            catch(Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The normal and reflection-only handlers share OnAssemblyResolveImpl and differ only in
        /// the loaders they pass to it.
        /// </summary>
        public static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return OnAssemblyResolveImpl(sender, args, Assembly.LoadFrom, null);
        }

        public static Assembly OnReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return OnAssemblyResolveImpl(sender, args, Assembly.ReflectionOnlyLoadFrom, Assembly.ReflectionOnlyLoad);
        }

        public List<string> GetLoadedPluginAssemblyFiles()
        {
            Dictionary<string, object> fileDictionary = new Dictionary<string, object>();
            // Collects each loaded instance's assembly location as a dictionary key, so several
            // classes from one file yield that file once; null entries left by failed loads are
            // skipped.
            foreach (PluginInstance pluginInstance in m_pluginInstances.Values)
            {
                if (pluginInstance != null)
                    fileDictionary[pluginInstance.GetAssemblyFilename()] = null;
            }

            return new List<string>(fileDictionary.Keys);
        }

        public List<string> GetMethodNames(string assemblyFilename, string className)
        {
            PluginInstance pluginInstance = null;
            // An unknown pair yields an empty list instead of an error.
            if (TryGetPluginInstance(assemblyFilename, className, ref pluginInstance) == false)
                return new List<string>();

            return pluginInstance.GetMethodNames();
        }

        public object InvokeMethod(string assemblyFilename, string className, string methodName, object[] @params)
        {
            PluginInstance pluginInstance = null;
            if (TryGetPluginInstance(assemblyFilename, className, ref pluginInstance) == false)
                throw new MissingMethodException("Wrong filename or plugin is not loaded.");

            try
            {
                // Any failure, including a TargetInvocationException from the plugin method, is
                // rethrown with the assembly, class and method named and the original exception as
                // InnerException.
                return pluginInstance.InvokeMethod(methodName, @params);
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format("Failed to execute plugin method.\nAssembly: {0}\nClass: {1}\nMethod: {2}\nReason:\n{3}",
                    assemblyFilename, className, methodName, exception.ToString()), exception);
            }
        }

        public object InvokeMethodOfShortNamedPlugin(string pluginShortName, string className, string methodName, object[] @params)
        {
            // Matches the file name without folder or extension, so plugins/Tools.dll answers to
            // Tools; the first matching pair in dictionary order wins, and its exceptions pass
            // through unwrapped.
            foreach (KeyValuePair<Tuple<string, string>, PluginInstance> keyAndValue in m_pluginInstances)
            {
                string assemblyFilename = keyAndValue.Key.Item1;
                string currentClassName = keyAndValue.Key.Item2;
                PluginInstance pluginInstance = keyAndValue.Value;

                if (Path.GetFileNameWithoutExtension(assemblyFilename) == pluginShortName && currentClassName == className && pluginInstance != null)
                    return pluginInstance.InvokeMethod(methodName, @params);
            }

            throw new Exception("Wrong name or plugin is not loaded.");
        }

        public bool IsDllAnAssembly(string dllFilename)
        {
            try
            {
                // GetAssemblyName reads only the file's metadata; missing files, native DLLs and
                // unreadable files throw, and every such exception means false.
                return AssemblyName.GetAssemblyName(dllFilename) == null ? false : true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsFileAnAssemblyOrCanBeCompiled(string filename)
        {
            if (IsDllAnAssembly(filename) == false && PluginCompiler.CanBeCompiledToAssembly(filename) == false)
                return false;

            return true;
        }

        public bool IsMethodPresent(string assemblyFile, string className, string methodName)
        {
            PluginInstance pluginInstance = null;
            if (TryGetPluginInstance(assemblyFile, className, ref pluginInstance) == false)
                return false;

            return pluginInstance.IsMethodPresent(methodName);
        }

        public bool LoadAndCreateInstance(string pluginFile, string className)
        {
            // Managed assemblies go to the current domain when IsPluginConfiguredForAppDomain
            // returns true and to their own domain otherwise; files that are not assemblies but
            // have a compilable extension are compiled and always run in the current domain;
            // anything else returns false.
            if (IsDllAnAssembly(pluginFile))
            {
                if (IsPluginConfiguredForAppDomain(pluginFile))
                    return LoadAndCreateInstanceInDefaultDomain(pluginFile, className);

                return LoadAndCreateInstanceInSeparateDomain(pluginFile, className);
            }
            else if (PluginCompiler.CanBeCompiledToAssembly(pluginFile))
            {
                Assembly assembly = PluginCompiler.CompilePluginFromFile(pluginFile, PluginCompiler.Language.Auto);
                return LoadAndCreateInstanceInDefaultDomain(pluginFile, assembly, className);
            }

            return false;
        }

        private bool LoadAndCreateInstanceInSeparateDomain(string assemblyFile, string className)
        {
            AppDomain appDomain = null;

            Tuple<string, string> key = new Tuple<string, string>(assemblyFile, className);
            PluginInstance pluginInstance = null;
            // An existing entry short-circuits: a live instance returns true, and a null left by
            // an earlier failure returns false without retrying.
            if (m_pluginInstances.TryGetValue(key, out pluginInstance))
                return pluginInstance != null ? true : false;

            // One domain per assembly path, reused for every class of that file.
            if (m_pluginDomains.TryGetValue(assemblyFile, out appDomain) == false)
            {
                string assemblyDirectory = Path.GetDirectoryName(assemblyFile);

                AppDomainSetup domainSetup = new AppDomainSetup();
                // ApplicationBase makes the plugin folder the probing root for the plugin's own
                // dependencies, and MultiDomain lets domain-neutral code be shared between
                // domains.
                domainSetup.ApplicationBase = assemblyDirectory;
                domainSetup.SetConfigurationBytes(m_pluginDomainConfigurationBytes);
                domainSetup.LoaderOptimization = LoaderOptimization.MultiDomain;

                // The domain's friendly name is the assembly path, which
                // OnUnhandledExceptionInPluginDomain later reports as the plugin name.
                appDomain = AppDomain.CreateDomain(assemblyFile, null, domainSetup);
                // Loads this SDK assembly into the new domain before the domain's events are wired
                // to handlers defined in that assembly.
                appDomain.CreateInstanceFrom(m_thisAssembly.Location, typeof(EmptyClassToForceAssemblyLoadToDomain).FullName);

                // Need attaching to events because we will load and compile new classes and these
                // might come with new assemblies.
                appDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
                appDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(OnReflectionOnlyAssemblyResolve);
                appDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledExceptionInPluginDomain);

                // Register the plugin domain.
                m_pluginDomains[assemblyFile] = appDomain;
            }

            // Load and instantiate the assembly in the plugin app-domain.
            object[] constructorParameters = { assemblyFile, className };
            try
            {
                // PluginInstance is a MarshalByRefObject, so its (string, string) constructor runs
                // inside the plugin domain and only a proxy comes back here.
                pluginInstance = (PluginInstance)appDomain.CreateInstanceFromAndUnwrap(m_thisAssembly.Location,
                    typeof(PluginInstance).FullName,
                    true, /* ignoreCase */
                    BindingFlags.Default,
                    null, /* pass null for default binder */
                    constructorParameters,
                    null, /* culture */
                    null); /* activation attributes */

                m_pluginInstances[key] = pluginInstance;
            }
            catch (Exception e)
            {
                // The null marks the pair as failed so later calls stop at the cache check; the
                // domain stays registered for other classes of the same file.
                m_pluginInstances[key] = null;

                // Produce more detailed error message.
                string reason;
                // A file from an untrusted zone gets a fixed explanation instead of the raw
                // exception text; either way the exception is attached as InnerException.
                if (DoesFileBelongToUntrustedZone(assemblyFile))
                    reason = "The plugin file is blocked by Windows because it was downloaded from another computer. You can unblock it via properties dialog window.\n";
                else
                    reason = e.ToString();

                throw new Exception(string.Format("Failed to load plugin.\nAssembly: {0}\nClass: {1}\nReason:\n{2}",
                    assemblyFile, className, reason), e);
            }

            return true;
        }

        public static void OnUnhandledExceptionInAppDomain(object sender, UnhandledExceptionEventArgs e)
        {
            AppDomain defaultAppDomain = AppDomain.CurrentDomain;
            string exceptionText = e.ExceptionObject.ToString();
            // Long texts are cut to 1200 characters plus an ellipsis, so a 5000-character stack
            // trace is reported as its first 1200 characters followed by three dots.
            if (exceptionText.Length > 1200)
                exceptionText = string.Format("{0}...", exceptionText.Substring(0, 1200));

            string fatalMessage = string.Format("Unhandled exception occured in a plugin in default domain.\nThe application will terminate now.\n---\nDomain: {0}\nException:\n{1}",
                defaultAppDomain.FriendlyName,
                exceptionText);

            // Unlike the plugin-domain handler, this one only reports the error and does not call
            // Module1.exit.
            Module1.ReportError(fatalMessage);
        }

        public static void OnUnhandledExceptionInPluginDomain(object sender, UnhandledExceptionEventArgs e)
        {
            // This handler runs in the plugin domain it was attached to, so CurrentDomain is that
            // domain and its FriendlyName is the plugin's assembly path.
            AppDomain pluginAppDomain = AppDomain.CurrentDomain;

            string exceptionText = e.ExceptionObject.ToString();
            if (exceptionText.Length > 1200)
                exceptionText = string.Format("{0}...", exceptionText.Substring(0, 1200));

            string fatalMessage = string.Format("Unhandled exception occured in plugin.\nThe application will terminate now.\n---\nPlugin: {0}\nException:\n{1}",
                pluginAppDomain.FriendlyName,
                exceptionText);

            Module1.ReportError(fatalMessage);
            Module1.exit(-1);
        }

        private List<string> GetAssembliesFromSpaceIniForName(string assemblyShortName)
        {
            List<string> assemblies = null;
            // A miss returns a fresh empty list that is not stored, so adding to it changes
            // nothing in the table.
            if(m_assembliesReferencedInSpaceIni.TryGetValue(assemblyShortName, out assemblies))
                return assemblies;

            return new List<string>();
        }

        private string GetAssemblyFileFromPluginInstance(PluginInstance pluginInstance)
        {
            // Linear reverse lookup by reference; returns the assembly path of the first matching
            // key, or null when the instance is not registered.
            foreach(KeyValuePair<Tuple<string, string>, PluginInstance> keyAndValue in m_pluginInstances)
            {
                if(keyAndValue.Value == pluginInstance)
                    return keyAndValue.Key.Item1;
            }

            return null;
        }

        private PluginInstance GetFirstPluginInstanceFromPluginDomain(AppDomain pluginDomain)
        {
            foreach (KeyValuePair<Tuple<string, string>, PluginInstance> keyAndValue in m_pluginInstances)
            {
                // Maps each entry's assembly path to its domain and returns the first match in
                // dictionary order, which may be a null entry left by a failed load.
                AppDomain domainOfInstance;
                if (m_pluginDomains.TryGetValue(keyAndValue.Key.Item1, out domainOfInstance) && pluginDomain == domainOfInstance)
                    return keyAndValue.Value;
            }

            return null;
        }

        private bool LoadAndCreateInstanceInDefaultDomain(string assemblyFile, Assembly assembly, string className)
        {
            PluginInstance pluginInstance = null;
            Tuple<string, string> key = new Tuple<string, string>(assemblyFile, className);

            // Same cache rule as the separate-domain path, but a constructor failure below
            // propagates before anything is stored, so a later call tries again.
            if (m_pluginInstances.TryGetValue(key, out pluginInstance))
                return pluginInstance != null ? true : false;

            pluginInstance = new PluginInstance(assembly, className);
            m_pluginInstances[key] = pluginInstance;

            return true;
        }

        private bool LoadAndCreateInstanceInDefaultDomain(string assemblyFile, string className)
        {
            // Assembly.LoadFrom loads the file into the current domain, and this happens before
            // the cache check in the overload it calls.
            return LoadAndCreateInstanceInDefaultDomain(assemblyFile, Assembly.LoadFrom(assemblyFile), className);
        }

        private bool TryGetPluginInstance(string assemblyFile, string className, ref PluginInstance pluginInstance)
        {
            Tuple<string, string> key = new Tuple<string, string>(
                    assemblyFile,
                    className
                    );

            // Keys compare both strings ordinally and case-sensitively, so the same file under a
            // differently spelled path counts as a different plugin.
            return m_pluginInstances.TryGetValue(key, out pluginInstance) && pluginInstance != null;
        }

        public class EmptyClassToForceAssemblyLoadToDomain
        {
        }

        private static bool TryLoadAssembly(AssemblyName assemblyName, string assemblyFile, ref Assembly assembly, Func<string, Assembly> assemblyLoadFunc)
        {
            if (File.Exists(assemblyFile) == false)
                return false;

            // Get the assembly name.
            AssemblyName assemblyNameOfDll = AssemblyName.GetAssemblyName(assemblyFile);
            // GetAssemblyName above throws for a file that is not a managed assembly, and nothing
            // here catches that; otherwise the simple names must match.
            if (assemblyName.Name != assemblyNameOfDll.Name)
                return false;

            // The file has to have the same or newer version.
            if (assemblyName.Version.CompareTo(assemblyNameOfDll.Version) > 0)
                return false;

            assembly = assemblyLoadFunc(assemblyFile);  // Load.

            // Store folder of the resolved assembly.
            string assemblyFolder = Path.GetDirectoryName(assemblyFile);
            // Records each folder once; the list is static, so each application domain keeps its
            // own copy.
            if (m_foldersOfResolvedAssemblies.Contains(assemblyFolder) == false)
                m_foldersOfResolvedAssemblies.Add(assemblyFolder);

            return true;
        }

        private Assembly m_thisAssembly;

        /// <summary>
        /// Keyed by assembly path; holds only plugins loaded into separate domains.
        /// </summary>
        private Dictionary<string, AppDomain> m_pluginDomains;
        private Dictionary<Tuple<string, string>, PluginInstance> m_pluginInstances; // Keys are assembly and class name.

        private byte[] m_pluginDomainConfigurationBytes;

        private Dictionary<string, List<string>> m_assembliesReferencedInSpaceIni; // Key is the short name and value is a list of absolute dll filenames.
        private List<string>    m_pluginsInDefaultDomain; // Plugins configured to load into default domain.

        private static List<string> m_foldersOfResolvedAssemblies = new List<string>();
        
    }
}
