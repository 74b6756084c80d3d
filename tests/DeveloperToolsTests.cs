// Tests of the Developer Tools plugin (001): from Host.exe, and in this process as the host loads it
// (host model session, a host window, the plugin in the host's domain as SPACE.INI says: the plugin
// tests' SPACE.INI names it too), where a person picks the editor's menus and answers its dialogs.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ALVIMEX.SDK;
using QWhale.Editor;
using QWhale.Editor.Dialogs;
using QWhale.Editor.TextSource;
using SyntaxEditor;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Drives the Developer Tools plugin's editor window the way a person would, and checks what
    /// the editor shows and what the host reports back. The nested Editor fixture starts a host
    /// session with a sample scene, gives it a window, loads the plugin and opens the editor
    /// through the plugin's Help menu item. xUnit builds that fixture once for the whole class, so
    /// every test works on the same open window and sees the tabs, options and Output lines left by
    /// tests that ran before it. The Field, Pick, Select, Status, LastOutput and SaveAs helpers
    /// read the window's named controls and stand in for clicks and typing. Being in the "Plugins"
    /// collection, these tests do not run in parallel with other tests of that collection that
    /// share the host model.
    /// </summary>
    [Collection("Plugins")]
    public class DeveloperToolsTests : IClassFixture<DeveloperToolsTests.Editor>
    {
        /// <summary>
        /// One name serves as the INI key, the name given to AddPlugin and DeletePlugin, and the
        /// text searched for in the host's output.
        /// </summary>
        private const string PluginFile = "ALVIMEX.Plugin.DeveloperTools.dll";

        /// <summary>The host's session and window, with the plugin loaded and its editor window open.</summary>
        public class Editor : IDisposable
        {
            /// <summary>
            /// The host's own session, which holds the scene loaded from Sample.scn; later tests
            /// read its SessionId.
            /// </summary>
            public readonly Appli Host;
            public readonly Form HostWindow = new Form { Text = "host" };
            /// <summary>
            /// The id of the "Developer Tools" entry in the host's main menu, kept so a test can
            /// call it again after the window has been hidden.
            /// </summary>
            public readonly int MenuItemId;
            /// <summary>
            /// The single editor window that the first menu call opened; all tests share it.
            /// </summary>
            public readonly MainEditorForm Form;

            /// <summary>
            /// The steps run in a fixed order: a session first, then the scene, then the host
            /// window, then the menu item and the plugin, then the menu call that opens the editor.
            /// </summary>
            public Editor()
            {
                // The host starts with no session (other tests of this process may leave some held), then opens its own.
                for (long id = HostModel.Instance.FirstSession(); id != 0; id = HostModel.Instance.FirstSession())
                    Close(id);
                // Any session left over would make the host's state depend on earlier test
                // classes, which is why the loop above empties the model first.
                Host = new Appli("SDK_default_kdsqlite");
                Assert.True(HostModel.Instance.GetSession(Host.SessionId).Scene.FileLoad(Path.Combine(Path.GetDirectoryName(typeof(Appli).Assembly.Location), "Sample.scn")));
                HostWindow.Show();
                // The window must be shown before this call, so that Handle is created and the
                // editor can later be owned by this window.
                HostModel.Instance.SetHostWindow(Host.SessionId, HostWindow.Handle.ToInt64());
                HostModel.Instance.AddHostMenuItem(HostMenuItem.MainMenu, 12, (int)AppliEnum.HelpMenuItemsId.SEND_LOG_FILES, "Send &log files");
                Assert.True(HostModel.Instance.AddPlugin(PluginFile));
                // Single throws unless the plugin added exactly one main menu item with this text.
                MenuItemId = HostModel.Instance.MenuItems(HostMenuItem.MainMenu).Single(item => item.Text == "Developer Tools").Id;
                // Calling the item is what opens the editor, so the OpenForms lookup below only
                // works after this call.
                HostModel.Instance.CallMenuItem(MenuItemId);
                // Single also checks that only one MainEditorForm is open at this point.
                Form = Application.OpenForms.OfType<MainEditorForm>().Single();
            }

            /// <summary>
            /// Releases things in the reverse of how the constructor built them: the plugin first,
            /// then the editor and the host window, and the session last.
            /// </summary>
            public void Dispose()
            {
                HostModel.Instance.DeletePlugin(PluginFile);
                Form.Dispose();
                HostWindow.Dispose();
                // The host quits: its session ends, whoever still holds it (the plugin and the editor's Test SDK tab do).
                Close(Host.SessionId);
            }

            /// <summary>
            /// A session can be held more than once, so it is freed again and again until
            /// GetSession returns null.
            /// </summary>
            private static void Close(long id)
            {
                while (HostModel.Instance.GetSession(id) != null)
                    HostModel.Instance.FreeSession(id);
            }
        }

        private readonly Editor _editor;

        public DeveloperToolsTests(Editor editor)
        {
            _editor = editor;
        }

        /// <summary>
        /// Takes the control's name as it appears in the editor window, for example "miSave" or
        /// "sslPosition".
        /// </summary>
        private T Field<T>(string name)
        {
            return Person.Field<T>(_editor.Form, name);
        }

        /// <summary>A person picks a menu item of the editor window.</summary>
        private void Pick(string item)
        {
            // PerformClick raises the item's Click event just as a mouse click would, dialogs
            // included.
            Field<ToolStripMenuItem>(item).PerformClick();
        }

        private SyntaxEdit Edit
        {
            // The form exposes the editor as a general type; these tests need the SyntaxEdit
            // members Source, Selection, TextBox and Position.
            get { return (SyntaxEdit)_editor.Form.QWhaleSyntaxEditor; }
        }

        private string Status
        {
            // Joins three status labels with single spaces, so empty labels leave trailing spaces.
            // For example, after an edit with overwrite off the result is "Line: 2, Char: 14
            // Modified ", and on a fresh tab it is "Line: 0, Char: 0  ".
            get { return Field<ToolStripStatusLabel>("sslPosition").Text + " " + Field<ToolStripStatusLabel>("sslModified").Text + " " + Field<ToolStripStatusLabel>("sslOverwrite").Text; }
        }

        /// <summary>A person selects length characters from the first occurrence of text.</summary>
        private void Select(string text, int length)
        {
            // The text must occur in the source; if it does not, IndexOf returns -1 and the
            // selection starts before the text.
            int start = Edit.Source.Text.IndexOf(text);
            // Source.Text offsets are turned into editor points at both ends, so a stream
            // selection covers exactly length characters of the source.
            Edit.Selection.SetSelection(SelectionType.Stream, TextSource.PointOf(Edit.Source.Text, start), TextSource.PointOf(Edit.Source.Text, start + length));
        }

        private static void OpenTab(MainEditorForm form, string file)
        {
            // Each file opened adds a tab and selects it, so Edit and the combos then point at
            // that file.
            form.OpenFile(file);
        }

        [Fact]
        public void TheHostsHelpMenuOpensTheEditorAndShowsItAgain()
        {
            string bin = Path.GetDirectoryName(typeof(Appli).Assembly.Location);
            // Gives the host every DLL beside the SDK assembly except the two named here.
            string[] files = Directory.GetFiles(bin, "*.dll").Select(Path.GetFileName).Where(file => file != "ALVIMEX.SDK.dll" && file != "Word.dll").ToArray();
            // The INI text lists the plugin under both [Plugins] and [PluginsInDefaultDomain]. The
            // script lists the menus, picks Developer Tools twice, then quits.
            string output = HostTests.RunHost("[Plugins]\n" + PluginFile + "=1\n[PluginsInDefaultDomain]\n" + PluginFile + "=1\n", "menus\nmenu Developer Tools\nmenu Developer Tools\nquit\n", null, files);

            Assert.Contains("OnPluginLoad " + PluginFile + " -> True", output);
            // The plugin's item must come in the Help menu directly before the item with id 2907,
            // and its handler is the plugin's EditActiveJSScript.
            Assert.Matches(@"menu Help \| \d+ Developer Tools -> ALVIMEX.Plugin.DeveloperTools.dll Plugin.EditActiveJSScript\s+menu Help \| 2907 ", output);
            // Both picks must reach the plugin: the first opens the editor and the second shows it
            // again.
            Assert.True(2 == Regex.Matches(output, "EditActiveJSScript " + PluginFile + " -> True").Count, output);
            // Quitting unloads the plugin through OnPluginUnload before the host reports it
            // unloaded.
            Assert.Matches(@"OnPluginUnload ALVIMEX.Plugin.DeveloperTools.dll -> True\s+plugin ALVIMEX.Plugin.DeveloperTools.dll: unloaded", output);
        }

        [Fact]
        public void TheEditorWindowIsOwnedByTheHostWindowAndClosingOnlyHidesIt()
        {
            MainEditorForm form = _editor.Form;
            Assert.True(form.Visible);
            Assert.Same(_editor.HostWindow, form.Owner);
            Assert.Contains("C#.cs", form.tcEditors.TabPages.Cast<TabPage>().Select(page => page.Text));

            // Close only hides the window, so the same instance is left for the menu call below
            // and for the tests that follow.
            form.Close();
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
            HostModel.Instance.CallMenuItem(_editor.MenuItemId);
            Assert.True(form.Visible);
            // The menu call shows the hidden window again rather than making a second one.
            Assert.Same(form, Application.OpenForms.OfType<MainEditorForm>().Single());
        }

        [Fact]
        public void EditingNewOpenSaveSaveAsUndoClipboardFindReplaceGoto()
        {
            MainEditorForm form = _editor.Form;
            // File > New lists the blank templates, Samples the others.
            ToolStripMenuItem newMenu = Field<ToolStripMenuItem>("miNew");
            // The items are sorted before comparing, so the order of the drop-down does not
            // matter.
            Assert.Equal(new[] { "Cs.Plugin0.Blank", "Js.Plugin0.Blank", "Vb.Plugin0.Blank" }, newMenu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).OrderBy(text => text));
            Assert.Equal(new[] { "C#" }, Field<ToolStripMenuItem>("miSamples").DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            newMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Js.Plugin0.Blank").PerformClick();
            Assert.Equal("Js.Plugin0.Blank.js", form.tcEditors.SelectedTab.Text);
            Assert.Contains("function OnPluginLoad", Edit.Source.Text);

            // Open a file, type, undo, redo, save.
            string file = Path.Combine(Path.GetTempPath(), "DeveloperToolsTests_" + Guid.NewGuid().ToString("N") + ".cs");
            File.WriteAllText(file, "class A\n{\n    int x = 1;\n}\n");
            OpenTab(form, file);
            Assert.Equal(Path.GetFileName(file), form.tcEditors.SelectedTab.Text);
            // A newly opened file has the caret at the start, is not modified, and has overwrite
            // off.
            Assert.Equal("Line: 0, Char: 0  ", Status);
            Edit.TextBox.Select(Edit.TextBox.Text.IndexOf("1;"), 1);
            Edit.TextBox.SelectedText = "42";
            Assert.Equal("Line: 2, Char: 14 Modified ", Status);
            Pick("miUndo");
            Assert.Contains("int x = 1;", Edit.Source.Text);
            Pick("miRedo");
            Assert.Contains("int x = 42;", Edit.Source.Text);
            Pick("miSave");
            // Save writes the source with its "\n" line breaks as they are.
            Assert.Equal("class A\n{\n    int x = 42;\n}\n", File.ReadAllText(file));
            Assert.DoesNotContain("Modified", Status);
            // For example "DeveloperToolsTests_abc.cs" becomes "DeveloperToolsTests_abc.copy.cs".
            string copy = Path.ChangeExtension(file, ".copy.cs");
            // Only the name is typed, yet the copy-path check further down expects the copy's full
            // path, so the dialog has to start in the original file's folder.
            SaveAs(Path.GetFileName(copy));
            Assert.Equal(Path.GetFileName(copy), form.tcEditors.SelectedTab.Text);
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(copy));

            // Clipboard: cut the field's name, paste it twice.
            Select("x =", 1);
            Pick("miCut");
            Pick("miPaste");
            Pick("miPaste");
            Assert.Contains("int xx = 42;", Edit.Source.Text);
            Pick("miSelectAll");
            // The text box's selected text can contain "\r" that Source.Text does not, so removing
            // it lets the two be compared.
            Assert.Equal(Edit.Source.Text, Edit.TextBox.SelectedText.Replace("\r", string.Empty));
            Pick("miCopy");
            Assert.Equal(Edit.Source.Text, Clipboard.GetText().Replace("\r", string.Empty));

            // Find, replace, go to line: the person fills the dialogs.
            Edit.Position = Point.Empty;
            Assert.True(Person.Uses<SearchModalDialog>(() => Pick("miFind"), dialog =>
            {
                // The upper-case search text still finds "xx", so this checks that Find ignores
                // case by default.
                dialog.FindText.Text = "XX";
                dialog.FindNext.PerformClick();
                dialog.Close();
            }));
            Assert.Equal("xx", Edit.TextBox.SelectedText);
            Assert.True(Person.Uses<SearchModalDialog>(() => Pick("miReplace"), dialog =>
            {
                dialog.FindText.Text = "xx";
                dialog.ReplaceText.Text = "count";
                dialog.ReplaceAllButton.PerformClick();
                // Only one "xx" is left in the source, so Replace All reports one replacement.
                Assert.Equal("1 replaced", dialog.Status.Text);
                dialog.Close();
            }));
            Assert.Contains("int count = 42;", Edit.Source.Text);
            Assert.True(Person.Uses<GotoLineDialog>(() => Pick("miGoto"), dialog =>
            {
                dialog.Line.Value = 4;
                dialog.AcceptButton.PerformClick();
            }));
            Assert.Equal(new Point(0, 3), Edit.Position);

            // The tab's menu: copy the full path, close the page.
            Field<ToolStripMenuItem>("copyPathToolStripMenuItem").PerformClick();
            // The selected tab is still the Save As copy, so Copy Path puts the copy's full path
            // on the clipboard.
            Assert.Equal(copy, Clipboard.GetText());
            int tabs = form.tcEditors.TabCount;
            Field<ToolStripMenuItem>("cmiRemovePage").PerformClick();
            Assert.Equal(tabs - 1, form.tcEditors.TabCount);
            // File > Close closes the selected page too.
            form.tcEditors.SelectedTab = form.tcEditors.TabPages.Cast<TabPage>().Single(page => page.Text == "Js.Plugin0.Blank.js");
            Pick("miClose");
            Assert.Equal(tabs - 2, form.tcEditors.TabCount);
            Assert.DoesNotContain("Js.Plugin0.Blank.js", form.tcEditors.TabPages.Cast<TabPage>().Select(page => page.Text));

            // Save As offers the filter of the file's type, here the third one of the list.
            SaveFileDialog saveDialog = Field<SaveFileDialog>("saveFileDialog");
            // The Filter string alternates descriptions and patterns, so index 5 is the third
            // pattern; for example "*.ext" becomes ".ext" once the "*" is trimmed.
            string third = Path.ChangeExtension(file, saveDialog.Filter.Split('|')[5].TrimStart('*'));
            File.WriteAllText(third, string.Empty);
            OpenTab(form, third);
            SaveAs(Path.GetFileName(Path.ChangeExtension(copy, Path.GetExtension(third))));
            // FilterIndex counts from 1, so 3 is the third description-and-pattern pair, the one
            // that matches the file's extension.
            Assert.Equal(3, saveDialog.FilterIndex);
            // Removes all four files this test made: the original, its copy, the third-type file,
            // and the copy saved with that type.
            File.Delete(file);
            File.Delete(copy);
            File.Delete(third);
            File.Delete(Path.ChangeExtension(copy, Path.GetExtension(third)));
        }

        [Fact]
        public void CodeExplorerCombosAndErrorListFollowTheParse()
        {
            MainEditorForm form = _editor.Form;
            string file = Path.Combine(Path.GetTempPath(), "DeveloperToolsTests_" + Guid.NewGuid().ToString("N") + ".cs");
            File.WriteAllText(file, "using ALVIMEX.SDK;\nnamespace N\n{\n    public class A\n    {\n        public int One() { return 1; }\n        private string Two(ref int a, string b) { return b; }\n    }\n}\n");
            OpenTab(form, file);

            TreeView explorer = Field<TreeView>("tvSyntax");
            // Flatten walks the tree in pre-order, so each parent comes before its children, in
            // the order listed below.
            string[] texts = explorer.Nodes.Cast<TreeNode>().SelectMany(Flatten).Select(node => node.Text).ToArray();
            Assert.Equal(new[] { "Unit : ", "Using : ALVIMEX.SDK", "Namespace : N", "Class : A", "Method : One", "Method : Two" }, texts);

            // The combos follow the caret: the class of the caret, then the method it stands in.
            ComboBox classes = Field<ComboBox>("cbClasses");
            ComboBox methods = Field<ComboBox>("cbMethods");
            Assert.Equal("N.A", classes.Text);
            // Point(20, 6) is char 20 of the line with Two, inside its signature.
            Edit.Position = new Point(20, 6);
            Assert.Equal("Two( ref int a, string b)", methods.Text);
            Edit.Position = new Point(20, 5);
            Assert.Equal("One()", methods.Text);

            // An error in the text fills the error list; a double-click on it selects it.
            Edit.TextBox.Select(Edit.TextBox.Text.IndexOf("1; }"), 2);
            Edit.TextBox.SelectedText = "1 ";
            ListView errors = Field<ListView>("syntaxErrorsListView");
            ListViewItem error = errors.Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "5", "37", "; expected" }, error.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
            Edit.Position = Point.Empty;
            error.Selected = true;
            // Double-clicking is raised by calling the protected OnDoubleClick through reflection,
            // because a list view has no public way to do it.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(errors, new object[] { EventArgs.Empty });
            // The caret lands one char after the reported column, just past the brace.
            Assert.Equal(new Point(38, 5), Edit.Position);

            // After a '.', the members of the SDK type before it (the window registers the SDK with the parser).
            Edit.TextBox.SelectedText = "Appli.";
            Edit.AskCompletion('.');
            // The completion list is the editor's only ListBox child.
            ListBox members = Edit.Controls.OfType<ListBox>().Single();
            Assert.True(members.Visible);
            Assert.Contains("GetVersion", members.Items.Cast<object>().Select(item => item.ToString()));
            File.Delete(file);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        [Fact]
        public void OptionsChangeEveryTabAndAboutShowsTheVersion()
        {
            MainEditorForm form = _editor.Form;
            // Opens the shipped VB template from the src folder beside the editor's assembly, so
            // that more than one kind of tab is open.
            OpenTab(form, Path.Combine(Path.GetDirectoryName(typeof(MainEditorForm).Assembly.Location), "src", "Vb.Plugin0.Blank.vb"));
            Assert.True(Person.Uses<DlgSyntaxSettings>(() => Pick("miOptions"), dialog =>
            {
                dialog.FontSize.Value = 14;
                dialog.WordWrap.Checked = true;
                dialog.AcceptButton.PerformClick();
            }));
            // The settings must reach every tab that hosts a SyntaxEdit. Tabs without one, such as
            // Test SDK, are skipped through SingleOrDefault and the null check.
            foreach (TabPage page in form.tcEditors.TabPages)
            {
                SyntaxEdit edit = page.Controls.OfType<SyntaxEdit>().SingleOrDefault();
                if (edit != null)
                {
                    Assert.Equal(14f, edit.Font.Size);
                    Assert.True(edit.WordWrap);
                }
            }

            Tuple<string, string> about = Person.ClosesTheMessageOf(() => Pick("miAbout"));
            // Item2 is the message text; the version is read from the SDK assembly that this
            // process loaded.
            Assert.Equal("ALVIMEX.Plugin.DeveloperTools using ALVIMEX.SDK Version : " + typeof(Appli).Assembly.GetName().Version, about.Item2);
        }
        /// <summary>The first line of the Output list: the call and what came back.</summary>
        private string LastOutput
        {
            get
            {
                // The tests read index 0 as the newest call: after an Execute it holds that call,
                // and the count grows by one.
                ListViewItem item = Field<ListView>("sdkCallsHistoryListView").Items[0];
                return item.SubItems[0].Text + " -> " + item.SubItems[1].Text;
            }
        }

        /// <summary>A person picks File > Save As and types the file's name (or full path) in the dialog.</summary>
        private void SaveAs(string fileName)
        {
            // Looks for the dialog as a Form named by "DialogForm", then fills in its last plain
            // ComboBox. The exact-type check leaves out subclasses of ComboBox.
            Assert.True(Person.Uses<Form>(() => Pick("miSaveAs"), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Last(box => box.GetType() == typeof(ComboBox)).Text = fileName;
                ((Button)dialog.AcceptButton).PerformClick();
            }, "DialogForm"));
        }

        private static string TempFolder()
        {
            // A fresh folder for each call lets tests use fixed file names such as Counter.cs or
            // Plugin0.cs, and lets them delete everything at once with a recursive
            // Directory.Delete.
            string folder = Path.Combine(Path.GetTempPath(), "DeveloperToolsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private string TempSource(string name, string text)
        {
            string file = Path.Combine(TempFolder(), name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void SaveCompilesTheSourceAndExecuteRunsThePickedMethod()
        {
            MainEditorForm form = _editor.Form;
            // On purpose, the source uses an undeclared name "missing", so the first save has
            // something to report.
            string file = TempSource("Counter.cs", "using ALVIMEX.SDK;\nnamespace Sample\n{\n    public class Counter\n    {\n        public int Objects() { return new Appli().Scene.SceneGetObjectsNb() + missing; }\n    }\n}\n");
            OpenTab(form, file);

            // Save compiles: the compiler's error goes to the error list, and Execute stays off.
            Pick("miSave");
            ListViewItem error = Field<ListView>("syntaxErrorsListView").Items.Cast<ListViewItem>().Single();
            // The method stands on the sixth line, counted from 1, and the message names the
            // undeclared identifier.
            Assert.Equal("6", error.SubItems[0].Text);
            Assert.Contains("missing", error.SubItems[2].Text);

            // Removing " + missing" leaves code that compiles, so the next save clears the error
            // list and fills the combos from the compiled class.
            Select(" + missing", " + missing".Length);
            Edit.TextBox.SelectedText = string.Empty;
            Pick("miSave");
            Assert.Empty(Field<ListView>("syntaxErrorsListView").Items);
            Assert.Equal("Sample.Counter", Field<ComboBox>("cbClasses").Text);
            Assert.Equal("Objects()", Field<ComboBox>("cbMethods").Text);
            Pick("miCodeExecute");
            // The text after "->" is what the picked method returned.
            Assert.Equal("Objects() -> 4", LastOutput);
            // Execute in the editor's context menu runs it too.
            ListView output = Field<ListView>("sdkCallsHistoryListView");
            // Counting first checks that the context menu adds exactly one new line rather than
            // changing an old one.
            int calls = output.Items.Count;
            Pick("cmiExecute");
            Assert.Equal(calls + 1, output.Items.Count);
            Assert.Equal("Objects() -> 4", LastOutput);
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        [Fact]
        public void LoadUnloadAndReloadTheBlankPluginInTheHostAndLoadAgainAfterACompileError()
        {
            MainEditorForm form = _editor.Form;
            // File > New from the shipped C# template, saved as Plugin0.cs as its first comment says.
            Field<ToolStripMenuItem>("miNew").DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Cs.Plugin0.Blank").PerformClick();
            string file = Path.Combine(TempFolder(), "Plugin0.cs");
            // A full path is typed here, so the file lands in the temporary folder whatever folder
            // the dialog starts in.
            SaveAs(file);
            ToolStripMenuItem load = Field<ToolStripMenuItem>("miPluginLoad"), unload = Field<ToolStripMenuItem>("miPluginUnload"), reload = Field<ToolStripMenuItem>("miPluginReload");
            // A host event name in the text: a plugin, which Execute refuses.
            Assert.False(Field<ToolStripMenuItem>("miCodeExecute").Enabled);
            // Load is on while Unload and Reload are off, because nothing has been loaded yet.
            Assert.Equal(new[] { true, false, false }, new[] { load.Enabled, unload.Enabled, reload.Enabled });

            // The host writes its plugin lines to the console, so Console.Out is pointed at a
            // StringWriter while the plugin is loaded and unloaded.
            StringWriter said = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(said);
            try
            {
                load.PerformClick();
                Assert.Contains("plugin " + file + ": loaded, class Plugin0.Plugin", said.ToString());
                // A rank is looked up from the bare file name; IS_LOADED comes back as the string
                // "1" or "0".
                Assert.Equal("1", HostModel.Instance.PluginGetInfo(HostModel.Instance.GetPluginRankFromFileName("Plugin0.cs"), (int)AppliEnum.PluginInfo.IS_LOADED));
                Assert.Equal(new[] { false, true, true }, new[] { load.Enabled, unload.Enabled, reload.Enabled });
                reload.PerformClick();
                // Reload runs OnPluginLoad a second time, so two lines match by now.
                Assert.Equal(2, Regex.Matches(said.ToString(), @"OnPluginLoad \S*Plugin0.cs -> True").Count);
                unload.PerformClick();
                // After Unload the host no longer lists the plugin, and the rank lookup returns
                // -1.
                Assert.Equal(-1, HostModel.Instance.GetPluginRankFromFileName("Plugin0.cs"));

                // A compile error: the plugin is listed and not loaded; fixed and saved, Load loads it.
                Select("return true;", "return true".Length);
                // The edit is not saved, yet it still makes Load fail. The plugin is then listed
                // with IS_LOADED "0" and the compiler text in its load exception.
                Edit.TextBox.SelectedText = "return missing";
                load.PerformClick();
                int rank = HostModel.Instance.GetPluginRankFromFileName("Plugin0.cs");
                Assert.Equal("0", HostModel.Instance.PluginGetInfo(rank, (int)AppliEnum.PluginInfo.IS_LOADED));
                Assert.Contains("missing", HostModel.Instance.PluginGetTextOfExceptionOnLoad(rank));
                Assert.True(load.Enabled);
                Select("return missing;", "return missing".Length);
                Edit.TextBox.SelectedText = "return true";
                Pick("miSave");
                load.PerformClick();
                Assert.Equal("1", HostModel.Instance.PluginGetInfo(rank, (int)AppliEnum.PluginInfo.IS_LOADED));
                // The failed load added no OnPluginLoad line, so three matches means load, reload
                // and this load.
                Assert.Equal(3, Regex.Matches(said.ToString(), @"OnPluginLoad \S*Plugin0.cs -> True").Count);
                unload.PerformClick();
            }
            finally
            {
                // The console is put back even when an assert throws, so later tests are not
                // writing to the StringWriter.
                Console.SetOut(console);
            }
            Assert.Equal(-1, HostModel.Instance.GetPluginRankFromFileName("Plugin0.cs"));
            // With the plugin unloaded, the buttons are back to their first state.
            Assert.Equal(new[] { true, false, false }, new[] { load.Enabled, unload.Enabled, reload.Enabled });
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        [Fact]
        public void TestSdkTabCallsTheLiveSessionWithTypedArguments()
        {
            MainEditorForm form = _editor.Form;
            // The Test SDK tab fills the same class and method combos with SDK types and their
            // methods.
            form.tcEditors.SelectedTab = form.tcEditors.TabPages.Cast<TabPage>().Single(page => page.Text == "Test SDK");
            ComboBox classes = Field<ComboBox>("cbClasses");
            ComboBox methods = Field<ComboBox>("cbMethods");
            Assert.Equal(new[] { "Appli", "Appli.Catalog", "Appli.Dico", "Appli.Scene" }, classes.Items.Cast<object>().Select(item => classes.GetItemText(item)));

            classes.SelectedIndex = classes.FindStringExact("Appli.Scene");
            methods.SelectedIndex = methods.FindStringExact("ObjectGetInfo");
            DataGridView grid = Field<DataGridView>("dataGridView1");
            // One row per parameter of ObjectGetInfo; column 1 shows the parameter's type and
            // column 2 holds the value.
            Assert.Equal(new[] { "System.Int32", "ALVIMEX.SDK.SceneEnum+ObjectInfo" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
            // An enum parameter gets a combo cell, so its members can be picked by name.
            Assert.IsType<DataGridViewComboBoxCell>(grid.Rows[1].Cells[2]);
            // A person types the object id, picks the info, and presses Enter in the grid.
            grid.Rows[0].Cells[2].Value = "2";
            grid.Rows[1].Cells[2].Value = "REF";
            // OnKeyUp is raised through reflection with Return, which runs the call with the
            // grid's values.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
            Assert.Equal("ObjectGetInfo(2,ALVIMEX.SDK.SceneEnum.ObjectInfo.REF); -> B60", LastOutput);

            // The arguments are kept per class and method: back on the method, the grid has them again.
            methods.SelectedIndex = methods.FindStringExact("SceneGetObjectsNb");
            methods.SelectedIndex = methods.FindStringExact("ObjectGetInfo");
            Assert.Equal("2", grid.Rows[0].Cells[2].Value);
            Assert.Equal("REF", grid.Rows[1].Cells[2].Value);

            // A method that returns nothing: the call is logged with an empty result.
            classes.SelectedIndex = classes.FindStringExact("Appli");
            methods.SelectedIndex = methods.FindStringExact("SetSessionId");
            // Passes the host session's own id, so the call keeps the tab on that live session.
            grid.Rows[0].Cells[2].Value = _editor.Host.SessionId.ToString();
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
            Assert.Equal("SetSessionId(" + _editor.Host.SessionId + "); -> ", LastOutput);
        }

        [Fact]
        public void JavaScriptExecuteNeedsTheScriptControl()
        {
            MainEditorForm form = _editor.Form;
            // A plain JS function, so that the method combo lists it with its parameter names.
            string file = TempSource("Sum.js", "function Sum(a, b) {\n    return a + b;\n}\n");
            OpenTab(form, file);
            Assert.Equal("Sum(a, b)", Field<ComboBox>("cbMethods").Text);

            // A 64-bit process creates no script control: the call fails and Output says so.
            Assert.Null(form.ScriptOcx);
            Pick("miCodeExecute");
            Assert.StartsWith("Sum(a, b) -> Object reference not set to an instance of an object", LastOutput);

            // As in a 32-bit process: the script runs, with the parameters' names as the arguments' text.
            form.ScriptOcx = new MSScriptControl.ScriptControl { Language = "JScript" };
            Pick("miSave");
            Pick("miCodeExecute");
            Assert.Equal("Sum(a, b) -> a b", LastOutput);
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
