// Tests of the Plugin Manager (part 003) in the host program's stand-in (bin/Host.exe). The plugin runs
// in the host's own domain ([PluginsInDefaultDomain]) beside a C# source plugin, the person at the window:
// each of its menu items "pm ACTION [NAME] [VALUE]" does what a person does in the Plugin Manager's window
// (ticks a box, selects a row, clicks a button or a context-menu item, answers a message or the file
// dialog) and answers what the window then shows.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Runs the host with the Plugin Manager DLL beside a second plugin, written here as C# source,
    /// that acts for a person at the manager's window. RunPluginManager fills that source with one
    /// menu item per action, writes a SPACE.INI with the extra plugins, the manager, the person
    /// plugin, a users section and the session user, and hands it all to HostTests.RunHost. Each
    /// test types menu commands. Each "pm" item acts on the window and prints a one-line picture of
    /// it: window count, visibility, messages read, selected tab, the enabled state of top-level
    /// controls, and every row of the current list with its check, columns, colour and tooltip.
    /// </summary>
    public class PluginManagerWindowTests
    {
        /// <summary>
        /// Do reads its action from the text of the menu item that was called: words[1] is the
        /// action, words[2] the name, and words[3] the value for check. Field walks up base types
        /// because the controls it reads may be private fields declared in a base class. The timer
        /// starts before the action, so a modal message or file dialog the action opens is answered
        /// from inside its own loop. answered stops a form from being answered twice, and a file
        /// dialog still open after its answer is closed.
        /// </summary>
        private const string PersonPlugin = @"
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALVIMEX.SDK;
namespace PersonAtTheWindow
{
    public class Plugin
    {
        private Appli _appli = new Appli();
        public bool OnPluginLoad(int block)
        {
            foreach (string action in new string[] { ACTIONS })
                _appli.InsertMenuItem(action, AppliEnum.ControlKey.CK_NONE, AppliEnum.VirtualKeyCode.VirtualKey_NONE, """", 12, 99, ""PersonAtTheWindow.cs"", ""Plugin"", ""Do"");
            return true;
        }
        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
        private static Form[] OpenForms()
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            return forms;
        }
        public string Do(int block)
        {
            string[] words = HostModel.Instance.FindMenuItem(int.Parse(_appli.GetCallParamsInfo(AppliEnum.CallParamId.MENUCOMMANDID))).Text.Split(' ');
            string name = words.Length > 2 ? words[2] : string.Empty;
            Form form = null;
            int count = 0;
            foreach (Form f in OpenForms())
                if (f.GetType().Name == ""PluginManagerForm"")
                {
                    form = f;
                    count++;
                }
            if (form == null)
                return ""no window"";
            TabControl tabs = Field<TabControl>(form, ""tabControl"");
            string seen = string.Empty;
            List<Form> answered = new List<Form>();
            // The person reads a message and closes it, or, once the file dialog is ready, types the file's name in it and
            // opens it. The timer ticks on this thread, inside the message's or the dialog's own loop, so the forms are
            // read where they live; each answer comes after the tick, as a click does.
            System.Windows.Forms.Timer person = new System.Windows.Forms.Timer();
            person.Interval = 100;
            person.Tick += (sender, e) =>
            {
                Form[] open = OpenForms();
                bool message = false;
                foreach (Form f in open)
                    if (f.GetType().Name.Contains(""MessageBox""))
                    {
                        message = true;
                        if (!answered.Contains(f))
                        {
                            answered.Add(f);
                            seen += "" | message "" + Field<string>(f, ""msgbox_text"");
                            f.BeginInvoke(new Action(f.Close));
                        }
                    }
                foreach (Form f in open)
                    if (!message && f.GetType().Name == ""DialogForm"" && Ready(Field<FileDialog>(f, ""owner"")))
                    {
                        FileDialog dialog = Field<FileDialog>(f, ""owner"");
                        if (answered.Contains(f))
                            f.BeginInvoke(new Action(f.Close)); // still open after its answer: it refused the name, the person gives up
                        else
                        {
                            answered.Add(f);
                            seen += "" | picked "" + name;
                            f.BeginInvoke(new Action(() =>
                            {
                                Field<ComboBox>(dialog, ""fileNameComboBox"").Text = Path.Combine(HostModel.Instance.ExeDir, name);
                                Field<Button>(dialog, ""openSaveButton"").PerformClick();
                            }));
                        }
                    }
            };
            person.Start();
            switch (words[1])
            {
                case ""tab"": tabs.SelectedIndex = int.Parse(name); break;
                case ""check"": Row(form, tabs, name).Checked = words[3] == ""1""; break;
                case ""select"": Row(form, tabs, name).Selected = true; break;
                case ""click"": Field<ToolStripButton>(form, name).PerformClick(); break;
                case ""open"": Field<ToolStripButton>(form, ""fileOpenButton"").PerformClick(); break;
                case ""menu"": Field<ToolStripMenuItem>(form, name).PerformClick(); break;
            }
            person.Dispose();
            string shown = string.Format(""windows {0} visible {1}{2} | tab {3}:"", count, form.Visible, seen, tabs.SelectedTab.Text);
            foreach (Control control in form.Controls)
                shown += string.Format("" {0}={1}"", control.Name, control.Enabled);
            foreach (ListViewItem row in List(form, tabs).Items)
                shown += string.Format("" | [{0}] {1}, {2}, {3}, {4}, {5}, {6}{7}"", row.Checked ? ""x"" : "" "", row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text,
                    row.SubItems[4].Text, row.SubItems[5].Text, row.BackColor.Name, string.IsNullOrEmpty(row.ToolTipText) ? string.Empty : "", tip "" + row.ToolTipText);
            return shown;
        }
        /// <summary>The file dialog's Open button can be clicked and it has read its folder: Mono reads it on a thread that then posts to the dialog.</summary>
        private static bool Ready(FileDialog dialog)
        {
            Thread reading = Field<Thread>(Field<object>(dialog, ""vfs""), ""worker"");
            return Field<Button>(dialog, ""openSaveButton"").CanSelect && (reading == null || !reading.IsAlive);
        }
        private static ListView List(Form form, TabControl tabs)
        {
            return Field<ListView>(form, tabs.SelectedIndex == 0 ? ""fromFilePluginListView"" : ""fromCatalogPluginListView"");
        }
        private static ListViewItem Row(Form form, TabControl tabs, string name)
        {
            foreach (ListViewItem row in List(form, tabs).Items)
                if (row.SubItems[1].Text == name)
                    return row;
            return null;
        }
    }
}";

        /// <summary>
        /// admin has ATTRIBUTS=1 and guest has 6; the last test shows that with guest every
        /// top-level control of the window comes back disabled.
        /// </summary>
        private const string Users = "[Users]\nadmin=NAME=Administrator;ATTRIBUTS=1\nguest=NAME=Guest;ATTRIBUTS=6\n";

        /// <summary>Runs the host with the Plugin Manager in its own domain, the person at the window and the given plugins and user; answers what it printed.</summary>
        private static string RunPluginManager(string plugins, string user, string[] actions, string commands, System.Action<string> inspect = null)
        {
            string bin = Path.GetDirectoryName(typeof(SDK.Appli).Assembly.Location);
            // Written into bin because RunHost copies listed files from there. ACTIONS becomes the
            // quoted "pm" texts, so { "list", "tab 1" } gives "pm list", "pm tab 1".
            File.WriteAllText(Path.Combine(bin, "PersonAtTheWindow.cs"), PersonPlugin.Replace("ACTIONS", string.Join(", ", actions.Select(a => "\"pm " + a + "\""))));
            // The plugins given come first, so they take the first ranks; the manager follows and
            // the person plugin comes last, as the plugins listings in the tests show.
            string spaceIni = "[Plugins]\n" + plugins + "ALVIMEX.Plugin.PluginManager.dll=1\nPersonAtTheWindow.cs=1\n[PluginsInDefaultDomain]\nALVIMEX.Plugin.PluginManager.dll=1\n" + Users + "[Session]\nUser=" + user + "\n";
            return HostTests.RunHost(spaceIni, commands, inspect, "ALVIMEX.dll", "ALVIMEX.Plugin.PluginManager.dll", "System.Resources.Extensions.dll", "System.Memory.dll",
                "System.Buffers.dll", "System.Numerics.Vectors.dll", "System.Runtime.CompilerServices.Unsafe.dll", "zenrevex.dll", "PersonAtTheWindow.cs");
        }

        [Fact]
        public void MenuItemOpensTheWindowAndShowsTheSameOneAgain()
        {
            // Plugin Manager is picked twice and both calls answer True, yet "pm list" counts one
            // window, so the second call showed the same window again.
            string output = RunPluginManager(string.Empty, "admin", new[] { "list" }, "menus\nmenu Plugin Manager\nmenu Plugin Manager\nmenu pm list\nquit\n");

            Assert.Matches(@"menu Help \| \d+ Plugin Manager -> ALVIMEX.Plugin.PluginManager.dll Plugin.CallMe\s+menu Help \| 2907 ", output);
            Assert.Equal(2, Regex.Matches(output, "CallMe ALVIMEX.Plugin.PluginManager.dll -> True").Count);
            Assert.Contains("Do PersonAtTheWindow.cs -> windows 1 visible True", output);
        }

        [Fact]
        public void ListShowsTheHostsPluginsWithTheirStateVersionAndStatus()
        {
            string output = RunPluginManager("zenrevex.dll=1\nMissing.dll=1\nBroken.cs=0\n", "admin", new[] { "list", "tab 1" }, "menu Plugin Manager\nmenu pm list\nmenu pm tab 1\nquit\n");

            // Tab 0's header names the file kinds. Each row prints its check, then name, file,
            // version, a fourth column, status text and back colour.
            Assert.Contains("| tab (dll, c#, vb, js): toolStrip2=True tabControl=True | [x] zenrevex, zenrevex.dll, 1.0.0.0, ", output);
            // A loaded plugin has an empty status and a LightGreen row.
            Assert.Matches(@"\| \[x\] ALVIMEX.Plugin.PluginManager, ALVIMEX.Plugin.PluginManager.dll, 1.0.0.0, [^,]+, , LightGreen \|", output);
            // A missing file: the host's load failure, in colour with a tooltip; a file the host was told not to load: grey.
            Assert.Matches(@"\| \[ \] Missing, Missing.dll, , [^,]+, Failed to load plugin. Assembly: \S+Missing.dll Class: Missing.Plugin, LightSalmon, tip Failed to load plugin.", output);
            // Color.Name is the ARGB value in hex when the colour has no known name, as for this
            // grey row.
            Assert.Matches(@"\| \[ \] Broken, Broken.cs, , [^,]+, , fff0f0f0 ", output);
            // Nothing follows the control states on the Catalogs tab line, so that tab lists no
            // rows.
            Assert.Contains("| tab Catalogs: toolStrip2=True tabControl=True\n", output.Replace("\r", string.Empty));
        }

        [Fact]
        public void CheckboxesAndLoadAllUnloadAllEnableAndDisableTheHostsPlugins()
        {
            string output = RunPluginManager("zenrevex.dll=1\n", "admin", new[] { "check zenrevex 0", "check ALVIMEX.Plugin.PluginManager 0", "click pluginLoadButton", "click pluginUnloadButton" },
                "menu Plugin Manager\nmenu pm check zenrevex 0\nplugins\nmenu pm check ALVIMEX.Plugin.PluginManager 0\nmenu pm click pluginLoadButton\nplugins\nmenu pm click pluginUnloadButton\nplugins\nquit\n");

            // Unchecking a row unloads the plugin at once, and the host's plugins listing then
            // shows it disabled and unloaded.
            Assert.Matches(@"> menu pm check zenrevex 0\s+pick \d+ pm check zenrevex 0\s+plugin zenrevex.dll: unloaded\s+Do PersonAtTheWindow.cs -> windows 1 visible True \|[^\n]*\[ \] zenrevex,", output);
            Assert.Contains("plugin 0 zenrevex.dll enabled=0 loaded=0", output);
            // Unchecking the Plugin Manager itself asks first; the person closes the question and it stays.
            Assert.Matches(@"message Are you sure you want to unload the Plugin Manager itself\? \|[^\n]*\[x\] ALVIMEX.Plugin.PluginManager,", output);
            string afterLoadAll = output.Substring(output.IndexOf("> menu pm click pluginLoadButton"));
            Assert.Contains("plugin zenrevex.dll: loaded", afterLoadAll);
            // Load all checks zenrevex again and loads it, and its row turns LightGreen.
            Assert.Matches(@"Do PersonAtTheWindow.cs -> [^\n]*\[x\] zenrevex,[^\n]*LightGreen", afterLoadAll);
            Assert.Matches(@"plugin 0 zenrevex.dll enabled=1 loaded=1\s+plugin 1 ALVIMEX.Plugin.PluginManager.dll enabled=1 loaded=1", afterLoadAll);
            // Unload all disables every plugin of the tab, the Plugin Manager and this person included.
            string afterUnloadAll = output.Substring(output.IndexOf("> menu pm click pluginUnloadButton"));
            Assert.Matches(@"Do PersonAtTheWindow.cs -> [^\n]*\[ \] zenrevex,", afterUnloadAll);
            Assert.Matches(@"plugin 0 zenrevex.dll enabled=0 loaded=0\s+plugin 1 ALVIMEX.Plugin.PluginManager.dll enabled=0 loaded=0\s+plugin 2 PersonAtTheWindow.cs enabled=0 loaded=0", afterUnloadAll);
        }

        [Fact]
        public void OpenAddsAPluginCutRemovesOneAndSaveWritesTheSection()
        {
            // Open picks TestPlugin.cs from the host folder through the file dialog. The plugin is
            // loaded and added as a row under its full path, and Cut then removes zenrevex.
            string output = RunPluginManager("zenrevex.dll=1\n", "admin", new[] { "open TestPlugin.cs", "select zenrevex", "click editCutButton", "select TestPlugin", "click pluginUp", "click fileSaveButton" },
                "menu Plugin Manager\nmenu pm open TestPlugin.cs\nmenu pm select zenrevex\nmenu pm click editCutButton\nplugins\nmenu pm select TestPlugin\nmenu pm click pluginUp\nmenu pm click fileSaveButton\nquit\n", folder =>
                {
                    // After the save, zenrevex is gone and TestPlugin.cs is written by its bare
                    // name, placed before the person plugin.
                    string spaceIni = File.ReadAllText(Path.Combine(folder, "SPACE.INI")).Replace("\r", string.Empty);
                    // The last row, moved up, is saved in its new place.
                    Assert.StartsWith("[Plugins]\nALVIMEX.Plugin.PluginManager.dll=1\nTestPlugin.cs=1\nPersonAtTheWindow.cs=1\n[PluginsInDefaultDomain]\n", spaceIni);
                });

            Assert.Matches(@"picked TestPlugin.cs \|[^\n]*\| \[x\] TestPlugin, \S+TestPlugin.cs, , ", output);
            Assert.Matches(@"plugin \S+TestPlugin.cs: loaded, class TestPlugin.Plugin\s+OnPluginLoad \S+TestPlugin.cs -> True", output);
            Assert.Matches(@"> menu pm click editCutButton\s+pick \d+ pm click editCutButton\s+plugin zenrevex.dll: unloaded", output);
            // Right after the cut, the host lists the remaining plugins, with TestPlugin, opened
            // last, at rank 2.
            Assert.Matches(@"> plugins\s+plugin 0 ALVIMEX.Plugin.PluginManager.dll enabled=1 loaded=1\s+plugin 1 PersonAtTheWindow.cs enabled=1 loaded=1\s+plugin 2 \S+TestPlugin.cs enabled=1 loaded=1\s+>", output);
        }

        [Fact]
        public void ContextMenuShowsTheStatusTextAndAUserWhoIsNoAdministratorGetsEveryControlDisabled()
        {
            // The context-menu item shows the selected row's status text in a message, which the
            // person reads and closes.
            string output = RunPluginManager("Broken.cs=1\n", "admin", new[] { "select Broken", "menu openStatusTextInDialogToolStripMenuItem" },
                "menu Plugin Manager\nmenu pm select Broken\nmenu pm menu openStatusTextInDialogToolStripMenuItem\nquit\n");
            Assert.Contains("| message Failed to compile plugin from source. File: ", output);

            // A second run as guest: the top-level controls come back disabled while the list
            // still shows its rows.
            output = RunPluginManager(string.Empty, "guest", new[] { "list" }, "menu Plugin Manager\nmenu pm list\nquit\n");
            Assert.Contains("| tab (dll, c#, vb, js): toolStrip2=False tabControl=False | [x] ALVIMEX.Plugin.PluginManager,", output);
        }
    }
}
