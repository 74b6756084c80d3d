/*
 * Loads plugin classes from managed assemblies or from C#/VB source files, keeps one
 * PluginInstance per assembly file and class name, and routes calls to them by name. A managed
 * assembly goes either into the current domain or into a dedicated AppDomain per file, as
 * IsPluginConfiguredForAppDomain decides; a source file is compiled and run in the current domain.
 * The constructor builds the binding configuration given to each new domain and hooks assembly
 * resolution and unhandled-exception handlers on the current domain, and matching handlers are
 * attached to each plugin domain. A failed separate-domain load is remembered as a null entry, so
 * later lookups treat that pair as not loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace ALVIMEX.SDK
{
    public partial class PluginManager : MarshalByRefObjectWithNoTimeout
    {
        /// <summary>
        /// Has no members; creating it inside a plugin domain only makes that domain load this
        /// assembly.
        /// </summary>
        public class EmptyClassToForceAssemblyLoadToDomain
        {
        }

        /// <summary>
        /// Static, so it is shared by every manager and by the static resolve handlers;
        /// TryLoadAssembly adds each directory once.
        /// </summary>
        static List<string> m_foldersOfResolvedAssemblies = new List<string>();
        Assembly m_thisAssembly;
        /// <summary>
        /// One domain per plugin assembly path, shared by all classes loaded from that file.
        /// </summary>
        readonly Dictionary<string, AppDomain> m_pluginDomains;
        /// <summary>
        /// Keyed by (assembly path, class name); a null value marks a pair whose separate-domain
        /// load failed.
        /// </summary>
        readonly Dictionary<Tuple<string, string>, PluginInstance> m_pluginInstances;
        /// <summary>
        /// UTF-8 XML configuration, built once in the constructor and given to each plugin domain
        /// so it binds this assembly by name and version to this assembly's code base.
        /// </summary>
        byte[] m_pluginDomainConfigurationBytes;
        readonly Dictionary<string, List<string>> m_assembliesReferencedInSpaceIni;
        readonly List<string> m_pluginsInDefaultDomain;

        internal PluginManager()
        {
            m_pluginDomains = new Dictionary<string, AppDomain>();
            m_pluginInstances = new Dictionary<Tuple<string, string>, PluginInstance>();
            m_assembliesReferencedInSpaceIni = new Dictionary<string, List<string>>();
            m_pluginsInDefaultDomain = new List<string>();
            bool initialized = false;
            try
            {
                //
                // https://msdn.microsoft.com/en-us/library/z1c9asry%28v=vs.110%29.aspx
                //
                // How To: Create a Versioning Application Configuration File
                //
                // This configuration byte buffer is set to .NET System.AppDomain instances.
                //
                // A plugin may need .NET 3.5. That version of .NET must be loaded
                // to AppDomain instance created to run the plugin.
                // To do that this XML configuration is used.
                //
                var thisAssembly = Assembly.GetExecutingAssembly();
                m_thisAssembly = thisAssembly;
                var thisAssemblyName = thisAssembly.GetName();
                // Only the name, the version string and the code base URL vary; they are filled
                // into the single dependentAssembly entry.
                string configurationFileContent =
                    string.Format
                        (
                        "<configuration><runtime><assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\"><dependentAssembly><assemblyIdentity name=\"{0}\"/><codeBase version=\"{1}\" href=\"{2}\"/></dependentAssembly></assemblyBinding></runtime></configuration>",
                        // Assembly name
                        thisAssemblyName.Name,
                        // Version of this assembly to separate Plag.AMS.NET 
                        // built for Framework version 2 and 4 
                        thisAssemblyName.Version.ToString(),
                        // Path to this assembly
                        thisAssemblyName.CodeBase
                        );
                m_pluginDomainConfigurationBytes =
                    Encoding.UTF8.GetBytes(configurationFileContent);
                // Also hooked on the current domain, so assemblies requested by plugins loaded
                // here resolve through the same logic as in plugin domains.
                AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += OnReflectionOnlyAssemblyResolve;
                // Apply exception handler not only to new AppDomain but also to current AppDomain
                // because currently PlugAMS Assembly Resolver fallbacks to current AppDomain.
                // Thus it seems good to re-use exception handler in current AppDomain when
                // loading assembly to new AppDomain fails and AppDomain is not necessary.
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledExceptionInAppDomain;
                DiscoverAssembliesReferencedInSpaceIni();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    // Runs only if a step above threw; the exception still propagates after
                    // cleanup.
                    Dispose(true);
                }
            }
        }
        public List<string> GetLoadedPluginAssemblyFiles()
        {
            // Used as a set: two classes from the same assembly yield one path, and null entries
            // from failed loads are skipped.
            Dictionary<string, object> result = new Dictionary<string, object>();
            foreach (var pluginInstance in m_pluginInstances.Values)
            {
                if (pluginInstance == null)
                {
                    continue;
                }
                result[
                    // The last value is what we really want.
                    pluginInstance.GetAssemblyFilename()
                    ]
                    // We don't care a value. Just set null.
                    = null; 
            }
            // Create a new list with capacity to contains all plugin assemblies.
            return new List<string>(result.Keys);
        }
        public List<string> GetMethodNames(string assemblyFilename, string className)
        {
            PluginInstance pluginInstance = null;
            // An unknown or failed pair gives an empty list rather than an exception.
            if (false == TryGetPluginInstance(assemblyFilename, className, ref pluginInstance))
            {
                return new List<string>();
            }
            return pluginInstance.GetMethodNames();
        }
        public object InvokeMethod(string assemblyFilename, string className, string methodName, object[] @params)
        {
            PluginInstance pluginInstance = null;
            if (false == TryGetPluginInstance(assemblyFilename, className, ref pluginInstance))
            {
                // Unlike GetMethodNames and IsMethodPresent, a missing pair is an error here.
                throw new MissingMethodException("Wrong filename or plugin is not loaded.");
            }
            object result;
            try
            {
                // Call the plugin method and return the result.
                // Store result to a variable to catch and augment any Exception.
                result =
                    pluginInstance
                    .InvokeMethod(methodName, @params);
            }
            catch (Exception ex)
            {
                // Wraps any failure, including exceptions the plugin method throws through
                // reflection, with the assembly, class and method names; the original stays as the
                // inner exception.
                throw new Exception(
                    string.Format(
                        "Failed to execute plugin method.\nAssembly: {0}\nClass: {1}\nMethod: {2}\nReason:\n{3}",
                        assemblyFilename,
                        className,
                        methodName,
                        ex.ToString()),
                    ex);
            }
            // May be null both when the method returned null and when no method or
            // HandlePluginEvent matched.
            return result;
        }
        /// <summary>
        /// Matches only the file name without directory or extension, so C:\plugins\Foo.dll matches
        /// "Foo". The first matching entry met while enumerating the dictionary is used, and plugin
        /// exceptions are not wrapped here.
        /// </summary>
        public object InvokeMethodOfShortNamedPlugin(string pluginShortName, string className, string methodName, object[] @params)
        {
            foreach(var pair in m_pluginInstances)
            {
                var pluginShortNameInKey = Path.GetFileNameWithoutExtension(pair.Key.Item1);
                var classNameInKey = pair.Key.Item2;
                var pluginInstance = pair.Value;
                if (pluginShortNameInKey == pluginShortName && classNameInKey == className && pluginInstance != null)
                {
                    return
                        pluginInstance
                        .InvokeMethod(methodName, @params);

                }
            }
            throw new Exception("Wrong name or plugin is not loaded.");
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDllAnAssembly(string dllFilename)
        {
            try
            {
                // GetAssemblyName throws for missing files and for files that are not managed
                // assemblies; every exception becomes false.
                return AssemblyName.GetAssemblyName(dllFilename) != null;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsFileAnAssemblyOrCanBeCompiled(string filename)
        {
            return IsDllAnAssembly(filename) ||
                PluginCompiler.CanBeCompiledToAssembly(filename);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsMethodPresent(string assemblyFile, string className, string methodName)
        {
            PluginInstance pluginInstance = null;
            if (false == TryGetPluginInstance(assemblyFile, className, ref pluginInstance))
            {
                return false;
            }
            return pluginInstance.IsMethodPresent(methodName);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadAndCreateInstance(string pluginFile, string className)
        {
            // A managed assembly goes to the current domain when IsPluginConfiguredForAppDomain
            // returns true and to its own domain otherwise. A compilable source file is compiled
            // and instantiated in the current domain, keyed by its source path.
            if (IsDllAnAssembly(pluginFile))
            {
                if (IsPluginConfiguredForAppDomain(pluginFile))
                {
                    return LoadAndCreateInstanceInDefaultDomain(pluginFile, className);
                }
                else
                {
                    return LoadAndCreateInstanceInSeparateDomain(pluginFile, className);
                }
            }
            else if (PluginCompiler.CanBeCompiledToAssembly(pluginFile))
            {
                var compiledAssembly = PluginCompiler.CompilePluginFromFile(pluginFile, PluginCompiler.Language.Auto);
                return LoadAndCreateInstanceInDefaultDomain(pluginFile, compiledAssembly, className);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Resolves through OnAssemblyResolveImpl with Assembly.LoadFrom as the loader and no
        /// second loader.
        /// </summary>
        public static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return OnAssemblyResolveImpl(sender, args, Assembly.LoadFrom, null);
        }
        /// <summary>
        /// Same resolution in the reflection-only context, passing ReflectionOnlyLoadFrom and
        /// ReflectionOnlyLoad as the two loaders.
        /// </summary>
        public static Assembly OnReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {

            return OnAssemblyResolveImpl(sender, args, Assembly.ReflectionOnlyLoadFrom, Assembly.ReflectionOnlyLoad);
        }
        public static void OnUnhandledExceptionInAppDomain(object sender, UnhandledExceptionEventArgs e)
        {
            // Exception in AppDomain in default domain goes here.
            // Plugin exceptions are discovered in plugin domain event handler.
            var exceptionString = e.ExceptionObject.ToString();
            // Long reports are cut to their first 1200 characters plus an ellipsis, so a
            // 5000-character trace becomes 1203 characters.
            if (exceptionString.Length > 1200)
            {
                exceptionString = string.Format("{0}...", exceptionString.Substring(0, 1200));
            }
            // This handler only reports; unlike the plugin-domain handler, it does not call exit.
            CAppliMgrMFCDlg.ReportError(
                string.Format(
                    "Unhandled exception occured in a plugin in default domain.\nThe application will terminate now.\n" +
                    "---\nDomain: {0}\nException:\n{1}",
                    AppDomain.CurrentDomain.FriendlyName,
                    exceptionString
                    )
                );
        }
        /// <summary>
        /// Attached to each plugin domain, so it runs there and FriendlyName is the plugin's
        /// assembly path, the name given at CreateDomain.
        /// </summary>
        public static void OnUnhandledExceptionInPluginDomain(object sender, UnhandledExceptionEventArgs e)
        {
            // Discover exception in plugin's AppDomain.
            // The application is stopped to prevent
            // undefined behaviour of AMS.
            var exceptionString = e.ExceptionObject.ToString();
            if (exceptionString.Length > 1200)
            {
                exceptionString = string.Format("{0}...", exceptionString.Substring(0, 1200));
            }
            CAppliMgrMFCDlg.ReportError(
                string.Format(
                    "Unhandled exception occured in plugin.\nThe application will terminate now.\n" +
                    "---\nPlugin: {0}\nException:\n{1}",
                    AppDomain.CurrentDomain.FriendlyName,
                    exceptionString
                    )
                );
            // Reporting comes first, so the message is issued before CAppliMgrMFCDlg.exit(-1) is
            // called.
            CAppliMgrMFCDlg.exit(-1);
        }
        List<string> GetAssembliesFromSpaceIniForName(string assemblyShortName)
        {
            List<string> resultFiles = null;
            if (m_assembliesReferencedInSpaceIni.TryGetValue(assemblyShortName, out resultFiles))
            {
                // Returns the stored list itself, not a copy, so changes by the caller alter the
                // cached entry; a missing key yields a fresh empty list.
                return resultFiles;
            }
            return new List<string>();
        }
        string GetAssemblyFileFromPluginInstance(PluginInstance pluginInstance)
        {
            foreach (var pair in m_pluginInstances)
            {
                // Compares references in a linear scan and returns null when the instance is not
                // in the map.
                if (pair.Value == pluginInstance)
                {
                    return pair.Key.Item1;
                }
            }
            return null;
        }
        PluginInstance GetFirstPluginInstanceFromPluginDomain(AppDomain pluginDomain)
        {
            foreach (var pair in m_pluginInstances)
            {
                AppDomain domainOfInstance;
                // Skips entries loaded into the current domain, which have no domain entry, and
                // entries of other domains. A failed load's null value can still be returned.
                if (false == m_pluginDomains.TryGetValue(pair.Key.Item1, out domainOfInstance) || pluginDomain != domainOfInstance)
                {
                    continue;
                }
                return pair.Value;
            }
            return null;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool LoadAndCreateInstanceInSeparateDomain(string assemblyFile, string className)
        {
            AppDomain pluginDomain = null;

            var key = new Tuple<string, string>(assemblyFile, className);
            PluginInstance pluginInstance = null;
            // A cached pair returns without retrying: true for a live instance, false for an
            // earlier failure stored as null.
            if (m_pluginInstances.TryGetValue(key, out pluginInstance))
            {
                return pluginInstance != null;
            }
            string optionalHint;
            if (false == m_pluginDomains.TryGetValue(assemblyFile, out pluginDomain))
            {
                // Create AppDomain for plugin configured with same search directory with original CLI executable.
                var pluginDomainSetup = new AppDomainSetup();
                var pluginFileDirectory = Path.GetDirectoryName(assemblyFile);
                // The plugin's own folder becomes the probing base, so dependencies beside it
                // resolve.
                pluginDomainSetup.ApplicationBase = pluginFileDirectory;
                pluginDomainSetup.SetConfigurationBytes(m_pluginDomainConfigurationBytes);
                // Use multi domain loader optimizer for faster loading.
                pluginDomainSetup.LoaderOptimization = LoaderOptimization.MultiDomain;
                // The assembly path serves as the domain's friendly name, which the plugin-domain
                // exception report shows.
                pluginDomain = AppDomain.CreateDomain(assemblyFile, null, pluginDomainSetup);

                // Load this assembly to the plugin's domain to support PluginCallback
                pluginDomain
                    .CreateInstanceFrom(m_thisAssembly.Location, typeof(EmptyClassToForceAssemblyLoadToDomain).FullName);

                pluginDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
                // Enable assembly loader in reflection-only context.
                pluginDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(OnReflectionOnlyAssemblyResolve);
                // Add an exception handling EventHandler to the AppDomain that was just created
                // to dump plug-in exceptions to AMS message log.
                pluginDomain.UnhandledException += OnUnhandledExceptionInPluginDomain;
                // Stored only after all setup steps above succeed.
                m_pluginDomains[assemblyFile] = pluginDomain;
            }
            object[] @params = new object[] { 
                // Assembly file
                assemblyFile,  
                // Class name
                className, 
            };
            try
            {
                // Create PluginInstance object in the plugin's domain.
                pluginInstance =
                    (PluginInstance)
                    pluginDomain
                    .CreateInstanceFromAndUnwrap(
                        m_thisAssembly.Location,
                        typeof(PluginInstance).FullName,
                        true,
                        BindingFlags.Default,
                        null,
                        @params,
                        // CultureInfo
                        null,
                        // ActivationAttributes
                        null);
                // Save succssfully initialized plugin to the map.
                m_pluginInstances[key] = pluginInstance;
            }
            catch (Exception ex)
            {
                // The null entry makes later calls for this pair return false instead of retrying
                // the load.
                m_pluginInstances[key] = null;
                // When DoesFileBelongToUntrustedZone returns true, the reason shown is the unblock
                // hint instead of the exception text, which stays available as the inner
                // exception.
                if (DoesFileBelongToUntrustedZone(assemblyFile))
                {
                    optionalHint =
                        "The plugin file is blocked by Windows because it was downloaded from another computer. " +
                        "You can unblock it via properties dialog window.\n";
                }
                else
                {
                    optionalHint = ex.ToString();
                }
                throw new Exception(
                    string.Format(
                        "Failed to load plugin.\nAssembly: {0}\nClass: {1}\nReason:\n{2}",
                        assemblyFile,
                        className,
                        optionalHint
                        ),
                    ex
                );
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool LoadAndCreateInstanceInDefaultDomain(string assemblyFile, Assembly assembly, string className)
        {
            var key = new Tuple<string, string>(assemblyFile, className);
            PluginInstance pluginInstance = null;
            // Same cache rule as the separate-domain path, but a constructor exception here
            // propagates before anything is stored, so a later call tries again.
            if (m_pluginInstances.TryGetValue(key, out pluginInstance))
            {
                return pluginInstance != null;
            }
            pluginInstance = new PluginInstance(assembly, className);
            m_pluginInstances[key] = pluginInstance;
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool LoadAndCreateInstanceInDefaultDomain(string assemblyFile, string className)
        {
            return LoadAndCreateInstanceInDefaultDomain(
                assemblyFile,
                Assembly.LoadFrom(assemblyFile),
                className);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        bool TryGetPluginInstance(string assemblyFile, string className, ref PluginInstance pluginInstance)
        {
            var key = new Tuple<string, string>(assemblyFile, className);
            // Null entries count as absent, so callers need no separate null check.
            return m_pluginInstances.TryGetValue(key, out pluginInstance) && pluginInstance != null;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        static bool TryLoadAssembly(
            AssemblyName assemblyName,
            string assemblyFile,
            ref Assembly assembly,
            Func<string, Assembly> assemblyLoadFunc)
        {
            // Rejects, without loading, any candidate that is missing, has another simple name, or
            // is older than requested.
            if (false == File.Exists(assemblyFile))
            {
                return false;
            }
            var assemblyNameFromFile = AssemblyName.GetAssemblyName(assemblyFile);
            if (assemblyName.Name != assemblyNameFromFile.Name)
            {
                return false;
            }
            // AssemblyName is versioned.
            //
            // AssemblyName.Version.CompareTo method:
            //
            // http://msdn.microsoft.com/en-us/library/t7wta2he.aspx
            //
            // Only an assembly file whose version is no less than
            // the requested version is accepted.

            if (assemblyName.Version.CompareTo(assemblyNameFromFile.Version) > 0)
            {
                return false;
            }

            // Found newer assembly. Load it.
            assembly = assemblyLoadFunc(assemblyFile);

            // Remember the directory of the resolved assembly.
            var assemblyFileDir = Path.GetDirectoryName(assemblyFile);
            if (false == m_foldersOfResolvedAssemblies.Contains(assemblyFileDir))
            {
                m_foldersOfResolvedAssemblies.Add(assemblyFileDir);
            }
            return true;
        }
    }
}
