// Tests of the plugin framework (ALVIMEX.dll) as a plugin uses it on the host's open scene.
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ALVIMEX.FilterBuilder;
using ALVIMEX.Model;
using ALVIMEX.Plugin;
using ALVIMEX.SDK;
using ALVIMEX.SDKComponent;
using Microsoft.CSharp;
using Xunit;

namespace ALVIMEX.Tests
{
    /// <summary>
    /// Checks the framework's Article, Articles, filter and helper classes against scene, catalog
    /// and dico files that each test writes to the temp folder. Each test opens an Appli on the SDK
    /// side and loads its files through HostModel's session for that Appli. It then builds an
    /// AppliComponent, which picks up the same session id, so framework reads and writes land on
    /// the host's scene. Positions go through the scene's units, and dimensions also go through the
    /// catalog's unit once a catalog is loaded. The lifecycle test compiles a source plugin and
    /// runs it through HostTests.RunHost, and the licence test has Person answer a modal message.
    /// </summary>
    public class FrameworkTests
    {
        // Scene units: 1 unit of 10 divisions, so positions are in tenths of a millimetre.
        private const string KitchenScene = @"[Scene]
NAME=Kitchen
UNITVALUE=1
UNITDIVISIONSNB=10

[Object 1]
NAME=Base unit 600
REF=B60
CATALOGFILENAME=KITCHEN.cat
BLOCKCODE=BAS
LAYER=2
DIMX=600
DIMY=560
DIMZ=720
POSX=1500
POSY=0
POSZ=1000
ANGLEXY=90
ISVALID=1
ISPLACED=1
VARSTRING=TopLeftOn:=0|C55:=10

[Object 2]
PARENT=1
NAME=Door
CATALOGFILENAME=KITCHEN.cat
BLOCKCODE=DOOR
ISVALID=1
ISPLACED=1

[Object 3]
HOST=1
NAME=Handle
CATALOGFILENAME=KITCHEN.cat
BLOCKCODE=HANDLE
ISVALID=1
ISPLACED=1

[Object 4]
NAME=Base unit 400
REF=B40
CATALOGFILENAME=KITCHEN.cat
BLOCKCODE=BAS
LAYER=2
DIMX=400
POSX=9000
ISVALID=1
ISPLACED=1

[Object 5]
NAME=Base unit 300
REF=B30
CATALOGFILENAME=KITCHEN.cat
BLOCKCODE=BAS
LAYER=5
DIMX=300
POSX=12000
ISVALID=1
ISPLACED=1
";

