// Tests of the SDK (part 005) as the host's native-side stand-in joins it: plugin loading and
// calling (J1), plugin compiling (J2), AssemblyHelper (J3), Appli sessions and PluginCall (J4).
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.IO;
using ALVIMEX.SDK;
using Microsoft.CSharp;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Writes the test plugins into the host folder (the SDK's folder) and a SPACE.INI that names
    /// them, before the one PluginManager of this domain reads it.
    /// </summary>
    public class PluginFolder
    {
        /// <summary>
        /// The folder of the SDK assembly. Every test plugin, source file and SPACE.INI is written
        /// here.
        /// </summary>
        public static readonly string HostDir = Path.GetDirectoryName(typeof(PluginManager).Assembly.Location);

        /// <summary>
        /// NAME is replaced by each plugin's namespace. Add increments calls, but calls * 0 leaves
        /// its result at a + b. Where returns the friendly name of the domain running the instance,
        /// which the own-domain test expects to be the plugin's file path.
        /// </summary>
        public const string PluginSource = @"
namespace NAME
{
    public class Plugin
    {
        public int calls;
        public string Where() { return System.AppDomain.CurrentDomain.FriendlyName; }
        public int Add(int a, int b) { calls++; return a + b + calls * 0; }
        public int Calls() { return calls; }
    }
}";

        /// <summary>
        /// As the collection fixture it runs once, before the first test of the "Plugins"
        /// collection.
        /// </summary>
        public PluginFolder()
        {
            Compile("SdkOwnDomain");
            Compile("SdkDefaultDomain");
            // SdkScript is written only as source, so loading it forces the manager to compile it.
            File.WriteAllText(Path.Combine(HostDir, "SdkScript.cs"), PluginSource.Replace("NAME", "SdkScript"));
            // Only the two compiled plugins are listed under [Plugins]. Of these, only
            // SdkDefaultDomain also appears under [PluginsInDefaultDomain], so SdkOwnDomain gets a
            // domain of its own.
            File.WriteAllText(PluginManager.SpaceIniFile,
                "[Plugins]\r\nSdkOwnDomain.dll=1\r\nSdkDefaultDomain.dll=1\r\n[PluginsInDefaultDomain]\r\nSdkDefaultDomain.dll=1\r\nALVIMEX.Plugin.DeveloperTools.dll=1\r\n");
        }

        /// <summary>
        /// Compiles the template into HostDir/name.dll and returns that path. Any entry in Errors,
        /// including a warning, fails the caller.
        /// </summary>
        public static string Compile(string name)
        {
            string file = Path.Combine(HostDir, name + ".dll");
            CompilerParameters parameters = new CompilerParameters { OutputAssembly = file };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, PluginSource.Replace("NAME", name));
            Assert.Empty(results.Errors);
            return file;
        }

        public static string PathOf(string name)
        {
            return Path.Combine(HostDir, name);
        }
    }

    /// <summary>
    /// Tests marked with this collection share one PluginFolder and do not run in parallel with
    /// each other.
    /// </summary>
    [CollectionDefinition("Plugins")]
    public class PluginCollection : ICollectionFixture<PluginFolder>
    {
    }

    [Collection("Plugins")]
    public class PluginManagerTests
    {
        /// <summary>
        /// Each test calls LoadAndCreateInstance itself, so none depends on another test having
        /// loaded a file first.
        /// </summary>
        private readonly PluginManager manager = Module1.GetObjectContainingTunnel();

        [Fact]
        public void LoadsIntoItsOwnDomainAndCallsByNameAndShortName()
        {
            string file = PluginFolder.PathOf("SdkOwnDomain.dll");
            Assert.True(manager.LoadAndCreateInstance(file, "SdkOwnDomain.Plugin"));
            Assert.Contains("Add", manager.GetMethodNames(file, "SdkOwnDomain.Plugin"));
            Assert.True(manager.IsMethodPresent(file, "SdkOwnDomain.Plugin", "Where"));
            // A plugin in its own domain reports that domain's friendly name, which is its full
            // file path.
            Assert.Equal(file, manager.InvokeMethod(file, "SdkOwnDomain.Plugin", "Where", new object[0]));
            Assert.Equal(5, manager.InvokeMethod(file, "SdkOwnDomain.Plugin", "Add", new object[] { 2, 3 }));
            // The short name is the file name without its extension, and 3 + 4 gives 7.
            Assert.Equal(7, manager.InvokeMethodOfShortNamedPlugin("SdkOwnDomain", "SdkOwnDomain.Plugin", "Add", new object[] { 3, 4 }));
            Assert.Contains(file, manager.GetLoadedPluginAssemblyFiles());
        }

        [Fact]
        public void LoadsIntoTheDefaultDomainWhenSpaceIniSaysSo()
        {
            string file = PluginFolder.PathOf("SdkDefaultDomain.dll");
            Assert.True(manager.LoadAndCreateInstance(file, "SdkDefaultDomain.Plugin"));
            // A plugin listed for the default domain reports this test's own domain name.
            Assert.Equal(AppDomain.CurrentDomain.FriendlyName, manager.InvokeMethod(file, "SdkDefaultDomain.Plugin", "Where", new object[0]));
        }

        [Fact]
        public void CompilesASourcePluginOnLoad()
        {
            string file = PluginFolder.PathOf("SdkScript.cs");
            // The .cs path is compiled during loading, and the named class is then found in the
            // result: 4 + 5 = 9.
            Assert.True(manager.LoadAndCreateInstance(file, "SdkScript.Plugin"));
            Assert.Equal(9, manager.InvokeMethod(file, "SdkScript.Plugin", "Add", new object[] { 4, 5 }));
        }

        [Fact]
        public void CallsAPluginMethodThatHasOverloads()
        {
            string file = PluginFolder.PathOf("SdkOverloads.cs");
            // Both overloads take two arguments, so the call is resolved by argument types: ints
            // give 5, strings give "ab".
            File.WriteAllText(file, "namespace SdkOverloads { public class Plugin { public int Add(int a, int b) { return a + b; } public string Add(string a, string b) { return a + b; } } }");
            Assert.True(manager.LoadAndCreateInstance(file, "SdkOverloads.Plugin"));
            Assert.True(manager.IsMethodPresent(file, "SdkOverloads.Plugin", "Add"));
            Assert.Equal(5, manager.InvokeMethod(file, "SdkOverloads.Plugin", "Add", new object[] { 2, 3 }));
            Assert.Equal("ab", manager.InvokeMethod(file, "SdkOverloads.Plugin", "Add", new object[] { "a", "b" }));
        }

        [Fact]
        public void UnknownFileOrClassGivesTheCodesOwnErrors()
        {
            string file = PluginFolder.PathOf("SdkOwnDomain.dll");
            // A missing file returns false, while a missing class in an existing file throws with
            // the "Failed to load plugin." prefix.
            Assert.False(manager.LoadAndCreateInstance(PluginFolder.PathOf("NoSuchPlugin.dll"), "X.Plugin"));
            Exception load = Assert.Throws<Exception>(() => manager.LoadAndCreateInstance(file, "SdkOwnDomain.NoSuchClass"));
            Assert.StartsWith("Failed to load plugin.", load.Message);
            // The failed load is cached: the pair is reported as not loaded, not as a crash.
            Assert.False(manager.LoadAndCreateInstance(file, "SdkOwnDomain.NoSuchClass"));
            Assert.False(manager.IsMethodPresent(file, "SdkOwnDomain.NoSuchClass", "Add"));
            // A direct call throws MissingMethodException, while a short-name call throws a plain
            // Exception, each with its own message.
            MissingMethodException call = Assert.Throws<MissingMethodException>(() => manager.InvokeMethod(file, "SdkOwnDomain.NoSuchClass", "Add", new object[] { 1, 2 }));
            Assert.Equal("Wrong filename or plugin is not loaded.", call.Message);
            Exception shortName = Assert.Throws<Exception>(() => manager.InvokeMethodOfShortNamedPlugin("SdkOwnDomain", "SdkOwnDomain.NoSuchClass", "Add", new object[] { 1, 2 }));
            Assert.Equal("Wrong name or plugin is not loaded.", shortName.Message);
            // An unknown short name throws as well.
            Assert.Throws<Exception>(() => manager.InvokeMethodOfShortNamedPlugin("NoSuchPlugin", "NoSuchPlugin.Plugin", "Add", new object[0]));
        }

        [Fact]
        public void AppliPluginCallReachesALoadedPlugin()
        {
            string file = PluginFolder.PathOf("SdkOwnDomain.dll");
            Assert.True(manager.LoadAndCreateInstance(file, "SdkOwnDomain.Plugin"));
            using (Appli appli = new Appli("SDK_default_kdsqlite"))
            {
                // PluginCall takes the file name with or without .dll and the class name without
                // its namespace. 1 + 2 gives 3 and 5 + 6 gives 11.
                Assert.Equal(3, appli.PluginCall("SdkOwnDomain.dll", "Plugin", "Add", new object[] { 1, 2 }));
                Assert.Equal(11, appli.PluginCall("SdkOwnDomain", "Plugin", "Add", new object[] { 5, 6 }));
            }
        }
    }

    public class PluginCompilerTests
    {
        [Fact]
        public void CompilesCSharpTextAndThrowsItsErrors()
        {
            // The compiled assembly is returned, and its types are looked up by name.
            Type type = PluginCompiler.CompilePlugin("public class Compiled { public int Two() { return 2; } }", PluginCompiler.Language.CSharp, "ok.cs").GetType("Compiled");
            Assert.Equal(2, type.GetMethod("Two").Invoke(Activator.CreateInstance(type), null));
            // A warning (an unused variable) does not stop the plugin.
            Assert.NotNull(PluginCompiler.CompilePlugin("public class Warned { public int Two() { int unused; return 2; } }", PluginCompiler.Language.CSharp, "warned.cs").GetType("Warned"));

            // A compile error throws. The message names the file, and Data["Errors"] holds the
            // compiler errors.
            Exception error = Assert.Throws<Exception>(() => PluginCompiler.CompilePlugin("public class Broken { int x = ; }", PluginCompiler.Language.CSharp, "broken.cs"));
            Assert.Contains("broken.cs", error.Message);
            Assert.NotEmpty((ICollection)error.Data["Errors"]);
            // Empty source with Language.Auto and no file name is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => PluginCompiler.CompilePlugin("", PluginCompiler.Language.Auto, null));
        }
    }

    [Collection("Plugins")]
    public class AssemblyHelperTests
    {
        [Fact]
        public void LoadsFindsAndInvokesFromPipeSeparatedArguments()
        {
            // Compiled fresh here, so this test does not share a loaded file with the manager
            // tests.
            string file = PluginFolder.Compile("SdkHelperPlugin");
            using (AssemblyHelper helper = new AssemblyHelper())
            {
                // Arguments come as one pipe-separated string: "file|class" to load,
                // "file|class|method" to look up or call.
                Assert.True(helper.LoadAndCreateInstance(file + "|SdkHelperPlugin.Plugin"));
                Assert.True(helper.IsMethodPresent(file + "|SdkHelperPlugin.Plugin|Calls"));
                Assert.False(helper.IsMethodPresent(file + "|SdkHelperPlugin.Plugin|Missing"));
                Assert.Equal(0, helper.InvokeMethod(file, "SdkHelperPlugin.Plugin", "Calls", new object[0]));
                // Calls returns 0, yet the one-string variant gives an empty string.
                Assert.Equal(string.Empty, helper.InvokeMethodWithOneParam(file + "|SdkHelperPlugin.Plugin|Calls"));

                // Another class of a file already loaded is called on an instance of that class.
                string source = PluginFolder.PathOf("SdkHelperTwoClasses.cs");
                // Adds a class Other ahead of Plugin in the template, giving two classes in one
                // source.
                File.WriteAllText(source, PluginFolder.PluginSource.Replace("NAME", "SdkHelperTwoClasses").Replace("public class Plugin", "public class Other { public string Name() { return \"Other\"; } }\n    public class Plugin"));
                Assert.True(helper.LoadAndCreateInstance(source + "|SdkHelperTwoClasses.Plugin"));
                // Only SdkHelperTwoClasses.Plugin was loaded, yet Other.Name is called on an
                // instance of Other.
                Assert.Equal("Other", helper.InvokeMethod(source, "SdkHelperTwoClasses.Other", "Name", new object[0]));
            }
        }
    }

    public class AppliTests
    {
        [Fact]
        public void AllocatesReusesAndFreesSessions()
        {
            // Declared outside the using block so the session can still be checked after the
            // host's Appli is disposed.
            long id;
            using (Appli host = new Appli("SDK_default_kdsqlite"))
            {
                id = host.SessionId;
                Assert.True(host.IsValid());
                // An Appli made without an argument takes the first open session instead of
                // opening its own.
                using (Appli plugin = new Appli())
                using (Appli other = new Appli())
                {
                    // Both reuse the first open session (the host's, unless another test holds an older one).
                    Assert.True(plugin.IsValid());
                    Assert.Equal(plugin.SessionId, other.SessionId);
                    Assert.Equal(plugin.SessionId, plugin.Scene.SessionId);
                    Assert.Equal(plugin.SessionId, plugin.Catalog.SessionId);
                    Assert.Equal(plugin.SessionId, plugin.Dico.SessionId);
                }
                // The plugins' Applis let the session go; the host still holds its own.
                Assert.NotNull(HostModel.Instance.GetSession(id));
                // Setting the same id again leaves the Scene tied to that session.
                host.SetSessionId(id);
                Assert.Equal(id, host.Scene.SessionId);
            }
            // Once the last holder, the host's Appli, is disposed, the session no longer exists.
            Assert.Null(HostModel.Instance.GetSession(id));
        }
    }
}
