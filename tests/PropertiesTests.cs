// Tests of the Properties plugin (ALVIMEX.Plugin.Properties.dll): its object menu from Host.exe, and its
// windows on the host model's open scene (bin/Sample.scn), as a person uses them.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALVIMEX.Model;
using ALVIMEX.Plugin.Properties;
using ALVIMEX.SDK;
using Xunit;
using PropertiesPlugin = ALVIMEX.Plugin.Properties.Plugin;

namespace ALVIMEX.Tests
{
    public class PropertiesTests
    {
        /// <summary>
        /// The plugin is listed under both sections, so the host loads it and runs it in its
        /// default domain. Lines end in \n only.
        /// </summary>
        private const string SpaceIni = "[Plugins]\nALVIMEX.Plugin.Properties.dll=1\n[PluginsInDefaultDomain]\nALVIMEX.Plugin.Properties.dll=1\n";

        private static string RunHost(string commands)
        {
            return HostTests.RunHost(SpaceIni, commands, null, "ALVIMEX.dll", "ALVIMEX.Plugin.Properties.dll");
        }

        [Fact]
        public void ObjectMenuHoldsTheFourItemsBeforeInfosAndEachCallsItsMethod()
        {
            // The script selects object 2 (the base unit, per the next test), opens the object
            // menu, picks Session Properties and quits. Each command takes one line.
            string output = RunHost("select 2\ncontext Session Properties\nquit\n");

            // The pattern requires the four plugin items in this order, each with any numeric id
            // and separated only by whitespace, directly before the host's Infos item with its
            // fixed id 2401. An item placed after Infos, or a change in order, fails the match.
            Assert.Matches(@"OnObjectContextualMenuBefore ALVIMEX.Plugin.Properties.dll -> True\s+"
                + @"object menu \| \d+ Set Article as Origin -> ALVIMEX.Plugin.Properties.dll Plugin.SetArticleAsOrigin\s+"
                + @"object menu \| \d+ Article Properties -> ALVIMEX.Plugin.Properties.dll Plugin.ShowArticleProperties\s+"
                + @"object menu \| \d+ Article Explorer -> ALVIMEX.Plugin.Properties.dll Plugin.ShowArticleExplorer\s+"
                + @"object menu \| \d+ Session Properties -> ALVIMEX.Plugin.Properties.dll Plugin.SessionProperties\s+"
                + @"object menu \| 2401 Infos", output);
            // The menu pick must reach the plugin method, and that method must return true.
            Assert.Contains("SessionProperties ALVIMEX.Plugin.Properties.dll -> True", output);
        }

        [Fact]
        public void SetArticleAsOriginMovesTheReferencePointToTheObject()
        {
            // The Infos of object 1 are read before and after object 2 becomes the origin, so the
            // same query shows the shift.
            string output = RunHost("select 1\ncontext Infos\nselect 2\ncontext Set Article as Origin\nselect 1\ncontext Infos\nquit\n");
            // Only the output after the SetArticleAsOrigin call is kept, so the check below cannot
            // match the first Infos print. If the call is not logged, IndexOf gives -1 and
            // Substring throws.
            string after = output.Substring(output.IndexOf("SetArticleAsOrigin ALVIMEX.Plugin.Properties.dll -> True"));

            // The wall stands at (0, 0), the base unit at (0, 100).
            Assert.Contains("info POSY=0", output.Substring(0, output.IndexOf("> select 2")));
            // With the base unit's (0, 100) as the new origin, the wall's Y becomes 0 − 100 =
            // −100.
            Assert.Contains("info POSY=-100", after);
        }

        /// <summary>The open scene, a host window, the plugin as the host made it; each selection as the host fires it.</summary>
        private sealed class HostSession : IDisposable
        {
            /// <summary>
            /// The host's own Appli. Its SessionId is the session that the scene, every call block
            /// and the plugin's Appli use.
            /// </summary>
            public readonly Appli Appli = new Appli("SDK_default_kdsqlite");
            /// <summary>
            /// The window handle goes into every call block, and the tests compare each opened
            /// form's Owner with this window.
            /// </summary>
            public readonly Form Window = new Form { Text = "Host" };
            public readonly PropertiesPlugin Plugin;

            public HostSession()
            {
                // Loads Sample.scn from the host model's executable folder into this session. The
                // fixture stops here if the load fails.
                Assert.True(Scene.FileLoad(Path.Combine(HostModel.Instance.ExeDir, "Sample.scn")));
                Window.Show();
                // The plugin's appli takes the first open session, as in the host; other tests of this process may keep older ones.
                Plugin = new PropertiesPlugin();
                // Frees the session the plugin's Appli picked, then points it at this session so
                // the plugin and the test read the scene loaded above.
                Module1.APP_Free(Plugin.CurrentAppli.SessionId);
                Plugin.CurrentAppli.SetSessionId(Appli.SessionId);
            }

