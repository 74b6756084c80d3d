/*
 * Stand-in for the host program (not the host itself): Host.exe opens the host's session and scene
 * in the engine stand-in (ALVIMEX.SDK's HostModel), loads the plugins of SPACE.INI through the SDK's
 * own PluginManager, fires their events with call-params blocks, and runs the host's menus. The
 * same actions come as typed lines on standard input, one a line, and each prints what happened:
 *   objects | select ID | context [ITEM] | menus | menu ITEM | plugins | open FILE | save FILE | print | quit
 * Start: MONO_IOMAP=all mono bin/Host.exe [SCENEFILE]   (under xvfb-run -a without a display)
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ALVIMEX.SDK;

namespace ALVIMEX.Host
{
    public class Program
    {
        private const int FileMenu = 0, HelpMenu = 12; // rangs des menus principaux (File ... Help)
        private static readonly string[] s_topMenus = { "File", null, null, null, null, null, null, null, null, null, null, null, "Help" };

        private readonly HostModel _model = HostModel.Instance;
        private long _session;
        private HostForm _form;
        private bool _quitting;
        private string _sceneFile;

        public SceneDoc Scene { get { return _model.GetSession(_session).Scene; } }
        public HostModel Model { get { return _model; } }

        [STAThread]
        public static int Main(string[] args)
        {
            // This process is the host: it makes the one model, it never joins another process's.
            Environment.SetEnvironmentVariable("ALVIMEX_HOST_MODEL", null);
            Program host = new Program();
            host.Start(args.Length > 0 ? args[0] : null);
            Environment.Exit(0);
            return 0;
        }

        private void Start(string sceneFile)
        {
            _session = _model.AllocSession("SPACE");
            _model.AddHostMenuItem(HostMenuItem.MainMenu, FileMenu, (int)AppliEnum.FileMenuItemsId.OPEN, "&Open...");
            _model.AddHostMenuItem(HostMenuItem.MainMenu, FileMenu, (int)AppliEnum.FileMenuItemsId.SAVE_AS, "&Save as...");
            _model.AddHostMenuItem(HostMenuItem.MainMenu, FileMenu, (int)AppliEnum.FileMenuItemsId.WORD_DOC, "&Print the quote");
            _model.AddHostMenuItem(HostMenuItem.MainMenu, FileMenu, (int)AppliEnum.FileMenuItemsId.QUIT, "&Quit");
            _model.AddHostMenuItem(HostMenuItem.MainMenu, HelpMenu, (int)AppliEnum.HelpMenuItemsId.SEND_LOG_FILES, "Send &log files");
            if (!string.IsNullOrEmpty(sceneFile))
                Open(sceneFile);
            else
                Scene.FileNew();

            long window = 0;
            try
            {
                _form = new HostForm(this);
                window = _form.Handle.ToInt64();
            }
            catch (Exception e)
            {
                _form = null;
                Console.WriteLine("host: no window ({0}), typed commands only", e.GetBaseException().Message.Replace(Environment.NewLine, " "));
            }
            _model.SetHostWindow(_session, window);
            Console.WriteLine("host: session {0}, main window {1}", _session, window);

            _model.LoadSpaceIniPlugins();
            _model.FireEvent("OnAppStartAfter");
            Console.WriteLine("host: ready");

            if (_form == null)
            {
                string line;
                while (!_quitting && (line = Console.ReadLine()) != null)
                    Execute(line);
                Quit();
                return;
            }
            _form.RefreshView();
            Thread input = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string command = line;
                    _form.Invoke(new Action(() => Execute(command)));
                }
            });
            input.IsBackground = true;
            input.Start();
            Application.Run(_form);
            Quit();
        }

        /// <summary>Runs one typed command and prints what happened.</summary>
        public void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || _quitting)
                return;
            Console.WriteLine("> " + line);
            int space = line.IndexOf(' ');
            string command = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string arg = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "objects": PrintObjects(); break;
                case "select": Select(ParseId(arg)); break;
                case "context":
                    if (Context() && arg.Length > 0)
                        Pick(HostMenuItem.ContextualMenu, arg);
                    break;
                case "menus": PrintMenus(); break;
                case "menu": Pick(HostMenuItem.MainMenu, arg); break;
                case "plugins": PrintPlugins(); break;
                case "open": Open(arg); break;
                case "save": Save(arg); break;
                case "print": Print(); break;
                case "quit": Quit(); break;
                default:
                    Console.WriteLine("unknown command: {0} (objects, select ID, context [ITEM], menus, menu ITEM, plugins, open FILE, save FILE, print, quit)", command);
                    break;
            }
            if (_form != null && !_quitting)
                _form.RefreshView();
        }

        private static int ParseId(string text)
        {
            int id;
            return int.TryParse(text, out id) ? id : -1;
        }

        public string ObjectLine(int id)
        {
            return string.Format("{0} {1} {2}", id, Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.REF), Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.NAME)).TrimEnd();
        }

        private void PrintObjects()
        {
            foreach (int id in Scene.ObjectIds())
                Console.WriteLine("object " + ObjectLine(id));
        }

        /// <summary>Makes an object the active one and fires OnSelectionChangeAfter.</summary>
        public void Select(int id)
        {
            if (!Scene.SetActiveObject(id))
            {
                Console.WriteLine("select: no object {0}", id);
                return;
            }
            Console.WriteLine("active object " + ObjectLine(id));
            _model.FireEvent("OnSelectionChangeAfter");
        }

        /// <summary>A right-click on the active object: fires OnObjectContextualMenuBefore and lists the object menu.</summary>
        public bool Context()
        {
            int id = Scene.GetActiveObject();
            if (id == 0)
            {
                Console.WriteLine("context: no active object");
                return false;
            }
            _model.ClearContextualMenu();
            _model.AddHostMenuItem(HostMenuItem.ContextualMenu, 0, (int)AppliEnum.ObjectMenuItemsId.INFOS, "&Infos");
            Console.WriteLine("context object " + ObjectLine(id));
            _model.FireEvent("OnObjectContextualMenuBefore");
            foreach (HostMenuItem item in _model.MenuItems(HostMenuItem.ContextualMenu))
                Console.WriteLine("object menu | " + ItemLine(item));
            return true;
        }

        public static string TopMenuName(int rank)
        {
            return rank >= 0 && rank < s_topMenus.Length && s_topMenus[rank] != null ? s_topMenus[rank] : "Menu " + rank;
        }

        public static string ItemText(HostMenuItem item)
        {
            return item.Text.Replace("&", string.Empty);
        }

        private static string ItemLine(HostMenuItem item)
        {
            string line = string.Format("{0} {1}", item.Id, item.Text.Length == 0 ? "----" : ItemText(item));
            if (item.Gray)
                line += " (gray)";
            if (item.DllFileName != null)
                line += string.Format(" -> {0} {1}.{2}", item.DllFileName, item.ClassName, item.MethodName);
            return line;
        }

        private void PrintMenus()
        {
            foreach (HostMenuItem item in _model.MenuItems(HostMenuItem.MainMenu))
                Console.WriteLine("menu {0} | {1}", TopMenuName(item.MenuRank), ItemLine(item));
        }

        /// <summary>Picks an item of the main menu or of the object menu, by id or by text.</summary>
        private void Pick(int kind, string name)
        {
            HostMenuItem found = null;
            foreach (HostMenuItem item in _model.MenuItems(kind))
                if (item.Text.Length > 0 && (item.Id.ToString() == name || string.Equals(ItemText(item).TrimEnd('.'), name.TrimEnd('.'), StringComparison.OrdinalIgnoreCase)))
                    found = item;
            if (found == null)
                Console.WriteLine("menu: no item {0}", name);
            else
                PickItem(found);
        }

        public void PickItem(HostMenuItem item)
        {
            Console.WriteLine("pick {0} {1}", item.Id, ItemText(item));
            if (item.Gray)
                Console.WriteLine("menu: {0} is gray", ItemText(item));
            else if (item.DllFileName != null)
                _model.CallMenuItem(item.Id);
            else if (item.Id == (int)AppliEnum.FileMenuItemsId.OPEN || item.Id == (int)AppliEnum.FileMenuItemsId.SAVE_AS)
                AskFile(item.Id == (int)AppliEnum.FileMenuItemsId.OPEN);
            else if (item.Id == (int)AppliEnum.FileMenuItemsId.WORD_DOC)
                Print();
            else if (item.Id == (int)AppliEnum.FileMenuItemsId.QUIT)
                Quit();
            else if (item.Id == (int)AppliEnum.ObjectMenuItemsId.INFOS)
                PrintInfos(Scene.GetActiveObject());
            else
                Console.WriteLine("menu: host item {0} does nothing in this stand-in", item.Id);
        }

        private void AskFile(bool open)
        {
            if (_form == null)
            {
                Console.WriteLine(open ? "menu: type open FILE" : "menu: type save FILE");
                return;
            }
            FileDialog dialog = open ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
            dialog.Filter = "Scene (*.scn)|*.scn|*.*|*.*";
            if (dialog.ShowDialog(_form) == DialogResult.OK)
            {
                if (open)
                    Open(dialog.FileName);
                else
                    Save(dialog.FileName);
            }
        }

        private void PrintInfos(int id)
        {
            foreach (SceneEnum.ObjectInfo info in Enum.GetValues(typeof(SceneEnum.ObjectInfo)))
            {
                string value = Scene.ObjectGetInfo(id, info);
                if (value.Length > 0)
                    Console.WriteLine("info {0}={1}", info, value);
            }
        }

        private void PrintPlugins()
        {
            for (int rank = 0; rank < _model.GetPluginsNb(); rank++)
            {
                string error = _model.PluginGetTextOfExceptionOnLoad(rank);
                Console.WriteLine("plugin {0} {1} enabled={2} loaded={3}{4}", rank, _model.PluginGetInfo(rank, (int)AppliEnum.PluginInfo.PATH),
                    _model.PluginGetInfo(rank, (int)AppliEnum.PluginInfo.IS_ENABLED), _model.PluginGetInfo(rank, (int)AppliEnum.PluginInfo.IS_LOADED),
                    error.Length == 0 ? string.Empty : " error=" + error.Replace("\r", string.Empty).Replace("\n", " "));
            }
        }

        private void Open(string file)
        {
            if (Scene.FileLoad(file))
            {
                _sceneFile = Path.GetFullPath(file);
                Console.WriteLine("scene {0}: {1} objects", Path.GetFullPath(file), Scene.ObjectIds().Length);
            }
            else
                Console.WriteLine("open: cannot read {0}", file);
            if (_form != null)
                _form.FillObjects();
        }

        private void Save(string file)
        {
            if (Scene.FileSave(file))
            {
                _sceneFile = Path.GetFullPath(file);
                Console.WriteLine("saved " + _sceneFile);
            }
            else
                Console.WriteLine("save: cannot write " + file);
        }

        /// <summary>
        /// As the host does: generates the quote (a table whose first row reads Vignette, Désignation,
        /// Dimensions, F., then a row per object with a reference: reference, name, sizes, handing),
        /// opens it in Word, fires OnFilePrintWordDocGenerated, then writes the document out beside
        /// the scene.
        /// </summary>
        private void Print()
        {
            Word.Document quote = new Word.ApplicationClass().Documents.Add();
            System.Collections.Generic.List<int> rows = new System.Collections.Generic.List<int>();
            foreach (int id in Scene.ObjectIds())
                if (Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.REF).Length > 0)
                    rows.Add(id);
            Word.Table table = quote.Tables.Add(rows.Count + 1, 4);
            string[] titles = { "Vignette", "Désignation", "Dimensions", "F." };
            for (int column = 1; column <= 4; column++)
                table.Cell(1, column).Range.Text = titles[column - 1];
            for (int row = 2; row <= rows.Count + 1; row++)
            {
                int id = rows[row - 2];
                table.Cell(row, 1).Range.Text = Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.REF);
                table.Cell(row, 2).Range.Text = Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.NAME);
                table.Cell(row, 3).Range.Text = string.Format("{0} x {1} x {2}", Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.DIMX),
                    Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.DIMY), Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.DIMZ));
                table.Cell(row, 4).Range.Text = Scene.ObjectGetInfo(id, SceneEnum.ObjectInfo.HANDING);
            }
            Console.WriteLine("print: quote generated, {0} rows", rows.Count);
            _model.FireEvent("OnFilePrintWordDocGenerated");
            string file = _sceneFile == null ? Path.Combine(_model.ExeDir, "Quote.txt") : Path.ChangeExtension(_sceneFile, ".quote.txt");
            quote.SaveAs(file);
            Console.WriteLine("print: quote written to {0}", file);
        }

        /// <summary>OnAppQuitBefore, then OnPluginUnload on each plugin, then the session is freed.</summary>
        public void Quit()
        {
            if (_quitting)
                return;
            _quitting = true;
            _model.FireEvent("OnAppQuitBefore");
            _model.UnloadPlugins();
            Module1.APP_Free(_session);
            Console.WriteLine("quit: session {0} freed", _session);
            if (_form != null)
                Application.ExitThread();
        }
    }
}