        [Fact]
        public void ArticlesReadAndWriteTheirObjectsOnTheOpenScene()
        {
            // The inch test below rewrites this same temp file before it loads it.
            string sceneFile = Path.Combine(Path.GetTempPath(), "FrameworkTests_Kitchen.scn");
            File.WriteAllText(sceneFile, KitchenScene);
            using (Appli host = new Appli("SDK_default_kdsqlite"))
            {
                Assert.True(HostModel.Instance.GetSession(host.SessionId).Scene.FileLoad(sceneFile));
                AppliComponent appli = new AppliComponent();
                // The component is never given a session, yet it picks up the one the Appli above
                // opened.
                Assert.Equal(host.SessionId, appli.SessionId);

                // Infos, in millimetres through the scene's units.
                Article unit = new Article(appli, 1);
                Assert.Equal("Base unit 600", unit.Name);
                Assert.Equal("B60", unit.Ref);
                Assert.Equal(2, unit.Layer);
                // DIMX=600 reads back as 600, so the 10 divisions apply to positions and not to
                // dimensions here, where no catalog is loaded.
                Assert.Equal(600.0, unit.DimensionX);
                // POSX=1500 at 10 divisions per unit reads as 150 mm, and POSZ=1000 reads as 100
                // mm.
                Assert.Equal(150.0, unit.PositionX);
                Assert.Equal(100.0, unit.PositionZ);
                Assert.Equal(90.0, unit.AngleOXY);
                unit.Layer = 3;
                // Writing 200 mm stores 2000 in the scene, which reverses the read: millimetres
                // times 10.
                unit.PositionX = 200;
                unit.AngleOXY = 45;
                Assert.Equal("3", appli.Scene.ObjectGetInfo(1, SceneEnum.ObjectInfo.LAYER));
                Assert.Equal("2000", appli.Scene.ObjectGetInfo(1, SceneEnum.ObjectInfo.POSX));
                Assert.Equal(45.0, unit.AngleOXY);

                // Parent, host and sub-objects.
                Assert.Null(unit.Parent);
                // Object 2 names 1 as PARENT and object 3 names 1 as HOST. Children follows
                // PARENT, Hosted follows HOST, and GetSubObjectList with an empty filter returns
                // both, sorted here so their order does not matter.
                Assert.Equal(1, new Article(appli, 2).Parent.ObjectId);
                Assert.Equal(1, new Article(appli, 3).Host.ObjectId);
                Assert.Equal(new[] { 2 }, unit.Children.Select(a => a.ObjectId));
                Assert.Equal(new[] { 3 }, unit.Hosted.Select(a => a.ObjectId));
                Assert.Equal(new[] { 2, 3 }, unit.GetSubObjectList(string.Empty).Select(a => a.ObjectId).OrderBy(id => id));

                // VarString items.
                Assert.Equal("10", unit.GetVarStringItem("C55"));
                Assert.True(unit.SetVarStringItem("TopLeftOn", "1"));
                // The write changes the object's VARSTRING, so the next read sees 1.
                Assert.Equal("1", unit.GetVarStringItem("TopLeftOn"));

                // Lists: built from catalog and block, filtered and sorted by the engine's filter strings.
                Articles bases = new Articles(appli, "KITCHEN.cat", "BAS");
                // Objects 1, 4 and 5 share catalog KITCHEN.cat and block BAS, while the door and
                // the handle have other blocks.
                Assert.Equal(new[] { 1, 4, 5 }, bases.Select(a => a.ObjectId));
                // With ComparisonOperator "<>" the clause keeps objects whose LAYER is not 5.
                // Object 1 is on layer 3 by now because of the write above.
                FilterClauseDict notOnLayer5 = new FilterClauseDict { ComparisonOperator = "<>" };
                notOnLayer5.Add(SceneEnum.ObjectInfo.LAYER, 5);
                FilterClauseDict byPosXDesc = new FilterClauseDict();
                byPosXDesc.Add(SceneEnum.ObjectInfo.POSX, "DESC");
                Articles sorted = bases.Filtered(notOnLayer5.ToFilterClause()).Sort(byPosXDesc.ToOrderByClause());
                // Objects 1 (POSX now 2000 raw) and 4 (9000) remain, and sorting POSX in DESC
                // order puts 4 first.
                Assert.Equal(new[] { 4, 1 }, sorted.Select(a => a.ObjectId));
            }
        }

        [Fact]
        public void InchCatalogDimensionsAndDeletionKeepingTheSelection()
        {
            string sceneFile = Path.Combine(Path.GetTempPath(), "FrameworkTests_Kitchen.scn");
            string catalogFile = Path.Combine(Path.GetTempPath(), "KITCHEN.cat");
            File.WriteAllText(sceneFile, KitchenScene);
            // UNITRANK holds the integer value of INCHDECIMAL, so the catalog's lengths are taken
            // as inches.
            File.WriteAllText(catalogFile, "[Catalog]\nNAME=Kitchen\nUNITRANK=" + (int)CatalogEnum.UnitId.INCHDECIMAL + "\n");
            using (Appli host = new Appli("SDK_default_kdsqlite"))
            using (AppliComponent appli = new AppliComponent())
            {
                Assert.True(HostModel.Instance.GetSession(host.SessionId).Scene.FileLoad(sceneFile));
                Assert.True(HostModel.Instance.GetSession(host.SessionId).Catalog.FileLoad(catalogFile, string.Empty));

                // The catalog's dimensions are in inches.
                Assert.Equal(600 * 25.4, new Article(appli, 1).DimensionX, 6);

                // Deleting a list keeps what the person had selected; ids that cannot be selected delete nothing.
                Assert.True(appli.Scene.SelectionSetList("4"));
                Assert.True(appli.SceneComponent.DeleteArticleList(new Articles(appli, "5")));
                Assert.Equal("4", appli.Scene.SelectionGetList());
                // Id 99 is not in the scene, so nothing is deleted and the call answers false.
                Assert.False(appli.SceneComponent.DeleteFromIdList("99"));
            }
            // The catalog was written to the shared temp folder and is removed only after the host
            // and the component are disposed.
            File.Delete(catalogFile);
        }