            /// <summary>
            /// Looked up again from the host model on each access, so it always gives the session's
            /// current scene.
            /// </summary>
            public SceneDoc Scene { get { return HostModel.Instance.GetSession(Appli.SessionId).Scene; } }

            /// <summary>
            /// Builds the parameter block that the plugin's entry points take: session id, owner
            /// window handle, active object and 0. It returns the int the plugin methods accept.
            /// </summary>
            public int Block()
            {
                // The active object is read when the block is built. A block made before a
                // selection change carries the old object.
                return HostModel.Instance.IssueCallParams(Appli.SessionId, Window.Handle.ToInt64(), Scene.GetActiveObject(), 0);
            }

            /// <summary>
            /// Sets the active object first and only then fires OnSelectionChangeAfter, so the
            /// block the plugin receives names the new object.
            /// </summary>
            public void Select(int id)
            {
                Assert.True(Scene.SetActiveObject(id));
                Assert.True(Plugin.OnSelectionChangeAfter(Block()));
            }

            /// <summary>
            /// pick is a plugin entry point such as ShowArticleProperties, and it must return true.
            /// </summary>
            public T Open<T>(Func<int, bool> pick) where T : Form
            {
                Assert.True(pick(Block()));
                // Runs pending window messages so the form the plugin showed has settled before
                // the lookup.
                Application.DoEvents();
                // Single throws when no form of type T is open or when more than one is, so a
                // duplicate window fails the test.
                return Application.OpenForms.OfType<T>().Single();
            }

            public void Dispose()
            {
                // The list is copied first because disposing a form removes it from OpenForms.
                // This covers the host Window as well as the plugin's forms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    form.Dispose();
                // The Appli is disposed after the forms, so its session is released last.
                Appli.Dispose();
            }
        }

        /// <summary>
        /// Climbs from the selected item to the root, then searches the rows of every category one
        /// level below it.
        /// </summary>
        private static GridItem Row(PropertyGrid grid, string label)
        {
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
                root = root.Parent;
            // Every top-level item is taken as a category. Single throws if the label is missing
            // or appears in two categories.
            return root.GridItems.Cast<GridItem>().SelectMany(category => category.GridItems.Cast<GridItem>()).Single(row => row.Label == label);
        }

        /// <summary>A person types a value into a row of the grid and leaves it.</summary>
        private static void Types(PropertyGrid grid, string label, string value)
        {
            GridItem row = Row(grid, label);
            object[] args = { value, null };
            // Calls SetValue(object, out string) on the row's runtime type, as typing does. When
            // it returns false, args[1] holds the error text, which becomes the assertion message.
            Assert.True((bool)row.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(row, args), (string)args[1]);
        }

        /// <summary>A person presses a key while the control has the focus.</summary>
        private static void Presses(Control control, Keys key)
        {
            // A key-down message for the control's own handle, with the key code as wParam.
            Message message = Message.Create(control.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)(int)key, IntPtr.Zero);
            // Calling the protected WndProc directly sends the key through the control's handling
            // with no message loop or real focus.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { message });
        }

        [Fact]
        public void ArticlePropertiesWritesEditsToTheObjectAndFollowsTheSelection()
        {
            using (HostSession host = new HostSession())
            {
                // Object 2 is selected before the window opens, so the window starts on it.
                host.Select(2);
                ArticleProperties form = host.Open<ArticleProperties>(host.Plugin.ShowArticleProperties);
                Assert.Same(host.Window, form.Owner);
                Assert.Equal(2, ((Article)form.ArticlePropertyGrid.SelectedObject).ObjectId);

                // Values are typed as text and read back from the scene as strings, which shows
                // that each edit reached the object.
                Types(form.ArticlePropertyGrid, "DimensionX", "650");
                Types(form.ArticlePropertyGrid, "Layer", "3");
                Assert.Equal("650", host.Scene.ObjectGetInfo(2, SceneEnum.ObjectInfo.DIMX));
                Assert.Equal("3", host.Scene.ObjectGetInfo(2, SceneEnum.ObjectInfo.LAYER));
                Assert.Equal(2, host.Scene.Requests.Count(request => request == "ViewRefresh"));

                // The already open window follows a new selection without being reopened.
                host.Select(3);
                Assert.Equal(3, ((Article)form.ArticlePropertyGrid.SelectedObject).ObjectId);

                // Esc hides the window and keeps its place.
                Presses(form.ArticlePropertyGrid, Keys.Escape);
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                // Reached by reflection in the plugin assembly: first the static Default instance,
                // then its ArticlePropertiesWindowLocation value.
                Type settings = typeof(ArticleProperties).Assembly.GetType("ALVIMEX.Plugin.Properties.Properties.Settings");
                object values = settings.GetProperty("Default").GetValue(null);
                // After Esc, the stored location must equal the hidden form's location.
                Assert.Equal(form.Location, settings.GetProperty("ArticlePropertiesWindowLocation").GetValue(values));
            }
        }

