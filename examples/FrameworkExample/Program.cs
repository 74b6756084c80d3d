/*
 * FrameworkExample: one short example of the plugin framework's helpers that no plugin calls, run on
 * the host stand-in's engine. It opens a session as the host does, opens the example scene, then
 * works as a plugin (AppliComponent) and prints what each helper gives back.
 * Run from the root: MONO_IOMAP=all mono bin/FrameworkExample.exe [data folder]
 */
using System;
using System.IO;
using ALVIMEX.CatalogHelper;
using ALVIMEX.Config;
using ALVIMEX.DataHelper;
using ALVIMEX.DicoHelper;
using ALVIMEX.Maths;
using ALVIMEX.Model;
using ALVIMEX.ScriptHelper;
using ALVIMEX.SDK;
using ALVIMEX.SDKComponent;

namespace FrameworkExample
{
    public static class Program
    {
        private static void Print(string what, object value)
        {
            Console.WriteLine("{0,-44} {1}", what, value);
        }

        public static int Main(string[] args)
        {
            string data = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrameworkExample");
            string work = Path.Combine(Path.GetTempPath(), "FrameworkExample");
            System.IO.Directory.CreateDirectory(work);

            using (Appli host = new Appli("SDK_default_kdsqlite"))
            {
                Print("host: scene opened", host.Scene.FileLoad(Path.Combine(data, "Kitchen.scn")));
                AppliComponent appli = new AppliComponent();

                // Model: the wall's articles, a cylinder and a gizmo placed in the scene.
                Print("Wall.AgainstMeASC", new Wall(appli, 1).AgainstMeASC.ToIds());
                Cylinder cylinder = new Cylinder { Position = new Vec3d(2500, 1500, 0), Dimension = new Vec2d(100, 900) };
                CylinderArticle column = CylinderArticle.AddInScene(appli, cylinder);
                Print("CylinderArticle.AddInScene", column + "at " + column.Position);
                GizmoArticle gizmo = GizmoArticle.AddInScene(appli);
                gizmo.Stick2Article(new Article(appli, 5));
                Print("GizmoArticle.Stick2Article(5)", gizmo.Host.ObjectId + ", at " + gizmo.Position);

                // Carcasse and SidePanel: connector VarString items.
                Carcasse carcasse = new Carcasse(appli, 2);
                SidePanelList panels = new SidePanelList(carcasse.Children);
                carcasse.UseSidePanel(panels.Find(p => p.IsLeft()));
                carcasse.UseSidePanelNeighbour(panels.Find(p => p.IsRight()), "18", "18");
                Print("SidePanel.BuildLeftFilter", appli.GetArticleList(SidePanel.BuildLeftFilter()).ToIds());
                Print("Carcasse VarString", carcasse.VarString);

                // ScriptHelper.VarString on that VarString.
                string[] names, values;
                string offset;
                VarString.ExtractVariableFromVarString(carcasse.VarString, out names, out values);
                Print("VarString TopRightOffset", VarString.ExtractValueFromVarString(names, values, "TopRightOffset", out offset) + " " + offset);

                // DicoModels: read the dico, write its ENG column back.
                appli.Dico.FileLoad(Path.Combine(data, "Kitchen.lng"));
                DicoTable dico = ALVIMEX.DicoHelper.IO.Read(appli.Dico, false, null);
                Print("DicoHelper.IO.Read", dico.Count + " lines, " + dico[1].FRA + " = '" + dico[1].ENG + "'");
                dico[1][dico.Header.IndexOf("ENG")] = "Left side panel";
                ALVIMEX.DicoHelper.IO.Write(appli.Dico, dico, "ENG", null);
                Print("DicoHelper.IO.Write ENG", appli.Dico.GetStringFromKey("Joue gauche", "ENG"));

                // Config.Manufacturing: the CAD directories of a SPACE.INI.
                IniFile spaceIni = new IniFile(Path.Combine(work, "SPACE.INI"));
                spaceIni.WriteValue(Manufacturing.Const.Manufacturing, Manufacturing.Const.CadBinDir, Path.Combine(work, "Cad"));
                spaceIni.WriteValue(Manufacturing.Const.Manufacturing, Manufacturing.Const.CadExportDir, Path.Combine(work, "Export"));
                Print("Config.Manufacturing.GetIniDirs", string.Join(Environment.NewLine + new string(' ', 45), Manufacturing.GetIniDirs(spaceIni)));

                // CatalogHelper: the active block of a catalog, and a resource extracted from it.
                string catalogFile = appli.GetCatalogFilePath("KITCHEN");
                System.IO.Directory.CreateDirectory(appli.CatalogDir);
                File.Copy(Path.Combine(data, "KITCHEN.cat"), catalogFile, true);
                string block, entity;
                appli.Catalog.FileLoad(catalogFile, string.Empty);
                Print("Block.GetActiveBlockName", Block.GetActiveBlockName(appli.Catalog, out block) + " " + block);
                Print("Block.Get3DEntitiesID", Block.Get3DEntitiesID(appli.Catalog, out entity) + " " + entity);
                string logo = Path.Combine(work, "logo.txt");
                Print("Resource.AutoExtractIfNecessary", Resource.AutoExtractIfNecessary(appli, "KITCHEN", string.Empty, logo) + " " + File.ReadAllText(logo).Trim());

                // DataHelper.Reader: a CSV file read by the code itself, then through OleDb (Jet, Windows only).
                Reader prices = new Reader(Path.Combine(data, "Prices.csv"));
                Print("Reader.ReadCSV", prices.ReadCSV() + Environment.NewLine + prices.DataRowsToString());
                if (Type.GetType("Mono.Runtime") == null)
                    Print("Reader.FillFromQuery (OleDb Jet)", prices.FillFromQuery("SELECT * FROM [Prices.csv]"));
                else
                    Print("Reader.FillFromQuery (OleDb Jet)", "not run: Mono has no OleDb, the Jet text driver is Windows only");
            }
            return 0;
        }
    }
}