        // A plugin on PluginBase, as the repo's plugins set their items and their form; its DLL is named after its namespace.
        private const string LifePlugin = @"
using System;
using System.Windows.Forms;
using ALVIMEX.Plugin;
using ALVIMEX.SDK;
namespace FrameworkLife
{
    public class Plugin : PluginBase
    {
        public Plugin() : base(false)
        {
            MenuItem = new MainAppMenuItem(2907, ""Life Window"", AssemblyFileName, ""Plugin"", ""CallMe"");
            ContextualMenuItem = new MainAppContextualMenuItem(2401, ""Life Item"", AssemblyFileName, ""Plugin"", ""CallMe"");
        }
        public string CallMe(int block)
        {
            if (Form == null)
                CreateForm(typeof(LifeForm), out Form);
            else
                ShowForm(Form);
            return Form.Text + "" shown "" + Form.Visible + "", scene "" + CurrentAppli.SceneName;
        }
    }
    public class LifeForm : Form
    {
        public LifeForm(PluginBase plugin)
        {
            Text = plugin.AssemblyFileName;
            FormClosed += delegate
            {
                int left = 0;
                foreach (HostMenuItem item in HostModel.Instance.MenuItems(HostMenuItem.MainMenu))
                    left += item.DllFileName == Text ? 1 : 0;
                foreach (HostMenuItem item in HostModel.Instance.MenuItems(HostMenuItem.ContextualMenu))
                    left += item.DllFileName == Text ? 1 : 0;
                Console.WriteLine(""form closed, items of the plugin in the host's menus: "" + left);
            };
        }
    }
}";

        [Fact]
        public void PluginOnPluginBaseLivesFromLoadToUnloadInTheHost()
        {
            string bin = Path.GetDirectoryName(typeof(Appli).Assembly.Location);
            // RunHost copies the extra files it is given from this bin folder, so the plugin is
            // compiled straight into it.
            CompilerParameters parameters = new CompilerParameters(new[] { Path.Combine(bin, "ALVIMEX.dll"), Path.Combine(bin, "ALVIMEX.SDK.dll"), "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll" }, Path.Combine(bin, "FrameworkLife.dll"));
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(parameters, LifePlugin).Errors);

            // The commands list the menus, pick the main item, select object 1, pick the
            // contextual item and quit.
            string output = HostTests.RunHost("[Plugins]\nFrameworkLife.dll=1\n", "menus\nmenu Life Window\nselect 1\ncontext Life Item\nquit\n", null, "ALVIMEX.dll", "FrameworkLife.dll");

            Assert.Contains("OnPluginLoad FrameworkLife.dll -> True", output);
            Assert.Contains("OnAppStartAfter FrameworkLife.dll -> True", output);
            // Each item shows once with an id the host assigned, followed by a line with the id
            // the plugin passed.
            Assert.Matches(@"menu Help \| \d+ Life Window -> FrameworkLife.dll Plugin.CallMe\s+menu Help \| 2907 ", output);
            Assert.Matches(@"object menu \| \d+ Life Item -> FrameworkLife.dll Plugin.CallMe\s+object menu \| 2401 ", output);
            // The menu item creates the form, the contextual item shows it again.
            Assert.Equal(2, Regex.Matches(output, "CallMe FrameworkLife.dll -> FrameworkLife.dll shown True, scene Sample kitchen").Count);
            // The form's FormClosed handler counts the plugin's items still in both host menus.
            // The count is 0 and the form closes between OnAppQuitBefore and OnPluginUnload, so
            // the items are gone before the form closes.
            Assert.Matches(@"OnAppQuitBefore FrameworkLife.dll -> True\s+form closed, items of the plugin in the host's menus: 0\s+OnPluginUnload FrameworkLife.dll -> True", output);
        }