        [Fact]
        public void ArticleExplorerShowsTheSubObjectsAndSelectsTheClickedOne()
        {
            using (HostSession host = new HostSession())
            {
                host.Select(2);
                ArticleExplorerForm form = host.Open<ArticleExplorerForm>(host.Plugin.ShowArticleExplorer);
                TreeView tree = Person.Field<TreeView>(form, "ArticleTreeView");
                Assert.Same(host.Window, form.Owner);

                // The property chosen in the combo stands beside each node.
                ComboBox property = Person.Field<ComboBox>(form, "cbProperty");
                // Choosing DimensionX makes each node show that value in brackets. For example,
                // "Base unit 600" shows [600].
                property.SelectedItem = property.Items.Cast<PropertyInfoItem>().Single(item => item.PropertyInfo.Name == "DimensionX");
                // The root is the selected object and its children are its sub-objects. Object 2
                // has one child, the door, with 596.
                Assert.Equal("Base unit 600 [600]", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Door [596]" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));

                // A click on a node selects its object in the host.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // Setting SelectedNode alone, as a click does, makes object 4 active, sends
                // ObjectSelect 4 as the latest scene request and moves the form's grid to it.
                Assert.Equal(4, host.Scene.GetActiveObject());
                Assert.Equal("ObjectSelect 4", host.Scene.Requests.Last());
                Assert.Equal(4, ((Article)form.ArticlePropertyGrid.SelectedObject).ObjectId);

                // Goes up to the host object, the wall, which lists both units as its children.
                Person.Field<Button>(form, "goToHostButton").PerformClick();
                Assert.Equal("Wall [3600]", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Base unit 600 [600]", "Wall unit 600 [600]" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));

                // A selection made in the host resets the tree's root to the door.
                host.Select(4);
                Assert.Equal("Door [596]", tree.Nodes[0].Text);
                Person.Field<Button>(form, "goToParentButton").PerformClick();
                Assert.Equal("Base unit 600 [600]", tree.Nodes[0].Text);

                // Refresh rebuilds the tree from the host's active object, which is still 4, so
                // the door becomes the root again.
                Person.Field<Button>(form, "Refresh").PerformClick();
                Assert.Equal("Door [596]", tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void SessionPropertiesShowsTheSessionReadOnly()
        {
            using (HostSession host = new HostSession())
            {
                host.Select(2);
                SessionProperties form = host.Open<SessionProperties>(host.Plugin.SessionProperties);
                PropertyGrid grid = form.SessionPropertyGrid;

                // Only the session id is compared. The grid's Appli need not be host.Appli itself.
                Assert.Equal(host.Appli.SessionId, ((Appli)grid.SelectedObject).SessionId);
                // The INI path is expected in the host model's executable folder.
                Assert.Equal(Path.Combine(HostModel.Instance.ExeDir, "SPACE.INI"), Row(grid, "SpaceIniFilePath").Value);
                Assert.Equal(host.Appli.GetLanguage(), Row(grid, "Language").Value);
                Assert.True(Row(grid, "CatalogDir").PropertyDescriptor.IsReadOnly);
                // Mono's grid drops the Scene category (see the README); its rows are read as the grid reads them.
                PropertyDescriptorCollection rows = TypeDescriptor.GetProperties(grid.SelectedObject);
                Assert.Equal("Sample kitchen", rows["SceneName"].GetValue(grid.SelectedObject));
                Assert.Equal(4000.0, rows["SceneDimX"].GetValue(grid.SelectedObject));
                Assert.True(rows["SceneFilePath"].IsReadOnly);

                // Closed by the person, it opens again.
                form.Close();
                // After Close, the Single check in Open shows that the plugin made a new window
                // and that only one is listed.
                form = host.Open<SessionProperties>(host.Plugin.SessionProperties);
                Assert.Equal(host.Appli.SessionId, ((Appli)form.SessionPropertyGrid.SelectedObject).SessionId);
            }
        }

        [Fact]
        public void NoItemIsInsertedWithoutAnActiveObject()
        {
            using (HostSession host = new HostSession())
            {
                // Id 0 leaves no object active.
                host.Select(0);
                // The menu is emptied and only Infos is added, so any further item could only come
                // from the plugin.
                HostModel.Instance.ClearContextualMenu();
                HostModel.Instance.AddHostMenuItem(HostMenuItem.ContextualMenu, 0, (int)AppliEnum.ObjectMenuItemsId.INFOS, "&Infos");

                // With no active object the call still returns true, but the menu keeps Infos
                // alone.
                Assert.True(host.Plugin.OnObjectContextualMenuBefore(host.Block()));
                Assert.Equal(new[] { (int)AppliEnum.ObjectMenuItemsId.INFOS }, HostModel.Instance.MenuItems(HostMenuItem.ContextualMenu).Select(item => item.Id));
            }
        }
    }
}
