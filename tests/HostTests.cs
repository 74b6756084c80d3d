// Tests of the host program's stand-in (bin/Host.exe): a copy of the host folder with a SPACE.INI of
// the test's own and a C# plugin source that PluginManager compiles on load; commands typed on stdin.
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ALVIMEX.SDK;
using Microsoft.CSharp;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Runs the host executable as a child Mono process in a new folder and asserts on what it
    /// prints in answer to commands typed on stdin. RunHost copies the executable, the SDK, a
    /// sample scene and any extra files from the test bin folder. It writes SPACE.INI, a working C#
    /// source plugin and a source that cannot compile, then returns the whole of stdout once the
    /// process exits. The other test classes call RunHost too. The source plugin inserts menu items
    /// and answers each event with text built from the call parameters, and the tests match that
    /// text.
    /// </summary>
    public class HostTests
    {
        /// <summary>
        /// Hello answers with the window handle and the active object from the call params. Drop
        /// deletes the Say Hello item and reads the load error of Broken.cs, found by its file
        /// name.
        /// </summary>
        private const string TestPlugin = @"
using ALVIMEX.SDK;
namespace TestPlugin
{
    public class Plugin
    {
        private Appli _appli = new Appli();
        private int _item = -1;
        private static AppliEnum.ControlKey Ck = AppliEnum.ControlKey.CK_NONE;
        private static AppliEnum.VirtualKeyCode Vk = AppliEnum.VirtualKeyCode.VirtualKey_NONE;
        public bool OnPluginLoad(int block)
        {
            _item = _appli.InsertMenuItemFromId(""Say Hello"", Ck, Vk, """", true, 2907, ""TestPlugin.cs"", ""Plugin"", ""Hello"");
            return _appli.InsertMenuItemFromId(""Drop Hello"", Ck, Vk, """", false, 2907, ""TestPlugin.cs"", ""Plugin"", ""Drop"") != -1;
        }
        public bool OnAppStartAfter(int block) { return _item != -1; }
        public string Hello(int block) { return ""window "" + _appli.GetCallParamsInfo(AppliEnum.CallParamId.HWND) + "" object "" + _appli.GetCallParamsInfo(AppliEnum.CallParamId.ACTIVEOBJECT); }
        public string Drop(int block) { return _appli.DeleteMenuItemFromId(_item) + "" "" + _appli.PluginGetTextOfExceptionOnLoad(_appli.GetPluginRankFromFileName(""Broken.cs"")); }
        public string OnSelectionChangeAfter(int block) { return ""active "" + _appli.GetCallParamsInfo(AppliEnum.CallParamId.ACTIVEOBJECT); }
        public bool OnObjectContextualMenuBefore(int block) { return _appli.ActiveObjectInsertContextualMenuItemFromId(""Test Item"", Ck, Vk, """", true, 2401, ""TestPlugin.cs"", ""Plugin"", ""Hello"") != -1; }
        public bool OnAppQuitBefore(int block) { return true; }
        public bool OnPluginUnload(int block) { return true; }
    }
}";

        /// <summary>
        /// inspect gets the folder after the host has exited and before the folder is deleted, the
        /// one point where files the host wrote, such as SPACE.INI, can still be read. files names
        /// extra files copied from bin beside the defaults.
        /// </summary>
        internal static string RunHost(string spaceIni, string commands, Action<string> inspect = null, params string[] files)
        {
            // The host's folder has a name that is not plain ASCII, as an install folder may.
            string folder = Path.Combine(Path.GetTempPath(), "HostTests_é_" + Guid.NewGuid().ToString("N"));
            string bin = Path.GetDirectoryName(typeof(Appli).Assembly.Location);
            Directory.CreateDirectory(folder);
            foreach (string file in new[] { "Host.exe", "ALVIMEX.SDK.dll", "Sample.scn", "Word.dll" }.Concat(files))
                File.Copy(Path.Combine(bin, file), Path.Combine(folder, file));
            File.WriteAllText(Path.Combine(folder, "SPACE.INI"), spaceIni);
            File.WriteAllText(Path.Combine(folder, "TestPlugin.cs"), TestPlugin);
            // The field has no value after "=", so this source fails to compile and the host keeps
            // that text as the plugin's load error.
            File.WriteAllText(Path.Combine(folder, "Broken.cs"), "namespace Broken { public class Plugin { int x = ; } }");

            // UseShellExecute must be false to redirect stdin and stdout; the sample scene is
            // passed as the host's argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "Host.exe Sample.scn") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            // MONO_IOMAP=all has Mono match file paths without regard to case or separator style.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Removed so that a value inherited from the test runner's environment does not reach
            // the host.
            start.EnvironmentVariables.Remove("ALVIMEX_HOST_MODEL");
            // A home of its own: Mono's file dialog keeps its last folder in ~/.mono/mwf_config, and a folder since deleted
            // sends it to the Desktop, which may not exist, so it refuses the typed name with a message.
            start.EnvironmentVariables["HOME"] = folder;
            using (Process host = Process.Start(start))
            {
                // Read while the host runs, so a host that never exits is killed and fails with what it printed.
                System.Threading.Tasks.Task<string> reading = host.StandardOutput.ReadToEndAsync();
                host.StandardInput.Write(commands);
                // Closing stdin after the commands lets the host read end of input after the last
                // one.
                host.StandardInput.Close();
                // 120000 ms is the two minutes named in the failure message.
                bool exited = host.WaitForExit(120000);
                if (!exited)
                    host.Kill();
                // After the exit, or a kill, the read gets 10 more seconds; if it has not finished
                // by then, a placeholder stands for the output.
                string output = reading.Wait(10000) ? reading.Result : "(output not read)";
                Assert.True(exited, "the host did not exit within 2 minutes and was killed; it printed:\n" + output);
                if (inspect != null)
                    inspect(folder);
                // The assertion above throws first when the host hung, so the folder is deleted
                // only after a normal exit.
                Directory.Delete(folder, true);
                return output;
            }
        }

        [Fact]
        public void HostLoadsThePluginsOfSpaceIniAndFiresTheirEvents()
        {
            string output = RunHost("[Plugins]\nTestPlugin.cs=1\n", "menus\nmenu Say Hello\nselect 3\ncontext Test Item\nquit\n");
            // Captures the main window handle the host prints, so Hello's answers can be compared
            // with it.
            string window = Regex.Match(output, @"main window (\d+)").Groups[1].Value;

            Assert.Contains("OnPluginLoad TestPlugin.cs -> True", output);
            Assert.Contains("OnAppStartAfter TestPlugin.cs -> True", output);
            Assert.Matches(@"menu Help \| (\d+) Say Hello -> TestPlugin.cs Plugin.Hello\s+menu Help \| 2907 ", output);
            // Before any selection the active object is 0; after "select 3" the contextual call
            // sees 3.
            Assert.Contains("Hello TestPlugin.cs -> window " + window + " object 0", output);
            Assert.Contains("OnSelectionChangeAfter TestPlugin.cs -> active 3", output);
            Assert.Matches(@"OnObjectContextualMenuBefore TestPlugin.cs -> True\s+object menu \| \d+ Test Item -> TestPlugin.cs Plugin.Hello\s+object menu \| 2401 Infos", output);
            Assert.Contains("Hello TestPlugin.cs -> window " + window + " object 3", output);
            // On quit the host calls OnAppQuitBefore, then OnPluginUnload, then unloads the plugin
            // and frees the session, in that order.
            Assert.Matches(@"OnAppQuitBefore TestPlugin.cs -> True\s+OnPluginUnload TestPlugin.cs -> True\s+plugin TestPlugin.cs: unloaded\s+quit: session \d+ freed", output);
        }

        [Fact]
        public void FailedLoadKeepsItsTextAndDeletedItemLeavesTheMenu()
        {
            string output = RunHost("[Plugins]\nTestPlugin.cs=1\nBroken.cs=1\n", "menu Drop Hello\nmenus\nquit\n");

            Assert.Contains("plugin Broken.cs: load failed: Failed to compile plugin from source.", output);
            // Broken.cs failed to load, yet its text stays: Drop, run later, reads it through the
            // rank found from the file name.
            Assert.Contains("Drop TestPlugin.cs -> True Failed to compile plugin from source. File: ", output);
            // Only output from the menus command on is searched, so earlier mentions of Say Hello
            // do not count.
            Assert.DoesNotContain("Say Hello", output.Substring(output.IndexOf("> menus")));
            Assert.Contains("Drop Hello -> TestPlugin.cs Plugin.Drop", output.Substring(output.IndexOf("> menus")));
        }

        [Fact]
        public void APluginInItsOwnDomainIsToldWhereTheSdkIs()
        {
            string bin = Path.GetDirectoryName(typeof(Appli).Assembly.Location);
            // Compiled into bin so RunHost can copy it beside the host.
            CompilerParameters parameters = new CompilerParameters(new[] { Path.Combine(bin, "ALVIMEX.SDK.dll") }, Path.Combine(bin, "OwnDomain.dll"));
            // OnSelectionChangeAfter reads its AppDomain's configuration bytes as UTF-8 and
            // answers whether they contain the CodeBase of the SDK assembly it loaded; "select 2"
            // fires that event.
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(parameters, @"namespace OwnDomain { public class Plugin {
                public bool OnPluginLoad(int block) { return true; }
                public bool OnSelectionChangeAfter(int block) { return System.Text.Encoding.UTF8.GetString(System.AppDomain.CurrentDomain.SetupInformation.GetConfigurationBytes()).Contains(typeof(ALVIMEX.SDK.Appli).Assembly.CodeBase); } } }").Errors);

            string output = RunHost("[Plugins]\nOwnDomain.dll=1\n", "select 2\nquit\n", null, "OwnDomain.dll");

            // The configuration of the plugin's domain names the SDK's file by its whole path.
            Assert.Contains("OnSelectionChangeAfter OwnDomain.dll -> True", output);
        }
    }
}