        [Fact]
        public void StartWithNoSessionShowsTheLicenceMessageAndAnswersFalse()
        {
            // Other tests of this process may hold a session; this plugin's appli holds none, as when the host has none.
            PluginBase plugin = new PluginBase();
            plugin.CurrentAppli.SetSessionId(0);

            // The message is modal: a person reads it and closes it.
            bool started = true;
            // The call runs on this thread and blocks on the modal box until Person's thread finds
            // it and closes it. started begins as true, so the False assertion shows the call
            // really returned false.
            Tuple<string, string> message = Person.ClosesTheMessageOf(() => started = plugin.OnAppStartAfter(0));
            Assert.False(started);
            Assert.Equal("ALVIMEX.SDK can't detect a valid licence (hardware key or hours)", message.Item2);
        }

        // The framework's helpers on the open scene and its dico: an id list, a price, a VarString, a dico write.
        [Fact]
        public void HelpersReadTheSceneAndWriteTheDico()
        {
            string sceneFile = Path.Combine(Path.GetTempPath(), "FrameworkTests_Helpers.scn");
            // Only ids 1 and 4 exist. The dico is tab-separated with a header row Ident, FRA, ENG,
            // and its second entry has an empty ENG.
            File.WriteAllText(sceneFile, "[Scene]\nNAME=Helpers\n[Object 1]\nNAME=Base unit\nKEYWORD.PRICE=1,234.50\nVARSTRING=TopLeftOn:=0|C55:=10|\n[Object 4]\nNAME=Wall unit\nKEYWORD.PRICE=100\n");
            string dicoFile = Path.Combine(Path.GetTempPath(), "FrameworkTests_Helpers.lng");
            File.WriteAllText(dicoFile, "KEYLANGUAGE=FRA\nIdent\tFRA\tENG\n1\tMeuble bas\tBase unit\n2\tJoue gauche\t\n");
            using (Appli host = new Appli("SDK_default_kdsqlite"))
            {
                Assert.True(HostModel.Instance.GetSession(host.SessionId).Scene.FileLoad(sceneFile));
                // The framework's appli holds the session too; it lets it go at the end, as the host's other tests need.
                using (AppliComponent appli = new AppliComponent())
                {
                    // An id list that names an id twice, and an amount with a group separator.
                    ObjectInfoListFilter ids = new ObjectInfoListFilter("1,4,1") { LogicalOperator = "OR" };
                    string found = appli.Scene.SceneGetObjectIdList(null, ids.ToFilterClause());
                    Assert.Equal("1,4", found);
                    // 1234.50 + 100 = 1334.5, so the comma is taken as a group separator and not
                    // as a decimal point.
                    Assert.Equal(1334.5, Articles.SumObjectKeywordInfo(new Articles(appli, found), "PRICE"));

                    // A VarString that ends with its separator.
                    string[] names, values;
                    string c55;
                    Assert.True(ScriptHelper.VarString.ExtractVariableFromVarString(new Article(appli, 1).VarString, out names, out values));
                    Assert.True(ScriptHelper.VarString.ExtractValueFromVarString(names, values, "C55", out c55));
                    Assert.Equal("10", c55);

                    // The dico's ENG column written back, picked among several language codes.
                    Assert.True(appli.Dico.FileLoad(dicoFile));
                    DicoHelper.DicoTable dico = DicoHelper.IO.Read(appli.Dico, false, null);
                    // Row 1 is the Joue gauche entry, whose ENG cell was empty, and the column is
                    // located by its header name.
                    dico[1][dico.Header.IndexOf("ENG")] = "Left side panel";
                    // "FRA;ENG" lists several language codes; the lookup below uses the FRA text
                    // as key, FRA being the file's KEYLANGUAGE.
                    Assert.True(DicoHelper.IO.Write(appli.Dico, dico, "FRA;ENG", null));
                    Assert.Equal("Left side panel", appli.Dico.GetStringFromKey("Joue gauche", "ENG"));
                }
            }
        }
    }
}
