/*
 * Hosts a developer window in which source files open as tabs of QWhale syntax editors, each given
 * a lexer chosen from its file type, while a fixed Test SDK tab drives reflection calls against
 * the host application's SDK objects. Parser reparse events, tab switches and caret moves all flow
 * into UpdateCodeWindows and UpdateControls, which refill the error list, the class and method
 * combos, the explorer tree and the toolbar. The two combos are shared by both modes: on source
 * pages they hold syntax nodes, and on the SDK tab they hold reflection items. The updateCount
 * counter, and detaching their SelectedIndexChanged handlers, keep programmatic refills from
 * acting like user picks. ExecuteCode runs JavaScript in the Script Control, compiles C# or VB and
 * invokes it by reflection, or calls an SDK method with arguments from GridControler, whose values
 * are kept in user settings per class and method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QWhale.Editor;
using QWhale.Editor.Dialogs;
using QWhale.Editor.TextSource;
using QWhale.Syntax;
using QWhale.Syntax.Lexer;
using QWhale.Syntax.Parsers;
using NetNodeType = QWhale.Syntax.CodeCompletion.NetNodeType;

namespace SyntaxEditor
{
    /// <summary>
    /// A close by the user only hides this form (see MainEditorForm_FormClosing), so one instance
    /// lives across openings and keeps its tabs, call history and grid values.
    /// </summary>
    public class MainEditorForm : Form
    {
        /// <summary>
        /// Set when a text editing control is shown in the parameter grid and cleared when Tab is
        /// released; dataGridView1_KeyUp reads it to decide whether Tab stays on the current row
        /// (increment 0) or moves to the next one (increment 1).
        /// </summary>
        private bool IsCellEditing;
        /// <summary>
        /// Set after a save so that the next JavaScript run pushes the editor text into the Script
        /// Control again; JavascriptSourceReload clears it only when AddCode succeeds.
        /// </summary>
        private bool NeedSourceLoad;
        private const string sOpenExplorer = "{0} Code Explorer";
        /// <summary>
        /// Cache for IsPotentiallyAPlugin, keyed by file name, or by the editor's hash code for
        /// unnamed buffers; only positive results are stored, so a buffer without event names is
        /// scanned again on every call.
        /// </summary>
        private Dictionary<string, bool> _dictPlugin;
        private ALVIMEX.Plugin.DeveloperTools.Plugin _plugin;
        /// <summary>
        /// Wraps dataGridView1 for the Test SDK tab: it fills rows from a MethodInfo, reads typed
        /// values back and turns them into argument arrays or parameter strings.
        /// </summary>
        private GridControler _gridControler;
        /// <summary>
        /// Builds tvSyntax from the active parser's tree; its items table also feeds DoCustomDraw,
        /// which colours identifiers that appear in the explorer.
        /// </summary>
        private SampleExplorer _explorer;
        /// <summary>
        /// Editor settings shared by every tab; created in frmMain_Load, applied to each editor by
        /// UpdateEdit and written to GlobalSettings.xml when the form closes, so no editor can be
        /// created before the form has loaded.
        /// </summary>
        private SyntaxSettings _globalSettings;
        private SyntaxNodes _references;
        /// <summary>
        /// COM Script Control that runs JavaScript buffers; it is only created in 32-bit processes,
        /// and while it is null JavascriptSourceReload returns at once.
        /// </summary>
        private MSScriptControl.ScriptControl _scriptOcx;
        /// <summary>
        /// Re-entrancy counter: UpdateClasses and UpdateMethods raise it while they set
        /// SelectedIndex in code, and both SelectedIndexChanged handlers return early while it is
        /// above zero, so syncing a combo to the caret does not move the caret again.
        /// </summary>
        private int updateCount;
        private IContainer components;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ContextMenuStrip cmEditors;
        private MenuStrip mainMenu;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miNew;
        private ToolStripMenuItem miOpen;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem miSave;
        private ToolStripMenuItem miSaveAs;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem miExit;
        private ToolStripMenuItem miEdit;
        private ToolStripMenuItem miUndo;
        private ToolStripMenuItem miRedo;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem miCut;
        private ToolStripMenuItem miCopy;
        private ToolStripMenuItem miPaste;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem miSelectAll;
        private ToolStripMenuItem miSearch;
        private ToolStripMenuItem miFind;
        private ToolStripMenuItem miReplace;
        private ToolStripMenuItem miTools;
        private ToolStripMenuItem miOptions;
        private ToolStripMenuItem miSamples;
        private ImageList imageList;
        private ContextMenuStrip cmMain;
        private ToolStripMenuItem cmiCut;
        private ToolStripMenuItem cmiCopy;
        private ToolStripMenuItem cmiPaste;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem cmiOpen;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem cmiFind;
        private ToolStripMenuItem cmiReplace;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem cmiOptions;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem cmiAbout;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel sslPosition;
        private ToolStripStatusLabel sslModified;
        private ToolStripStatusLabel sslOverwrite;
        private ToolStripMenuItem cmiRemovePage;
        private ToolStripMenuItem miGoto;
        private ToolStripMenuItem cmiGoto;
        private TabControl tcBottom;
        private TabPage tpSyntaxErrorListView;
        private TabPage tpSdkCallsHistoryListView;
        private Splitter splitter2;
        private ListView syntaxErrorsListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ToolStripMenuItem cmiExecute;
        private ToolStripMenuItem cmiClearLog;
        private TabPage testSdkTabPage;
        public TabControl tcEditors;
        private DataGridView dataGridView1;
        private ComboBox cbClasses;
        private ComboBox cbMethods;
        private TextBox methodWithParams;
        private ListView sdkCallsHistoryListView;
        private ColumnHeader Call;
        private ColumnHeader Result;
        private ToolStrip toolStrip1;
        private ToolStripButton fileSaveButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton fileOpenButton;
        private ToolStripButton editCutButton;
        private ToolStripButton editPasteButton;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton editCopyButton;
        private ToolStripButton pluginUnloadButton;
        private ToolStripButton codeExecuteButton;
        private ToolStripSeparator toolStripSeparator9;
        private Panel pnCombo;
        private ToolStripButton pluginLoadButton;
        private ToolStripButton editUndoButton;
        private ToolStripButton editRedoButton;
        private ToolStripButton pluginReloadButton;
        private ToolStripMenuItem miCode;
        private ToolStripMenuItem miPluginLoad;
        private ToolStripMenuItem miPluginUnload;
        private ToolStripMenuItem miPluginReload;
        private ToolStripMenuItem miCodeExecute;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem miClose;
        private ToolStripMenuItem miAbout;
        private ToolStripMenuItem openFolderToolStripMenuItem;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Label label1;
        private TreeView tvSyntax;
        private TabPage tpSdkCallsHistoryTextBox;
        private RichTextBox sdkCallHistoryTextBox;
        private ContextMenuStrip cmOutput;
        private ToolStripMenuItem cmiClearOutputPage;
        private ToolStripMenuItem copyPathToolStripMenuItem;
        private ContextMenuStrip cmSdkCall;
        private ToolStripMenuItem ClearParameters;

        /// <summary>
        /// Editor of the selected tab, or null when the Test SDK tab is selected, since that page
        /// has no entry in _editors.
        /// </summary>
        public ISyntaxEdit QWhaleSyntaxEditor
        {
            get { return GetActiveSyntaxEdit(); }
        }

        /// <summary>
        /// Settable from outside; the constructor creates a JScript instance only for a 32-bit
        /// process.
        /// </summary>
        public MSScriptControl.ScriptControl ScriptOcx
        {
            get { return _scriptOcx; }
            set { _scriptOcx = value; }
        }

        /// <summary>
        /// Index into imageList used for rows of the error list; InitializeComponent gives image 43
        /// the key "error.bmp".
        /// </summary>
        private int errImageIndex = 43;
        /// <summary>
        /// Maps each source TabPage to its ISyntaxEdit; the Test SDK page is never added, which is
        /// how GetActiveSyntaxEdit and IsSourceCodePageActive tell the two kinds of page apart.
        /// </summary>
        private Hashtable _editors = new Hashtable();
        /// <summary>
        /// Base folder for the schemes and src subfolders; the constructor replaces this start-up
        /// default with the folder of the plugin assembly.
        /// </summary>
        private string _dir = Application.StartupPath + "\\";
        /// <summary>
        /// Assemblies by simple name, consulted by LoadSdkParser before it falls back to
        /// Assembly.LoadFrom.
        /// </summary>
        private Hashtable _assemblies = new Hashtable();
        /// <summary>
        /// Maps each namespace seen in a registered assembly to a list of the assemblies that
        /// declare it; filled only by SetAssembly.
        /// </summary>
        private Hashtable _namespaces = new Hashtable();
        /// <summary>
        /// Language entries built from the recognised files in the src folder at load; their
        /// Description is the file name without extension and drives the New and Samples menus,
        /// NewSampleFile and the save filter.
        /// </summary>
        private List<ALVIMEX.IO.LanguageInfo> _sampleList = new List<ALVIMEX.IO.LanguageInfo>();
        /// <summary>
        /// Width in pixels kept for the icon at the left of each owner-drawn combo item.
        /// </summary>
        private int ImageSize = 16;

        /// <summary>
        /// Joins parameter values when they are stored in settings and splits them when they are
        /// read back; e.g. an int 1 and a string abc are stored as 1&lt;¤&gt;"abc".
        /// </summary>
        public static string[] settingsParamsSeparator = new string[] { "<¤>" };
        /// <summary>
        /// Separator for the call preview in methodWithParams; e.g. Foo with values 1 and "abc" is
        /// shown as Foo(1,"abc");.
        /// </summary>
        public static string[] guiParamsSeparator = new string[] { "," };

        /// <summary>
        /// Order matters here: _dir must come from the plugin before frmMain_Load reads the schemes
        /// and src folders, and InitializeComponent must run before dataGridView1 is handed to
        /// GridControler, which keeps the reference it receives at that moment.
        /// </summary>
        public MainEditorForm(ALVIMEX.Plugin.DeveloperTools.Plugin plugin)
        {
            _plugin = plugin;
            _dictPlugin = new Dictionary<string, bool>();
            _explorer = new SampleExplorer();
            _dir = Path.GetDirectoryName(_plugin.AssemblyFilePath);
            QWhale.Demo.Common.FontsHelper.SetModernFont(this);
            InitializeComponent();
            _gridControler = new GridControler(ref dataGridView1);
            // The Script Control is a 32-bit COM component, so a 64-bit process gets none and
            // JavaScript buffers cannot be run.
            if (!Environment.Is64BitProcess && _scriptOcx == null)
            {
                _scriptOcx = new MSScriptControl.ScriptControl();
                _scriptOcx.Language = "JScript";
            }
            // Sets the plugin and execute buttons to their first state; with no editor open the
            // plugin buttons stay disabled.
            UpdateToolbar();
        }

        /// <summary>
        /// Picks a QWhale lexer from LanguageInfo.FileType. isSpecialScheme tells NewFile whether
        /// the lexer brings its own scheme (true for every named case) or is the generic Parser
        /// that needs a scheme file loaded. GetFileInfoFromFilename only produces "java_script",
        /// "c#" and "vb", so the other cases are reached only through entries built elsewhere.
        /// </summary>
        private ILexer GetLexer(ALVIMEX.IO.LanguageInfo info, out bool isSpecialScheme)
        {
            isSpecialScheme = true;
            ILexer lexer = null;
            switch (info.FileType)
            {
                case "c":
                    lexer = new CParser();
                    break;
                case "c#":
                    lexer = new CsParser();
                    break;
                case "java":
                    lexer = new JsParser();
                    break;
                case "vb":
                    lexer = new VbParser();
                    break;
                case "xml":
                    lexer = new XmlParser();
                    break;
                case "html":
                    lexer = new HtmlParser();
                    break;
                case "java_script":
                    lexer = new JavaScriptParser();
                    break;
                case "vbs_script":
                    // VBScript is the only parser here that gets a member-lookup hook, answered by
                    // CompletionRepository_MemberLookup.
                    lexer = new VbScriptParser();
                    ((VbScriptParser)lexer).CompletionRepository.MemberLookup += new MemberLookupEvent(CompletionRepository_MemberLookup);
                    break;
                case "t4":
                    lexer = new T4Parser();
                    break;
                // Unknown file types get the generic Parser with isSpecialScheme false, so NewFile
                // loads the scheme named by info.SchemeName into it.
                default:
                    isSpecialScheme = false;
                    lexer = new Parser();
                    break;
            }
            // Every ISyntaxParser gets option flag 4 added on top of its existing options by a
            // bitwise OR; other option bits are left as they are.
            if (lexer is ISyntaxParser)
            {
                ((ISyntaxParser)lexer).Options |= (SyntaxOptions)4;
            }
            return lexer;
        }

        /// <summary>
        /// Answers completion lookups for syntax nodes whose NodeType is 16 with System.Int32;
        /// every other lookup keeps the repository's own result.
        /// </summary>
        private void CompletionRepository_MemberLookup(object sender, MemberLookupEventArgs args)
        {
            if (args.Member is ISyntaxNode && (args.Member as ISyntaxNode).NodeType == 16)
            {
                args.Result = typeof(int);
            }
        }

        /// <summary>
        /// Paint hook attached to every editor by InitEditor. At draw stage 0, ranges carrying
        /// state flag 524288 are drawn as a wave underline in the default syntax-error colour, and
        /// the event is marked handled so the default drawing is skipped.
        /// </summary>
        private void DoCustomDraw(object sender, CustomDrawEventArgs e)
        {
            if (e.DrawStage == (DrawStage)0 && (e.DrawState & (DrawState)524288) != 0)
            {
                e.Painter.DrawWave(e.Rect, SyntaxConsts.DefaultSyntaxErrorsForeColor);
                e.Handled = true;
            }
            // Data - 1 == 0 is the same test as Data == 1; tokens with that style Data, without
            // state flag 4, whose text is a key of _explorer.items are drawn in teal, so names
            // listed in the explorer tree stand out.
            if (e.DrawInfo.Style.Data - 1 == 0 && e.DrawStage == (DrawStage)0 && ((DrawState)4 & e.DrawState) == 0 && _explorer.items.ContainsKey(e.DrawInfo.Text))
            {
                e.Painter.TextColor = Color.Teal;
            }
        }

        /// <summary>
        /// Wires a new editor to the form after NewFile has created it: shared context menu, lexer
        /// on the text source, completion images, custom drawing and change notifications, then the
        /// shared settings and the search registration.
        /// </summary>
        private void InitEditor(ISyntaxEdit edit, ILexer lexer)
        {
            ((QWhale.Common.IControl)edit).ContextMenuStrip = cmMain;
            ((ITextParsing)edit.Source).Lexer = lexer;
            ((QWhale.Editor.CodeCompletion.ICodeCompletionWindow)((QWhale.Editor.CodeCompletion.ICodeCompletion)edit).CodeCompletionBox).Images = imageList;
            ((ISyntaxPaint)edit.SyntaxPaint).CustomDraw += new CustomDrawEvent(DoCustomDraw);
            // SourceStateChanged and SelectionChanged both lead to UpdateControls, so menus,
            // toolbar, status bar and combo selection follow each edit and caret move; selection
            // changes pass true so the clipboard commands are re-evaluated.
            edit.SourceStateChanged += new NotifyEvent(SourceStateChanged);
            edit.Selection.SelectionChanged += new EventHandler(SelectionChanged);
            // Applies _globalSettings, which only exists after frmMain_Load has run; the first
            // editor is created from there, after that object is built.
            UpdateEdit(edit);
            UpdateSearch();
            ((ISearch)edit).SearchDialog = new SearchModalDialog();
        }

        /// <summary>
        /// Switches a C# or VB editor to a .NET parser that knows the host SDK. It looks for the
        /// SDK assembly (assemblyName plus .dll) in the host's ExeDir; with no current host
        /// application the path stays empty, File.Exists is false, and the editor keeps the lexer
        /// NewFile gave it.
        /// </summary>
        private void LoadSdkParser(ISyntaxEdit edit, NetSyntaxParser parser)
        {
            string assemblyPath = string.Empty;
            string assemblyName = "ALVIMEX.SDK";
            if (_plugin.CurrentAppli != null)
            {
                assemblyPath = Path.Combine(_plugin.CurrentAppli.ExeDir, assemblyName + ".dll");
            }
            if (!File.Exists(assemblyPath))
            {
                return;
            }
            Assembly assembly = null;
            // An assembly already held in _assemblies under its simple name is reused; otherwise
            // it is loaded from the path.
            if (_assemblies.Contains(assemblyName))
            {
                assembly = (Assembly)_assemblies[assemblyName];
            }
            else
            {
                assembly = Assembly.LoadFrom(assemblyPath);
            }
            if (assembly == null)
            {
                return;
            }
            ((ISyntaxParser)parser).TextReparsed += new EventHandler(DoReparse);
            // The editor and its text source are both pointed at the new parser, replacing the
            // lexer InitEditor set; TextReparsed was hooked just before, so every reparse of this
            // parser refreshes the code windows through DoReparse.
            edit.Lexer = parser;
            ((ITextParsing)edit.Source).Lexer = parser;
            SetAssembly(assembly, parser);
        }

        /// <summary>
        /// Records every namespace of the assembly in _namespaces and, when a parser is given,
        /// registers the assembly and each namespace with it; a null parser only updates
        /// _namespaces, and a null assembly does nothing.
        /// </summary>
        private void SetAssembly(Assembly assembly, NetSyntaxParser csParser)
        {
            if (assembly == null)
            {
                return;
            }
            string assemblyName = assembly.GetName().Name;
            if (csParser != null)
            {
                csParser.RegisterAssembly(assembly);
            }
            foreach (string ns in GetNamespaces(assembly))
            {
                ArrayList assemblies = null;
                // A namespace seen before gets this assembly appended to its existing list; a
                // first sighting starts a new list for it.
                if (_namespaces.Contains(ns))
                {
                    assemblies = (ArrayList)_namespaces[ns];
                    assemblies.Add(assemblyName);
                }
                else
                {
                    assemblies = new ArrayList();
                    assemblies.Add(assembly.FullName);
                    _namespaces.Add(ns, assemblies);
                }
                if (csParser != null)
                {
                    csParser.RegisterNamespace(ns);
                }
            }
        }

        /// <summary>
        /// Returns the distinct, non-empty namespaces of all types in asm in first-seen order; e.g.
        /// types A.B.X, A.B.Y and a type with no namespace give [A.B]. GetTypes throws
        /// ReflectionTypeLoadException when a type cannot be loaded, and that goes to the caller.
        /// </summary>
        private ArrayList GetNamespaces(Assembly asm)
        {
            ArrayList namespaces = new ArrayList();
            Type[] types = asm.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                if (!namespaces.Contains(types[i].Namespace) && types[i].Namespace != string.Empty && types[i].Namespace != null)
                {
                    namespaces.Add(types[i].Namespace);
                }
            }
            return namespaces;
        }

        /// <summary>
        /// Creates a tab and an editor for fileName, loading the file if it exists. The language
        /// comes from info, or from the extension when info is null; an unknown extension or an
        /// empty FileName returns before anything is created. After InitEditor, JavaScript text is
        /// pushed into the Script Control, while C# and VB get the parameter-naming completion hook
        /// and the SDK-aware parser; the last calls refresh the combos, output tabs and toolbar for
        /// the new page.
        /// </summary>
        private void NewFile(string fileName, ALVIMEX.IO.LanguageInfo info)
        {
            if (info == null)
            {
                info = GetFileInfoFromFilename(fileName);
            }
            if (info == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(info.FileName))
            {
                return;
            }
            bool isSpecialScheme;
            ILexer lexer = GetLexer(info, out isSpecialScheme);
            QWhale.Editor.TextSource.TextSource source = new QWhale.Editor.TextSource.TextSource();
            // Hooked so that reparsing with this lexer also refreshes the combos, error list and
            // explorer.
            if (lexer is ISyntaxParser)
            {
                ((ISyntaxParser)lexer).TextReparsed += new EventHandler(DoReparse);
            }
            // Only the generic Parser from GetLexer's default branch needs a scheme file, taken
            // from info.SchemeName.
            if (!isSpecialScheme && info != null && info.SchemeName != string.Empty)
            {
                ((IImport)lexer.Scheme).LoadFile(info.SchemeName);
            }
            // The tab shows the bare file name, while ToolTipText keeps the full path; OpenFile
            // compares ToolTipText to find a file that is already open.
            TabPage page = new TabPage(ALVIMEX.IO.Path.ExtractFileName(fileName));
            page.ToolTipText = fileName;
            tcEditors.ShowToolTips = true;
            tcEditors.TabPages.Add(page);
            ISyntaxEdit edit = new SyntaxEdit();
            edit.UseDefaultMenu = false;
            // The editor is registered and given its source before its page is selected, because
            // selecting the page raises tcEditors_SelectedIndexChanged, whose refresh looks the
            // editor up in _editors and reads its Source.
            _editors.Add(page, edit);
            edit.Source = source;
            ((QWhale.Common.IControl)edit).Dock = DockStyle.Fill;
            ((QWhale.Common.IControl)edit).Bounds = new Rectangle(0, 0, page.ClientRectangle.Width, page.ClientRectangle.Height);
            page.Controls.Add(edit as Control);
            // Raises the tab-change refresh before InitEditor has attached the lexer; the calls at
            // the end of this method refresh again once the lexer is set.
            tcEditors.SelectedTab = page;
            QWhale.Demo.Common.FontsHelper.SetMonospaceFont((Control)edit);
            ((ISearch)edit).SearchDialog.Font = this.Font;
            ((ISearch)edit).GotoLineDialog.Font = this.Font;
            edit.Outlining.AllowOutlining = true;
            edit.HighlightReferences = true;
            // A name with no file behind it, such as Noname3, opens as an empty buffer and its
            // Source.FileName is not assigned here.
            if (new FileInfo(fileName).Exists)
            {
                ((IImport)edit).LoadFile(fileName);
                edit.Source.FileName = fileName;
            }
            InitEditor(edit, lexer);
            // JavascriptSourceReload reads the active editor, which is this one because its page
            // was just selected.
            if (ALVIMEX.IO.Path.IsJavascript(fileName))
            {
                JavascriptSourceReload();
            }
            else if (ALVIMEX.IO.Path.IsCsharp(fileName))
            {
                ((QWhale.Editor.CodeCompletion.ICodeCompletion)edit).NeedCodeCompletion += new CodeCompletionEvent(syntaxEdit1_NeedCodeCompletion);
                // C# and VB both get the completion hook that relabels parameters as param1,
                // param2 and so on, and are switched to the SDK-aware parser, replacing the lexer
                // InitEditor set.
                LoadSdkParser(edit, new CsParser());
            }
            else if (ALVIMEX.IO.Path.IsVbDotNet(fileName))
            {
                ((QWhale.Editor.CodeCompletion.ICodeCompletion)edit).NeedCodeCompletion += new CodeCompletionEvent(syntaxEdit1_NeedCodeCompletion);
                LoadSdkParser(edit, new VbParser());
            }
            UpdateCodeWindows();
            UpdateOutputTab();
            UpdateToolbar();
        }

        private void NewEmptyFile(string fileName, ALVIMEX.IO.LanguageInfo info)
        {
            // Same as NewFile, then menus, toolbar, status bar and combo selection are brought up
            // to date.
            NewFile(fileName, info);
            UpdateControls(false);
        }

        /// <summary>
        /// Finds lang among the sample descriptions with ByDesc and opens that sample's file; with
        /// no match, or an entry without a file name, nothing happens.
        /// </summary>
        private void NewSampleFile(string lang)
        {
            int index = ALVIMEX.IO.FileType.Find.ByDesc(_sampleList, lang);
            if (index >= 0 && _sampleList[index].FileName != string.Empty)
            {
                OpenFile(_sampleList[index].FileName, _sampleList[index]);
            }
        }

        /// <summary>
        /// Focuses a tab whose ToolTipText equals fileName exactly, else creates a new tab. The
        /// loop does not stop at a match, so with several matching tabs the last one is selected.
        /// </summary>
        private void OpenFile(string fileName, ALVIMEX.IO.LanguageInfo info)
        {
            bool found = false;
            foreach (TabPage page in tcEditors.TabPages)
            {
                if (page.ToolTipText == fileName)
                {
                    tcEditors.SelectedTab = page;
                    found = true;
                }
            }
            if (!found)
            {
                NewFile(fileName, info);
            }
            UpdateControls(false);
        }

        /// <summary>
        /// Public entry point: the language is inferred from the name, so only files that
        /// GetFileInfoFromFilename recognises open; anything else makes NewFile return without a
        /// tab.
        /// </summary>
        public void OpenFile(string FileName)
        {
            OpenFile(FileName, null);
        }

        private void NewClick(object sender, EventArgs e)
        {
            // The clicked item's text is a sample Description, which ByDesc looks up in
            // _sampleList.
            int index = ALVIMEX.IO.FileType.Find.ByDesc(_sampleList, (sender as ToolStripItem).Text);
            NewEmptyFile(index >= 0 ? _sampleList[index].FileName : "Noname" + (tcEditors.TabPages.Count + 1).ToString(), _sampleList[index]);
        }

        private void SampleClick(object sender, EventArgs e)
        {
            NewSampleFile((sender as ToolStripItem).Text);
        }

        /// <summary>
        /// Returns null when no tab is selected and for the Test SDK page; a Hashtable yields null
        /// for a missing key, and the cast of null succeeds.
        /// </summary>
        private ISyntaxEdit GetActiveSyntaxEdit()
        {
            if (tcEditors.SelectedTab == null)
            {
                return null;
            }
            return (SyntaxEdit)_editors[tcEditors.SelectedTab];
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            UpdateControls(true);
        }

        private void SourceStateChanged(object sender, NotifyEventArgs e)
        {
            UpdateControls(false);
        }

        /// <summary>
        /// Raised by a parser after it reparses; rebuilds errors, combos and explorer from the new
        /// tree.
        /// </summary>
        private void DoReparse(object sender, EventArgs e)
        {
            UpdateCodeWindows();
        }

        /// <summary>
        /// Toggles the explorer panel; when it is hidden its width is also set to zero.
        /// </summary>
        private void OpenExplorer()
        {
            splitContainer1.Panel2.Visible = !splitContainer1.Panel2.Visible;
            if (!splitContainer1.Panel2.Visible)
            {
                splitContainer1.Panel2.Width = 0;
            }
        }

        /// <summary>
        /// Removes the selected tab and selects its left neighbour, or the first tab when the first
        /// one was removed; e.g. removing index 2 selects index 1, removing index 0 selects index
        /// 0.
        /// </summary>
        private void RemovePage(object sender, EventArgs e)
        {
            int index = tcEditors.SelectedIndex;
            tcEditors.TabPages.Remove(tcEditors.SelectedTab);
            tcEditors.SelectedIndex = Math.Max(index - 1, 0);
            UpdateSearch();
        }

        /// <summary>
        /// Used after Save As: ToolTipText must follow the new path so OpenFile still recognises
        /// the tab.
        /// </summary>
        private void UpdatePage(TabPage page, string FileName)
        {
            page.Text = ALVIMEX.IO.Path.ExtractFileName(FileName);
            page.ToolTipText = FileName;
        }

        private void ClearSdkCallsHistoryTextBox()
        {
            if (sdkCallsHistoryListView.Items != null)
            {
                sdkCallHistoryTextBox.Clear();
            }
        }

        private void ClearSdkCallsHistoryListView()
        {
            if (sdkCallsHistoryListView.Items != null)
            {
                sdkCallsHistoryListView.Items.Clear();
            }
        }

        private void ClearSyntaxErrorsListView()
        {
            if (syntaxErrorsListView.Items != null)
            {
                syntaxErrorsListView.Items.Clear();
            }
        }

        /// <summary>
        /// DataSource is cleared first because Items.Clear throws while a ComboBox is data-bound,
        /// which is how FillComboClasses leaves cbClasses.
        /// </summary>
        private void ClearClasses()
        {
            if (cbClasses.Items != null)
            {
                cbClasses.DataSource = null;
                cbClasses.SelectedText = string.Empty;
                cbClasses.Items.Clear();
            }
        }

        /// <summary>
        /// Same order as ClearClasses: unbind, drop selection and text, then clear the items.
        /// </summary>
        private void ClearMethods()
        {
            if (cbMethods.Items != null)
            {
                cbMethods.DataSource = null;
                cbMethods.SelectedItem = null;
                cbMethods.Text = string.Empty;
                cbMethods.SelectedText = string.Empty;
                cbMethods.Items.Clear();
            }
        }

        private void ClearMethodWithParams()
        {
            methodWithParams.Text = string.Empty;
        }

        /// <summary>
        /// Central refresh after a tab switch, a reparse or a save. On a source page it hides the
        /// bottom tabs when the lexer is not a full parser, clears combos, errors and preview, then
        /// rebuilds the explorer, the error list and the combos from the parse tree. Clearing first
        /// keeps nodes from the previous tab from staying selectable. On the Test SDK page it
        /// refills the SDK combos instead.
        /// </summary>
        private void UpdateCodeWindows()
        {
            if (IsSourceCodePageActive())
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                ISyntaxParser parser = null;
                if (edit != null && edit.Lexer is ISyntaxParser)
                {
                    parser = (ISyntaxParser)edit.Lexer;
                }
                tcBottom.Visible = parser != null;
                // cbClasses is hidden on source pages; it is still filled so that UpdateClasses
                // can track the caret.
                cbClasses.Visible = false;
                ClearClasses();
                ClearMethods();
                ClearSyntaxErrorsListView();
                ClearMethodWithParams();
                UpdateCodeExplorer();
                FillErrors(parser);
                FillClasses(parser);
                FillMethods(parser);
                UpdateMethodWithParamsTextBox();
                return;
            }
            if (IsTestSDKPageActive())
            {
                UpdateSDKTab();
            }
        }

        /// <summary>
        /// Refreshes the plugin and execute buttons; not the same as UpdateToolBar, which links
        /// toolbar buttons to menu items.
        /// </summary>
        private void UpdateToolbar()
        {
            UpdatePluginButtonState();
            UpdateExecuteButtonState();
        }

        /// <summary>
        /// Logs one call result: a row with method and result goes to the top of the Output list,
        /// and a className.method line is appended to the editable log, e.g. Appli.Foo(1); //
        /// result is : 3. A null result logs nothing, and clear empties only the list, not the text
        /// log.
        /// </summary>
        public void OutputHistoryListView(string className, string method, string result, bool clear = false)
        {
            if (clear)
            {
                ClearSdkCallsHistoryListView();
            }
            if (result != null)
            {
                ListViewItem item = new ListViewItem(new string[] { method, result });
                sdkCallsHistoryListView.Items.Insert(0, item);
                ScrollToTop(sdkCallsHistoryListView);
                string line = className + "." + method + " // result is : " + result + Environment.NewLine;
                sdkCallHistoryTextBox.AppendText(line);
            }
        }

        /// <summary>
        /// Sets TopIndex so the last item is visible; e.g. 50 items with 10 visible rows give
        /// TopIndex 41, and short lists give 0.
        /// </summary>
        private void ScrollToBottom(ListBox listBox)
        {
            int visibleItems = listBox.ClientSize.Height / listBox.ItemHeight;
            listBox.TopIndex = Math.Max(listBox.Items.Count - visibleItems + 1, 0);
        }

        /// <summary>
        /// EnsureVisible(0) needs at least one item; OutputHistoryListView calls it right after
        /// inserting a row.
        /// </summary>
        private void ScrollToTop(ListView listView)
        {
            listView.EnsureVisible(0);
        }

        private void ScrollToBottom(ListView listView)
        {
            listView.EnsureVisible(listView.Items.Count - 1);
        }

        /// <summary>
        /// Collects errors from the whole parse tree and adds one row per error as Line, Col and
        /// Description, tagged with the ISyntaxError so a double-click can select its range;
        /// without a parser or an active editor nothing is added.
        /// </summary>
        private void FillErrors(ISyntaxParser parser)
        {
            if (parser != null)
            {
                IList<ISyntaxError> errors = new List<ISyntaxError>();
                GetErrorList(ref errors, parser.SyntaxTree.Root);
                if (GetActiveSyntaxEdit() != null)
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        // Position.Y is the line and Position.X the column of the error.
                        string[] error = new string[] { errors[i].Position.Y.ToString(), errors[i].Position.X.ToString(), errors[i].Description };
                        OutputError(error, errors[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Selects in cbClasses the innermost listed node that encloses the caret: starting at the
        /// node under the caret it walks up the parents until one is found in the combo, else it
        /// falls back to the first item. updateCount stays raised through the try/finally so the
        /// resulting SelectedIndexChanged does not move the caret back. With no parser, as on the
        /// Test SDK page, nothing changes.
        /// </summary>
        private void UpdateClasses(ISyntaxParser parser)
        {
            if (parser != null)
            {
                updateCount++;
                try
                {
                    ISyntaxEdit edit = GetActiveSyntaxEdit();
                    if (edit != null)
                    {
                        int index = -1;
                        for (ISyntaxNode node = parser.GetNodeAt(((INavigate)edit).Position); node != null; node = node.Parent)
                        {
                            index = cbClasses.Items.IndexOf(node);
                            if (index >= 0)
                            {
                                break;
                            }
                        }
                        if (index >= 0)
                        {
                            cbClasses.SelectedIndex = index;
                            return;
                        }
                        if (cbClasses.Items.Count > 0)
                        {
                            cbClasses.SelectedIndex = 0;
                        }
                    }
                }
                finally
                {
                    updateCount--;
                }
            }
        }

        /// <summary>
        /// Lists every node with type code 8, the code IsValidNode draws with the class image, in
        /// document order, then syncs the selection to the caret.
        /// </summary>
        private void FillClasses(ISyntaxParser parser)
        {
            cbClasses.DataSource = null;
            cbClasses.Sorted = true;
            if (parser != null)
            {
                IList<ISyntaxNode> nodes = new List<ISyntaxNode>();
                GetNodeList(ref nodes, parser.SyntaxTree.Root, new NetNodeType[] { (NetNodeType)8 });
                foreach (ISyntaxNode node in nodes)
                {
                    cbClasses.Items.Add(node);
                }
            }
            UpdateClasses(parser);
        }

        /// <summary>
        /// Lists every node with type code 18, which IsValidNode draws with the method image, then
        /// syncs the selection to the caret.
        /// </summary>
        private void FillMethods(ISyntaxParser parser)
        {
            cbMethods.DataSource = null;
            if (parser != null)
            {
                IList<ISyntaxNode> nodes = new List<ISyntaxNode>();
                GetNodeList(ref nodes, parser.SyntaxTree.Root, new NetNodeType[] { (NetNodeType)18 });
                foreach (ISyntaxNode node in nodes)
                {
                    cbMethods.Items.Add(node);
                }
            }
            UpdateMethods(parser);
        }

        /// <summary>
        /// Same caret-following selection as UpdateClasses, applied to cbMethods.
        /// </summary>
        private void UpdateMethods(ISyntaxParser parser)
        {
            if (parser != null)
            {
                updateCount++;
                try
                {
                    ISyntaxEdit edit = GetActiveSyntaxEdit();
                    if (edit != null)
                    {
                        int index = -1;
                        for (ISyntaxNode node = parser.GetNodeAt(((INavigate)edit).Position); node != null; node = node.Parent)
                        {
                            index = cbMethods.Items.IndexOf(node);
                            if (index >= 0)
                            {
                                break;
                            }
                        }
                        if (index >= 0)
                        {
                            cbMethods.SelectedIndex = index;
                            return;
                        }
                        if (cbMethods.Items.Count > 0)
                        {
                            cbMethods.SelectedIndex = 0;
                        }
                    }
                }
                finally
                {
                    updateCount--;
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order collection: a node's own errors come before those of its
        /// children, so the list follows tree order.
        /// </summary>
        private void GetErrorList(ref IList<ISyntaxError> list, ISyntaxNode root)
        {
            if (root != null)
            {
                if (root.HasErrors)
                {
                    foreach (ISyntaxError error in root.Errors)
                    {
                        list.Add(error);
                    }
                }
                if (root.HasChildren)
                {
                    foreach (ISyntaxNode child in (IEnumerable<ISyntaxNode>)root.ChildList)
                    {
                        GetErrorList(ref list, child);
                    }
                }
            }
        }

        /// <summary>
        /// Pre-order walk that adds each node whose NodeType is one of types, at most once thanks
        /// to the break, then recurses into its children; e.g. a class holding a nested class
        /// yields [outer, inner].
        /// </summary>
        private void GetNodeList(ref IList<ISyntaxNode> list, ISyntaxNode root, NetNodeType[] types)
        {
            if (root != null)
            {
                foreach (NetNodeType type in types)
                {
                    if (root.NodeType == (int)type)
                    {
                        list.Add(root);
                        break;
                    }
                }
                if (root.HasChildren)
                {
                    foreach (ISyntaxNode child in (IEnumerable<ISyntaxNode>)root.ChildList)
                    {
                        GetNodeList(ref list, child, types);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the explorer from the active parser's tree; XML parsers and lexers that are not
        /// parsers clear it instead. The editor is then invalidated because DoCustomDraw colours
        /// identifiers from the explorer's items, which just changed.
        /// </summary>
        private void UpdateCodeExplorer()
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null && edit.Lexer is ISyntaxParser && !(edit.Lexer is XmlParser))
            {
                _explorer.UpdateExplorer(((ISyntaxParser)edit.Lexer).SyntaxTree);
            }
            else
            {
                _explorer.UpdateExplorer(null);
            }
            if (edit != null)
            {
                ((QWhale.Common.IControl)edit).Invalidate();
            }
        }

        /// <summary>
        /// Moves the caret to the syntax node behind the selected explorer entry and focuses the
        /// editor; tree nodes without a syntax-node Tag are ignored.
        /// </summary>
        private void MoveToContext()
        {
            TreeNode treeNode = tvSyntax.SelectedNode;
            if (treeNode != null)
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                Point position = new Point(-1, -1);
                if (edit != null && treeNode.Tag is ISyntaxNode)
                {
                    position = ((ISyntaxNode)treeNode.Tag).Position;
                    ((INavigate)edit).Position = position;
                    ((QWhale.Common.IControl)edit).Focus();
                }
            }
        }

        /// <summary>
        /// First sets the clipboard items from hHasSelection, then on a source page recomputes
        /// every edit command from the editor; the clipboard items are checked against the editor's
        /// selection only when the flag is true, so with false they stay disabled.
        /// </summary>
        private void UpdateMenu(bool hHasSelection)
        {
            editCutButton.Enabled = hHasSelection;
            editCopyButton.Enabled = hHasSelection;
            editPasteButton.Enabled = hHasSelection;
            miCut.Enabled = hHasSelection;
            miCopy.Enabled = hHasSelection;
            miPaste.Enabled = hHasSelection;
            if (IsSourceCodePageActive())
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                bool hasEdit = edit != null;
                miSave.Enabled = hasEdit;
                miSaveAs.Enabled = hasEdit;
                miFind.Enabled = hasEdit;
                miReplace.Enabled = hasEdit;
                miGoto.Enabled = hasEdit;
                miSelectAll.Enabled = hasEdit;
                miUndo.Enabled = hasEdit && ((IUndo)edit.Source).CanUndo();
                miRedo.Enabled = hasEdit && ((IUndo)edit.Source).CanRedo();
                cmiGoto.Enabled = hasEdit;
                cmiReplace.Enabled = hasEdit;
                cmiFind.Enabled = hasEdit;
                if (hHasSelection)
                {
                    miCut.Enabled = hasEdit && edit.Selection.CanCut();
                    miCopy.Enabled = hasEdit && edit.Selection.CanCopy();
                    miPaste.Enabled = hasEdit && edit.Selection.CanPaste();
                    editCutButton.Enabled = hasEdit && edit.Selection.CanCut();
                    editCopyButton.Enabled = hasEdit && edit.Selection.CanCopy();
                    editPasteButton.Enabled = hasEdit && edit.Selection.CanPaste();
                }
            }
        }

        /// <summary>
        /// Links each toolbar button to the menu item that does its work: toolStrip1_ItemClicked
        /// calls PerformClick on the Tag, so a button without a Tag does nothing when clicked.
        /// </summary>
        private void UpdateToolBar()
        {
            fileOpenButton.Tag = miOpen;
            fileSaveButton.Tag = miSave;
            editCutButton.Tag = miCut;
            editCopyButton.Tag = miCopy;
            editPasteButton.Tag = miPaste;
            editUndoButton.Tag = miUndo;
            editRedoButton.Tag = miRedo;
            pluginLoadButton.Tag = miPluginLoad;
            pluginUnloadButton.Tag = miPluginUnload;
            pluginReloadButton.Tag = miPluginReload;
            codeExecuteButton.Tag = miCodeExecute;
        }

        /// <summary>
        /// Builds the call text for a JavaScript run. When the host session is valid, the method
        /// combo text is copied into methodWithParams with every "sessionId" replaced by the
        /// session's id, e.g. Open(sessionId) becomes Open(42); HasActiveMethod then parses the
        /// returned text.
        /// </summary>
        private string GetActiveMethod()
        {
            if (((ALVIMEX.SDK.SessionHolder)_plugin.CurrentAppli).IsValid())
            {
                string method = cbMethods.Text;
                methodWithParams.Text = method.Replace("sessionId", ((ALVIMEX.SDK.SessionHolder)_plugin.CurrentAppli).SessionId.ToString());
            }
            methodWithParams.Text = string.IsNullOrEmpty(methodWithParams.SelectedText) ? methodWithParams.Text : methodWithParams.SelectedText;
            return methodWithParams.Text;
        }

        /// <summary>
        /// Refreshes what depends on editor state but not on a new parse: menus, toolbar buttons,
        /// status bar and the combo selections.
        /// </summary>
        private void UpdateControls(bool selection)
        {
            UpdateMenu(selection);
            UpdateToolBarButtons(selection);
            UpdateStatusBar();
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            ISyntaxParser parser = null;
            if (edit != null && edit.Lexer is ISyntaxParser)
            {
                parser = (ISyntaxParser)edit.Lexer;
            }
            UpdateClasses(parser);
            UpdateMethods(parser);
        }

        /// <summary>
        /// hasEdit short-circuits before edit.Source is read, so with no active editor undo, redo
        /// and the clipboard buttons are just disabled.
        /// </summary>
        private void UpdateToolBarButtons(bool selection)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            bool hasEdit = edit != null;
            fileSaveButton.Enabled = hasEdit;
            editUndoButton.Enabled = hasEdit && ((IUndo)edit.Source).CanUndo();
            editRedoButton.Enabled = hasEdit && ((IUndo)edit.Source).CanRedo();
            if (selection)
            {
                editCutButton.Enabled = hasEdit && edit.Selection.CanCut();
                editCopyButton.Enabled = hasEdit && edit.Selection.CanCopy();
                editPasteButton.Enabled = hasEdit && edit.Selection.CanPaste();
            }
        }

        /// <summary>
        /// Reapplies _globalSettings to every open editor, e.g. after the Options dialog.
        /// </summary>
        private void UpdateEdits()
        {
            ArrayList edits = new ArrayList(_editors.Values);
            for (int i = 0; i < edits.Count; i++)
            {
                UpdateEdit((SyntaxEdit)edits[i]);
            }
        }

        /// <summary>
        /// True for full parsers other than T4; ApplyToEdit receives it along with the editor.
        /// </summary>
        private bool IsSpecialLexer(ILexer lexer)
        {
            return lexer is ISyntaxParser && !(lexer is T4Parser);
        }

        private void UpdateEdit(ISyntaxEdit edit)
        {
            _globalSettings.ApplyToEdit(edit, IsSpecialLexer(edit.Lexer));
        }

        /// <summary>
        /// Shows the caret line and column and one state word, with Readonly taking precedence over
        /// Modified; Overwrite has its own label. With no active editor the labels keep their last
        /// text.
        /// </summary>
        public void UpdateStatusBar()
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                sslPosition.Text = string.Format("Line: {0}, Char: {1}", ((INavigate)edit.Source).Position.Y, ((INavigate)edit.Source).Position.X);
                if (((IEdit)edit.Source).ReadOnly)
                {
                    sslModified.Text = "Readonly";
                }
                else if (((IEdit)edit.Source).Modified)
                {
                    sslModified.Text = "Modified";
                }
                else
                {
                    sslModified.Text = string.Empty;
                }
                if (((IEdit)edit.Source).Overwrite)
                {
                    sslOverwrite.Text = "Overwrite";
                    return;
                }
                sslOverwrite.Text = string.Empty;
            }
        }

        /// <summary>
        /// Closes the active tab: the editor control is disposed before its page is removed, then
        /// everything is refreshed for whichever tab becomes selected.
        /// </summary>
        private void RemovePage()
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                ((Control)edit).Dispose();
                _editors.Remove(tcEditors.SelectedTab);
            }
            tcEditors.TabPages.Remove(tcEditors.SelectedTab);
            UpdateControls(false);
            UpdateCodeWindows();
            UpdateOutputTab();
            UpdateToolbar();
        }

        /// <summary>
        /// Settings file under the user's roaming application data; the folder is created on first
        /// use so that SaveFile can write into it when the form closes.
        /// </summary>
        private string GetApplicationGlobalSettingsFilePath()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QWhale.Editor.Demo.SyntaxEditor");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return Path.Combine(folder, "GlobalSettings.xml");
        }

        private string GetSchemeDir()
        {
            return Path.Combine(_dir, "schemes");
        }

        /// <summary>
        /// Runs when the form first loads. Order matters: _globalSettings must exist before
        /// NewSampleFile creates the first editor, the schemes folder is scanned before the src
        /// folder, and the sample list must be complete before the menus, the file filters and the
        /// default C# sample are built from it. It ends by hooking the shared search manager and
        /// preparing the SDK and output tabs.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            ALVIMEX.WinformHelper.LoadWindowState(ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default, "WindowLocation", "WindowSize", this);
            sslPosition.Width = 120;
            _references = new SyntaxNodes();
            _globalSettings = new SyntaxSettings();
            // Starts from the settings of a fresh editor, then forces outlining on, clears outline
            // option bit 1 and adds gutter option flags 17, before any saved file overrides them.
            _globalSettings.LoadFromEdit(new SyntaxEdit());
            _globalSettings.AllowOutlining = true;
            _globalSettings.OutlineOptions &= ~(OutlineOptions)1;
            _globalSettings.GutterOptions |= (GutterOptions)17;
            _explorer.ExplorerTree = tvSyntax;
            string settingsFile = GetApplicationGlobalSettingsFilePath();
            // Settings saved by an earlier session, if present, replace the defaults above.
            if (File.Exists(settingsFile))
            {
                ((PersistentSettings)_globalSettings).LoadFile(settingsFile);
            }
            DirectoryInfo dir = new DirectoryInfo(GetSchemeDir());
            FileInfo[] files;
            // Each file in schemes is looked up by its name without extension among the known
            // languages, and a found language is pointed at that scheme file.
            if (dir.Exists)
            {
                files = dir.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    int index = ALVIMEX.IO.FileType.Find.ByName(ALVIMEX.IO.LanguageInfo.Languages, ALVIMEX.IO.Path.RemoveFileExt(files[i].Name));
                    if (index >= 0)
                    {
                        ALVIMEX.IO.LanguageInfo.Languages[index].SchemeName = files[i].FullName;
                    }
                }
            }
            // Every recognised file in src becomes a sample whose Description is its bare name;
            // e.g. src\C#.cs gives "C#", which NewSampleFile("C#") below opens.
            dir = new DirectoryInfo(Path.Combine(_dir, "src"));
            if (dir.Exists)
            {
                files = dir.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    ALVIMEX.IO.LanguageInfo info = GetFileInfoFromFilename(files[i].Name);
                    if (info != null)
                    {
                        info.Description = Path.GetFileNameWithoutExtension(files[i].FullName);
                        info.FileName = files[i].FullName;
                        _sampleList.Add(info);
                    }
                }
                UpdateControls(false);
            }
            // Entries with FileType "-" add separators only after a real item has been added;
            // files whose name contains "blank" in any case go to the New menu, all others to
            // Samples.
            bool hasItems = false;
            foreach (ALVIMEX.IO.LanguageInfo info in _sampleList)
            {
                if (info.FileType == "-")
                {
                    if (hasItems)
                    {
                        miNew.DropDownItems.Add("-", null);
                        miSamples.DropDownItems.Add("-", null);
                    }
                }
                else if (info.FileName != string.Empty && info.SchemeName != string.Empty)
                {
                    hasItems = true;
                    if (info.FileName.ToLower().Contains("blank"))
                    {
                        miNew.DropDownItems.Add(info.Description, null, new EventHandler(NewClick));
                    }
                    else
                    {
                        miSamples.DropDownItems.Add(info.Description, null, new EventHandler(SampleClick));
                    }
                }
            }
            // Builds one filter pair per file type, e.g. c# files (*.cs)|*.cs|vb files
            // (*.vb)|*.vb, and removes the trailing bar; a type whose name already occurs in the
            // filter text is skipped. Only the save dialog uses this list, while the open dialog
            // gets a fixed filter for .cs, .vb and .js.
            string filter = string.Empty;
            for (int i = 0; i < _sampleList.Count; i++)
            {
                if (!filter.ToLower().Contains(_sampleList[i].FileType.ToLower()))
                {
                    filter += string.Format("{0} files ({1})|{1}|", _sampleList[i].FileType, _sampleList[i].FileExt);
                }
            }
            if (!string.IsNullOrEmpty(filter))
            {
                if (filter.LastIndexOf("|") > 0)
                {
                    filter = filter.Remove(filter.LastIndexOf("|"));
                }
                openFileDialog.Filter = "Source Files (*.cs;*.vb;*.js)|*.cs;*.vb;*.js";
                saveFileDialog.Filter = filter;
            }
            UpdateToolBar();
            miSamples.Visible = miSamples.DropDownItems.Count > 0;
            // Opens the C# sample at start-up if there is one and reformats its text; the
            // completion-box handler below is attached only to that first editor.
            NewSampleFile("C#");
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                ((ITextParsing)edit.Source).FormatText();
                ((QWhale.Editor.CodeCompletion.ICodeCompletion)edit).CodeCompletionBox.SelectionChanged += new EventHandler(CodeCompletionBox_SelectionChanged);
            }
            // The shared search manager asks this form for the file list of a global search and
            // for the editor of a given file, so Find can span every open tab.
            SearchManager.SharedSearch.InitSearch += new InitSearchEvent(DoInitSearch);
            SearchManager.SharedSearch.GetSearch += new GetSearchEvent(DoGetSearch);
            UpdateSearch();
            UpdateSDKTab();
            UpdateOutputTab();
        }

        /// <summary>
        /// Window placement is saved on every close, but a close by the user is cancelled and the
        /// form only hidden; any other close reason lets it close.
        /// </summary>
        private void MainEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ALVIMEX.WinformHelper.SaveWindowState(ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default, "WindowLocation", "WindowSize", this);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Maps a file name to a language entry by extension test (JavaScript, C# or VB) with its
        /// FileType, filter pattern and scheme path in the schemes folder; anything else returns
        /// null, which callers treat as unsupported.
        /// </summary>
        private ALVIMEX.IO.LanguageInfo GetFileInfoFromFilename(string filename)
        {
            ALVIMEX.IO.LanguageInfo info = new ALVIMEX.IO.LanguageInfo();
            info.FileName = filename;
            if (ALVIMEX.IO.Path.IsJavascript(filename))
            {
                info.FileType = "java_script";
                info.FileExt = "*.js";
                info.SchemeName = Path.Combine(GetSchemeDir(), "java_script.xml");
            }
            else if (ALVIMEX.IO.Path.IsCsharp(filename))
            {
                info.FileType = "c#";
                info.FileExt = "*.cs";
                info.SchemeName = Path.Combine(GetSchemeDir(), "c#.xml");
            }
            else if (ALVIMEX.IO.Path.IsVbDotNet(filename))
            {
                info.FileType = "vb";
                info.FileExt = "*.vb";
                info.SchemeName = Path.Combine(GetSchemeDir(), "vb.xml");
            }
            else
            {
                return null;
            }
            return info;
        }

        /// <summary>
        /// A source page is any selected tab that has an editor in _editors.
        /// </summary>
        private bool IsSourceCodePageActive()
        {
            return GetActiveSyntaxEdit() != null;
        }

        private bool IsTestSDKPageActive()
        {
            return tcEditors.SelectedTab == testSdkTabPage;
        }

        /// <summary>
        /// The Syntax Error page is shown only for source pages: it is removed on the Test SDK page
        /// and put back at index 0 when a source page is selected.
        /// </summary>
        private void UpdateOutputTab()
        {
            if (IsTestSDKPageActive())
            {
                RemoveSyntaxErrotTabPage();
                return;
            }
            AddSyntaxErrotTabPage();
        }

        /// <summary>
        /// On the Test SDK page, rebinds the class combo, lists the methods of the host
        /// application's type, then restores the last used class, method and parameters; restoring
        /// the class fires cbClasses_SelectedIndexChanged, which may refill the methods for that
        /// class.
        /// </summary>
        private void UpdateSDKTab()
        {
            if (IsTestSDKPageActive())
            {
                FillComboClasses();
                FillComboMethodsFromType(_plugin.CurrentAppli.GetType());
                LoadFromSettingsLastUsedClassMethodAndParameter();
            }
        }

        /// <summary>
        /// Checks index 0 only, because AddSyntaxErrotTabPage always puts the error page first.
        /// </summary>
        private void RemoveSyntaxErrotTabPage()
        {
            if (tcBottom.TabPages[0] == tpSyntaxErrorListView)
            {
                tcBottom.TabPages.Remove(tpSyntaxErrorListView);
            }
        }

        private void AddSyntaxErrotTabPage()
        {
            if (tcBottom.TabPages[0] != tpSyntaxErrorListView)
            {
                tcBottom.TabPages.Insert(0, tpSyntaxErrorListView);
            }
        }

        /// <summary>
        /// Binds the four SDK entry points to cbClasses. Each item holds a fresh SDK object and the
        /// host's live one: methods are listed from ReflectionInstance's type and invoked on
        /// RunInstance. The handler is detached while binding so setting DataSource does not
        /// trigger a method refill, and DrawMode returns to Normal so these items are not
        /// owner-drawn.
        /// </summary>
        private void FillComboClasses()
        {
            DisablecbClasses_SelectedIndexChanged();
            cbClasses.Visible = true;
            cbClasses.DrawMode = DrawMode.Normal;
            cbMethods.DrawMode = DrawMode.Normal;
            BindingList<ClassNameClassInstanceItem> classes = new BindingList<ClassNameClassInstanceItem>();
            ALVIMEX.SDK.Appli appli = new ALVIMEX.SDK.Appli();
            classes.Add(new ClassNameClassInstanceItem("Appli", appli, _plugin.CurrentAppli));
            classes.Add(new ClassNameClassInstanceItem("Appli.Catalog", appli.Catalog, _plugin.CurrentAppli.Catalog));
            classes.Add(new ClassNameClassInstanceItem("Appli.Dico", appli.Dico, _plugin.CurrentAppli.Dico));
            classes.Add(new ClassNameClassInstanceItem("Appli.Scene", appli.Scene, _plugin.CurrentAppli.Scene));
            cbClasses.Sorted = false;
            cbClasses.DisplayMember = "Name";
            cbClasses.ValueMember = "Instance";
            cbClasses.DataSource = classes;
            EnablecbClasses_SelectedIndexChanged();
        }

        /// <summary>
        /// Returns the persisted list for one of the four class names, creating it when the setting
        /// is still null; any other name gives null. The list holds flat key/value pairs:
        /// "Appli.Foo", then its parameter string, then the next key.
        /// </summary>
        private System.Collections.Specialized.StringCollection GetSettingsCollectionOfMethodAndParams(string className)
        {
            if (className == "Appli")
            {
                if (ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsAppliClass == null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsAppliClass = new System.Collections.Specialized.StringCollection();
                }
                return ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsAppliClass;
            }
            if (className == "Appli.Scene")
            {
                if (ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsSceneClass == null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsSceneClass = new System.Collections.Specialized.StringCollection();
                }
                return ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsSceneClass;
            }
            if (className == "Appli.Catalog")
            {
                if (ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsCatalogClass == null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsCatalogClass = new System.Collections.Specialized.StringCollection();
                }
                return ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsCatalogClass;
            }
            if (className == "Appli.Dico")
            {
                if (ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsDicoClass == null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsDicoClass = new System.Collections.Specialized.StringCollection();
                }
                return ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.CollectionOfMethodAndParamsDicoClass;
            }
            return null;
        }

        /// <summary>
        /// Replaces the value stored right after an existing key or appends a new key and value,
        /// then saves; e.g. the first save of 1&lt;¤&gt;2 for Appli.Foo appends ["Appli.Foo",
        /// "1&lt;¤&gt;2"], and later saves overwrite the second slot.
        /// </summary>
        private void SavedInSettingsCollectionOfMethodAndParams(string className, string methodName, string parameters)
        {
            System.Collections.Specialized.StringCollection collection = GetSettingsCollectionOfMethodAndParams(className);
            string key = className + "." + methodName;
            if (collection.Contains(key))
            {
                int index = collection.IndexOf(key);
                collection[index + 1] = parameters;
            }
            else
            {
                collection.Add(key);
                collection.Add(parameters);
            }
            ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Restores the saved parameter string for className.methodName into the grid; empty names
        /// or a method with nothing saved leave the grid as Fill set it.
        /// </summary>
        private void LoadFromSettingsParameters(string className, string methodName)
        {
            if (string.IsNullOrEmpty(className) || string.IsNullOrEmpty(methodName))
            {
                return;
            }
            System.Collections.Specialized.StringCollection collection = GetSettingsCollectionOfMethodAndParams(className);
            string key = className + "." + methodName;
            if (collection.Contains(key))
            {
                int index = collection.IndexOf(key);
                string parameters = collection[index + 1];
                UpdateParametersInGrid(parameters);
            }
        }

        /// <summary>
        /// Called before each SDK invocation, so the next session restores this class, method and
        /// parameters.
        /// </summary>
        private void SaveSettings(string className, string methodName, string parameters)
        {
            SavedInSettingsCollectionOfMethodAndParams(className, methodName, parameters);
            SaveInSettingsLastClassAndMethod(className, methodName);
        }

        /// <summary>
        /// Records the class and its last method, then writes all settings at once.
        /// </summary>
        private void SaveInSettingsLastClassAndMethod(string className, string methodName)
        {
            ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedClass = className;
            SaveInSettingsLastMethod(className, methodName);
            ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.Save();
        }

        private void SaveInSettingsLastMethod(string className, string methodName)
        {
            AccessorInSettingsLastUsedMethod(className, methodName);
        }

        /// <summary>
        /// Getter and setter in one: a non-null value stores the last method for the class and
        /// returns an empty string, while null reads it back. Unknown class names store nothing and
        /// return null.
        /// </summary>
        private string AccessorInSettingsLastUsedMethod(string className, string value)
        {
            string method = string.Empty;
            if (className == "Appli")
            {
                if (value != null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedAppliMethod = value;
                }
                else
                {
                    method = ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedAppliMethod;
                }
            }
            else if (className == "Appli.Scene")
            {
                if (value != null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedSceneMethod = value;
                }
                else
                {
                    method = ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedSceneMethod;
                }
            }
            else if (className == "Appli.Catalog")
            {
                if (value != null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedCatalogMethod = value;
                }
                else
                {
                    method = ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedCatalogMethod;
                }
            }
            else if (className == "Appli.Dico")
            {
                if (value != null)
                {
                    ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedDicoMethod = value;
                }
                else
                {
                    method = ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedDicoMethod;
                }
            }
            else
            {
                method = null;
            }
            return method;
        }

        /// <summary>
        /// Restore order: the class first so that the method combo belongs to it, then the method,
        /// then that method's parameters.
        /// </summary>
        private void LoadFromSettingsLastUsedClassMethodAndParameter()
        {
            string className = LoadFromSettingsLastUsedClass();
            string methodName = LoadFromSettingsLastUsedMethod(className);
            LoadFromSettingsParameters(className, methodName);
        }

        /// <summary>
        /// When settings report IsSynchronized, selects the saved class with FindString, which
        /// matches the first item whose text starts with the saved name, ignoring case. Selecting
        /// it fires cbClasses_SelectedIndexChanged. The saved name is returned even if no item
        /// matched.
        /// </summary>
        private string LoadFromSettingsLastUsedClass()
        {
            string className = string.Empty;
            int index = -1;
            if (ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.IsSynchronized)
            {
                className = ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.LastUsedClass;
                if (!string.IsNullOrEmpty(className))
                {
                    index = cbClasses.FindString(className);
                }
                if (index >= 0)
                {
                    cbClasses.SelectedIndex = index;
                }
            }
            return className;
        }

        /// <summary>
        /// index starts at 0, so with no saved method, or when the settings branch is skipped, the
        /// first method gets selected; FindString returns -1 on no match, which leaves the
        /// selection as it was.
        /// </summary>
        private string LoadFromSettingsLastUsedMethod(string classname)
        {
            string methodName = string.Empty;
            int index = 0;
            if (cbMethods.Items.Count > 0 && ALVIMEX.Plugin.DeveloperTools.Properties.Settings.Default.IsSynchronized)
            {
                methodName = AccessorInSettingsLastUsedMethod(classname, null);
                if (!string.IsNullOrEmpty(methodName))
                {
                    index = cbMethods.FindString(methodName);
                }
            }
            if (index >= 0)
            {
                cbMethods.SelectedIndex = index;
            }
            return methodName;
        }

        /// <summary>
        /// Splits a stored string on the settings separator and writes the pieces into the Value
        /// cells row by row; e.g. 1&lt;¤&gt;"abc" gives ["1", "\"abc\""].
        /// </summary>
        private void UpdateParametersInGrid(string parameters)
        {
            string[] values = parameters.Split(settingsParamsSeparator, StringSplitOptions.None);
            if (values != null)
            {
                _gridControler.FillValues(values);
            }
        }

        /// <summary>
        /// Points the shared search manager at the active editor and its current options; does
        /// nothing on the Test SDK page.
        /// </summary>
        private void UpdateSearch()
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                ISearch search = edit;
                SearchManager.SharedSearch.Init(ref search, search.SearchOptions);
            }
        }

        /// <summary>
        /// Returns the editor whose file name matches the request and selects its tab. Keys and
        /// Values of a Hashtable enumerate in the same order, so position i in the copied values
        /// matches position i in the copied keys.
        /// </summary>
        private void DoGetSearch(object sender, GetSearchEventArgs e)
        {
            ArrayList edits = new ArrayList(_editors.Values);
            for (int i = 0; i < edits.Count; i++)
            {
                ISyntaxEdit edit = (ISyntaxEdit)edits[i];
                if (edit.Source.FileName == e.FileName)
                {
                    TabPage page = (TabPage)new ArrayList(_editors.Keys)[i];
                    tcEditors.SelectedTab = page;
                    UpdateSearch();
                    e.Search = edit;
                    return;
                }
            }
        }

        /// <summary>
        /// Starts a global search from the active editor: every editor is switched to SearchGlobal
        /// and its file name is added to the search list.
        /// </summary>
        private void DoInitSearch(object sender, InitSearchEventArgs e)
        {
            e.Search = GetActiveSyntaxEdit();
            ArrayList edits = new ArrayList(_editors.Values);
            for (int i = 0; i < edits.Count; i++)
            {
                ISyntaxEdit edit = (ISyntaxEdit)edits[i];
                ((ISearch)edit).SearchGlobal = true;
                if (edit.Source != null)
                {
                    e.SearchList.Add(edit.Source.FileName);
                }
            }
        }

        private void CodeCompletionBox_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Saves to the editor's own file, except that unnamed buffers and the three blank plugin
        /// templates go through Save As, so Save never writes back to those templates.
        /// </summary>
        private void SaveOrSaveAs(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                if (edit.Source.FileName == string.Empty || edit.Source.FileName.Contains("Cs.Plugin0.Blank.cs") || edit.Source.FileName.Contains("Js.Plugin0.Blank.js") || edit.Source.FileName.Contains("Vb.Plugin0.Blank.vb"))
                {
                    miSaveAs_Click(sender, e);
                    return;
                }
                ((IExport)edit.Source).SaveFile(edit.Source.FileName);
            }
        }

        /// <summary>
        /// After saving, the code windows refresh and NeedSourceLoad is set so the next JavaScript
        /// run reloads the text; C# and VB are also compiled, which lists compiler errors on
        /// failure, and the compiled assembly is not kept.
        /// </summary>
        private void miSave_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                SaveOrSaveAs(sender, e);
                UpdateCodeWindows();
                SetNeedSourceLoad(true);
                if (IsDotNetCode(edit.Lexer))
                {
                    CompileSourceCodeDom(edit);
                }
            }
        }

        /// <summary>
        /// Preselects the save filter that mentions the current extension, saves, retitles the tab
        /// and, when the extension changed to another known language, gives the source a generic
        /// lexer with that language's scheme.
        /// </summary>
        private void miSaveAs_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                string oldExt = string.Empty;
                if (edit.Source.FileName != null)
                {
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(edit.Source.FileName);
                    saveFileDialog.FileName = "Document";
                    oldExt = ALVIMEX.IO.Path.ExtractFileExt(edit.Source.FileName);
                    int filterIndex = 0;
                    foreach (string filter in saveFileDialog.Filter.Split(new char[] { '|' }))
                    {
                        if (filter.Contains(oldExt))
                        {
                            saveFileDialog.FilterIndex = filterIndex / 2 + 1;
                        }
                        filterIndex++;
                    }
                }
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    ((IExport)edit.Source).SaveFile(fileName);
                    edit.Source.FileName = fileName;
                    UpdatePage(tcEditors.SelectedTab, fileName);
                    string newExt = ALVIMEX.IO.Path.ExtractFileExt(edit.Source.FileName);
                    // Case-insensitive comparison, so renaming a.CS to a.cs keeps the current
                    // lexer.
                    if (string.Compare(newExt, oldExt, true) != 0)
                    {
                        int index = ALVIMEX.IO.FileType.Find.ByExt(ALVIMEX.IO.LanguageInfo.Languages, newExt);
                        if (index >= 0)
                        {
                            QWhale.Syntax.Lexer.Lexer lexer = new QWhale.Syntax.Lexer.Lexer();
                            if (ALVIMEX.IO.LanguageInfo.Languages[index].SchemeName != string.Empty)
                            {
                                ((IImport)lexer.Scheme).LoadFile(ALVIMEX.IO.LanguageInfo.Languages[index].SchemeName);
                            }
                            ((ITextParsing)edit.Source).Lexer = lexer;
                        }
                    }
                }
            }
        }

        private void miPrintPreview_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.Printing.ExecutePrintPreviewDialog();
            }
        }

        private void miPrint_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.Printing.Print();
            }
        }

        private void miPageSetup_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.Printing.ExecutePageSetupDialog();
            }
        }

        private void miCodeExplorer_Click(object sender, EventArgs e)
        {
            OpenExplorer();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miUndo_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null && ((IUndo)edit.Source).CanUndo())
            {
                ((IUndo)edit.Source).Undo();
            }
        }

        private void miRedo_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null && ((IUndo)edit.Source).CanRedo())
            {
                ((IUndo)edit.Source).Redo();
            }
        }

        private void miCut_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null && edit.Selection.CanCut())
            {
                edit.Selection.Cut();
            }
        }

        private void miCopy_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null && edit.Selection.CanCopy())
            {
                edit.Selection.Copy();
            }
        }

        private void miPaste_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null && edit.Selection.CanPaste())
            {
                edit.Selection.Paste();
            }
        }

        private void miSelectAll_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.Selection.SelectAll();
            }
        }

        private void miFind_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.DisplayModalSearchDialog();
            }
        }

        private void miReplace_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.DisplayModalReplaceDialog();
            }
        }

        private void miGoto_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit != null)
            {
                edit.DisplayGotoLineDialog();
            }
        }

        /// <summary>
        /// Shows an output page unless one already is, commits the cell being edited so its value
        /// reaches the grid, rebuilds the preview, runs, and refreshes the toolbar.
        /// </summary>
        private void miExecute_Click(object sender, EventArgs e)
        {
            if (tcBottom.SelectedTab != tpSdkCallsHistoryListView && tcBottom.SelectedTab != tpSdkCallsHistoryTextBox)
            {
                tcBottom.SelectedTab = tpSdkCallsHistoryListView;
            }
            dataGridView1.EndEdit();
            UpdateMethodWithParamsTextBox();
            ExecuteCode();
            UpdateToolbar();
        }

        /// <summary>
        /// The dialog edits a copy of the global settings; they are copied back and reapplied to
        /// every open editor only when it closes with OK.
        /// </summary>
        private void miOptions_Click(object sender, EventArgs e)
        {
            DlgSyntaxSettings dialog = new DlgSyntaxSettings();
            ((Control)dialog).Font = this.Font;
            ((IPersistentSettings)dialog.SyntaxSettings).Assign(_globalSettings);
            if (((Form)dialog).ShowDialog() == DialogResult.OK)
            {
                ((PersistentSettings)_globalSettings).Assign(dialog.SyntaxSettings);
                UpdateEdits();
            }
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
        }

        private void tsStandard_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag is ToolStripItem)
            {
                ((ToolStripItem)e.ClickedItem.Tag).PerformClick();
            }
        }

        private void tvSyntax_DoubleClick(object sender, EventArgs e)
        {
            MoveToContext();
        }

        /// <summary>
        /// Full refresh on every tab switch, for both source pages and the Test SDK page.
        /// </summary>
        private void tcEditors_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls(false);
            UpdateCodeWindows();
            UpdateOutputTab();
            UpdateToolbar();
        }

        /// <summary>
        /// Close Page needs any selected tab, while Copy Full Path is only offered when a source
        /// page is active.
        /// </summary>
        private void cmEditors_Opening(object sender, CancelEventArgs e)
        {
            cmiRemovePage.Enabled = tcEditors.SelectedTab != null;
            if (GetActiveSyntaxEdit() == null)
            {
                copyPathToolStripMenuItem.Enabled = false;
                return;
            }
            copyPathToolStripMenuItem.Enabled = true;
        }

        private void cmiRemovePage_Click(object sender, EventArgs e)
        {
            RemovePage();
        }

        private void cmMain_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Writes the editor settings; user closes only hide the form, so this runs when it closes
        /// for another reason.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((PersistentSettings)_globalSettings).SaveFile(GetApplicationGlobalSettingsFilePath());
        }

        /// <summary>
        /// Joins with single spaces and skips empty entries after the first; e.g. ["", "int", "x"]
        /// gives "int x" and ["ref", "", "x"] gives "ref x".
        /// </summary>
        private string JoinWithSpace(string[] arr)
        {
            string result = string.Empty;
            foreach (string s in arr)
            {
                if (result == string.Empty)
                {
                    result = s;
                }
                else if (s != string.Empty)
                {
                    result = result + " " + s;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds "(...)" from the parameter-list child (type 28) and its parameter nodes (type
        /// 27), taking modifiers from attributes named after node types 45 and 49 and the data type
        /// from type 37. E.g. int a and string b give "(int a, string b)"; each modifier is
        /// appended with a leading space, so it shows as " m" before the type.
        /// </summary>
        private string GetParamText(ISyntaxNode node)
        {
            string text = string.Empty;
            ISyntaxNode paramsNode = node.FindNode(28);
            if (paramsNode != null && paramsNode.HasChildren)
            {
                foreach (ISyntaxNode paramNode in (IEnumerable<ISyntaxNode>)paramsNode.ChildList)
                {
                    if (paramNode.NodeType == 27)
                    {
                        string modifiers = string.Empty;
                        string dataType = string.Empty;
                        string paramText;
                        if (paramNode.HasAttributes)
                        {
                            foreach (ISyntaxAttribute attribute in (IEnumerable<ISyntaxAttribute>)paramNode.AttributeList)
                            {
                                if (attribute.Name == ((NetNodeType)45).ToString() || attribute.Name == ((NetNodeType)49).ToString())
                                {
                                    modifiers = modifiers + " " + (string)attribute.Value;
                                }
                                if (attribute.Name == ((NetNodeType)37).ToString())
                                {
                                    dataType = (string)attribute.Value;
                                }
                            }
                        }
                        paramText = JoinWithSpace(new string[] { modifiers, dataType, paramNode.Name });
                        text = text != string.Empty ? text + ", " + paramText : paramText;
                    }
                }
            }
            return "(" + text + ")";
        }

        /// <summary>
        /// Node types 18, 19 and 20 get a parameter list in GetFormattedText; IsValidNode gives all
        /// three the method image.
        /// </summary>
        private bool IsParamNode(NetNodeType nodeType)
        {
            return nodeType == (NetNodeType)18 || nodeType == (NetNodeType)19 || nodeType == (NetNodeType)20;
        }

        /// <summary>
        /// Types 8 and 9 are shown qualified by every named ancestor, e.g. C inside B inside
        /// namespace A gives "A.B.C"; types 18 to 20 show their name plus parameter list, such as
        /// "Run(int x)"; other nodes show just their name, and null gives an empty string.
        /// </summary>
        private string GetFormattedText(ISyntaxNode node)
        {
            string text = string.Empty;
            if (node != null)
            {
                if (node.NodeType == 8 || node.NodeType == 9)
                {
                    text = node.Name;
                    for (ISyntaxNode parent = node.Parent; parent != null; parent = parent.Parent)
                    {
                        text = parent.Name != string.Empty ? string.Format("{0}.{1}", parent.Name, text) : text;
                    }
                }
                else
                {
                    text = IsParamNode((NetNodeType)node.NodeType) ? GetParamText(node) : string.Empty;
                    text = text != string.Empty ? string.Format("{0}{1}", node.Name, text) : node.Name;
                }
            }
            return text;
        }

        /// <summary>
        /// Attached to both combos: supplies the display text for syntax-node items; other items
        /// keep their default formatting.
        /// </summary>
        private void cbMethods_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem != null && e.ListItem is ISyntaxNode)
            {
                ISyntaxNode node = (ISyntaxNode)e.ListItem;
                e.Value = GetFormattedText(node);
            }
        }

        /// <summary>
        /// The row's tag decides the jump: an ISyntaxError moves to its position and selects its
        /// range, while an int from a compiler error moves to that line.
        /// </summary>
        private void lvErrors_DoubleClick(object sender, EventArgs e)
        {
            if (syntaxErrorsListView.SelectedItems.Count > 0)
            {
                object tag = syntaxErrorsListView.SelectedItems[0].Tag;
                if (tag != null)
                {
                    ISyntaxEdit edit = GetActiveSyntaxEdit();
                    if (edit != null)
                    {
                        if (tag is ISyntaxError)
                        {
                            ((INavigate)edit).MoveTo(((ISyntaxError)tag).Position);
                            edit.Selection.SetSelection((SelectionType)1, ((ISyntaxError)tag).Range.StartPoint, ((ISyntaxError)tag).Range.EndPoint);
                        }
                        else if (tag is int)
                        {
                            ((INavigate)edit).MoveToLine(Convert.ToInt32(tag));
                        }
                        ((QWhale.Common.IControl)edit).Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draw routine for both combos; WinForms raises DrawItem only when DrawMode is not
        /// Normal. Syntax nodes get an icon from IsValidNode plus the scope offset and their
        /// formatted text; reflection items are drawn as their ToString without an icon.
        /// </summary>
        private void OnDrawItem(ComboBox combo, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= combo.Items.Count)
            {
                return;
            }
            e.DrawBackground();
            bool disabled = (e.State & DrawItemState.Disabled) != 0;
            bool focused = (e.State & DrawItemState.Focus) != 0 && (e.State & DrawItemState.NoFocusRect) == 0;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            if (focused)
            {
                e.DrawFocusRectangle();
            }
            object item = combo.Items[e.Index];
            string text = string.Empty;
            if (item == null)
            {
                return;
            }
            Brush brush = new SolidBrush(combo.ForeColor);
            // The icon area is at most ImageSize wide and the text starts one pixel to its right;
            // e.g. bounds at x 0 with width 200 give an image 16 wide and text from x 17 with
            // width 183.
            Rectangle imageRect = new Rectangle(e.Bounds.Left, e.Bounds.Top, Math.Min(e.Bounds.Width, ImageSize), e.Bounds.Height);
            Rectangle textRect = new Rectangle(imageRect.Right + 1, e.Bounds.Top, e.Bounds.Width - imageRect.Right - 1, e.Bounds.Height);
            if (item is ISyntaxNode)
            {
                ISyntaxNode node = (ISyntaxNode)item;
                text = GetFormattedText(node);
                if (e.State == DrawItemState.HotLight)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }
                int imageIndex = 0;
                SampleExplorer.IsValidNode((NetNodeType)node.NodeType, out imageIndex);
                // ScopeImageIndex adds 10, 20 or 30 for private, protected or public, e.g. a
                // public method uses 10 + 30 = 40; indexes outside the image list draw no icon.
                imageIndex += SampleExplorer.ScopeImageIndex(node, imageIndex > 2);
                if (imageIndex >= 0 && imageIndex < imageList.Images.Count)
                {
                    e.Graphics.DrawImage(imageList.Images[imageIndex], imageRect);
                }
                if (disabled)
                {
                    brush = Brushes.Gray;
                }
                else if (selected)
                {
                    brush = SystemBrushes.HighlightText;
                }
                e.Graphics.DrawString(text, this.Font, brush, textRect);
                return;
            }
            if (item is ReflectionInfoItem || item is TextTypeCoupleItem)
            {
                text = item.ToString();
                e.Graphics.DrawString(text, this.Font, brush, textRect);
            }
        }

        private void cbMethods_DrawItem(object sender, DrawItemEventArgs e)
        {
            OnDrawItem((ComboBox)sender, e);
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, but adding twice attaches it
        /// twice, so each Enable must follow a Disable.
        /// </summary>
        private void DisablecbClasses_SelectedIndexChanged()
        {
            cbClasses.SelectedIndexChanged -= new EventHandler(cbClasses_SelectedIndexChanged);
        }

        private void EnablecbClasses_SelectedIndexChanged()
        {
            cbClasses.SelectedIndexChanged += new EventHandler(cbClasses_SelectedIndexChanged);
        }

        /// <summary>
        /// Reacts only to changes made while updateCount is zero. On the SDK tab the chosen class
        /// refills the methods from its reflection object's type and reselects the method last used
        /// for that class.
        /// </summary>
        private void cbClasses_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updateCount > 0)
            {
                return;
            }
            if (sender is ComboBox)
            {
                object selected = ((ComboBox)sender).SelectedItem;
                if (selected == null)
                {
                    return;
                }
                if (selected is TextTypeCoupleItem)
                {
                    FillComboMethodsFromType(((TextTypeCoupleItem)selected).Type);
                    return;
                }
                if (selected is ClassNameClassInstanceItem)
                {
                    ClassNameClassInstanceItem classItem = (ClassNameClassInstanceItem)selected;
                    // Selecting Appli.Scene logs a hint in the error list when IS_SCENE_AVAILABLE reports
                    // "0"; the methods are listed anyway.
                    if (classItem.Name.ToLower().Contains("scene") && _plugin.CurrentAppli.AppliGetInfo(ALVIMEX.SDK.AppliEnum.Info.IS_SCENE_AVAILABLE) == "0")
                    {
                        string[] error = new string[] { "1", "Appli.Scene", "Opened one scene before" };
                        OutputError(error, -1);
                    }
                    FillComboMethodsFromType(classItem.ReflectionInstance.GetType());
                    LoadFromSettingsLastUsedMethod(classItem.Name);
                }
            }
        }

        /// <summary>
        /// On the SDK tab a new method rebuilds the grid, the preview and the saved parameters and
        /// rechecks the execute button; on a source page, picking a syntax node moves the caret to
        /// it.
        /// </summary>
        private void UpdateUIFromMethodsComboBox(ComboBox combo)
        {
            object selected = combo.SelectedItem;
            if (selected == null)
            {
                return;
            }
            if (selected is ReflectionInfoItem)
            {
                _gridControler.Fill(((ReflectionInfoItem)selected).MethodInfo);
                UpdateMethodWithParamsTextBox();
                LoadFromSettingsParameters(cbClasses.Text, cbMethods.Text);
                UpdateExecuteButtonState();
                return;
            }
            if (selected is ISyntaxNode)
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                if (edit != null)
                {
                    ((INavigate)edit).MoveTo(((ISyntaxNode)selected).Position);
                    ((QWhale.Common.IControl)edit).Focus();
                }
            }
        }

        private void DisablecbMethods_SelectedIndexChanged()
        {
            cbMethods.SelectedIndexChanged -= new EventHandler(cbMethods_SelectedIndexChanged);
        }

        private void EnablecbMethods_SelectedIndexChanged()
        {
            cbMethods.SelectedIndexChanged += new EventHandler(cbMethods_SelectedIndexChanged);
        }

        private void cbMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updateCount > 0)
            {
                return;
            }
            if (sender is ComboBox)
            {
                UpdateUIFromMethodsComboBox((ComboBox)sender);
            }
        }

        private void parametersListTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Splits call text into method name and arguments with the string helper, requiring both
        /// parentheses in call. Arguments are split on every comma without trimming; e.g. if
        /// Extract yields Sum and "1,2", the parameters are ["1", "2"], and an empty argument text
        /// still gives one empty string.
        /// </summary>
        public bool HasActiveMethod(string call, out string method, out string[] parameters)
        {
            method = string.Empty;
            parameters = null;
            string name = ALVIMEX.StringTools.Helper.Extract(call, "", "", "(");
            string args = ALVIMEX.StringTools.Helper.Extract(call, "", "(", ")");
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            if (!call.Contains("(") || !call.Contains(")"))
            {
                return false;
            }
            method = name;
            parameters = args.Split(new char[] { ',' });
            return true;
        }

        private void SetNeedSourceLoad(bool b)
        {
            NeedSourceLoad = b;
        }

        /// <summary>
        /// Starts with all three disabled, then on a source page enables Unload when the host
        /// reports the file as loaded, and Load or Reload only for text that looks like a plugin;
        /// the menu items copy the button states.
        /// </summary>
        private void UpdatePluginButtonState()
        {
            pluginUnloadButton.Enabled = false;
            pluginLoadButton.Enabled = false;
            pluginReloadButton.Enabled = false;
            if (IsSourceCodePageActive())
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                if (edit == null)
                {
                    return;
                }
                bool isLoaded = _plugin.CurrentAppli.IsPluginLoaded(ALVIMEX.IO.Path.ExtractFileName(edit.Source.FileName));
                if (isLoaded)
                {
                    pluginUnloadButton.Enabled = true;
                }
                if (IsPotentiallyAPlugin(edit))
                {
                    pluginLoadButton.Enabled = !isLoaded;
                    pluginReloadButton.Enabled = isLoaded;
                }
            }
            miPluginLoad.Enabled = pluginLoadButton.Enabled;
            miPluginUnload.Enabled = pluginUnloadButton.Enabled;
            miPluginReload.Enabled = pluginReloadButton.Enabled;
        }

        /// <summary>
        /// Unnamed buffers fall back to the editor's hash code, so each still gets its own cache
        /// entry.
        /// </summary>
        private string CreateUniqueKey(ISyntaxEdit syntaxEdit)
        {
            string key = syntaxEdit.Source.FileName;
            if (string.IsNullOrEmpty(key))
            {
                key = syntaxEdit.GetHashCode().ToString();
            }
            return key;
        }

        /// <summary>
        /// Treats text as plugin code when it contains any name from the plugin event list as a
        /// plain substring. A positive result is cached per key, so once found the text is not
        /// scanned again for that key.
        /// </summary>
        private bool IsPotentiallyAPlugin(ISyntaxEdit syntaxEdit)
        {
            bool isPlugin = false;
            if (syntaxEdit == null)
            {
                return false;
            }
            string key = CreateUniqueKey(syntaxEdit);
            if (_dictPlugin.ContainsKey(key))
            {
                _dictPlugin.TryGetValue(key, out isPlugin);
            }
            else
            {
                foreach (string eventName in ALVIMEX.Plugin.EventList.Data)
                {
                    if (syntaxEdit.Source.Text.Contains(eventName))
                    {
                        _dictPlugin.Add(key, true);
                        isPlugin = true;
                        break;
                    }
                }
            }
            return isPlugin;
        }

        /// <summary>
        /// Execute is enabled for error-free code that is not a plugin or, on the SDK tab, for a
        /// complete parameter list; there the active editor is null, IsPotentiallyAPlugin returns
        /// false, and HasCode decides alone.
        /// </summary>
        private void UpdateExecuteButtonState()
        {
            codeExecuteButton.Enabled = HasCode() && !IsPotentiallyAPlugin(GetActiveSyntaxEdit());
            miCodeExecute.Enabled = codeExecuteButton.Enabled;
        }

        /// <summary>
        /// Replaces the Script Control's code with the active buffer: Reset drops earlier
        /// definitions, then AddCode evaluates the text. NeedSourceLoad is cleared only when
        /// AddCode succeeds.
        /// </summary>
        private void JavascriptSourceReload()
        {
            if (ScriptOcx == null)
            {
                return;
            }
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(edit.Source.Text))
            {
                return;
            }
            try
            {
                ScriptOcx.Reset();
                ScriptOcx.AddCode(edit.Source.Text);
                SetNeedSourceLoad(false);
            }
            catch (Exception ex)
            {
                string[] error = new string[] { ScriptOcx.Error.Line.ToString(), ScriptOcx.Error.Column.ToString(), ex.Message };
                OutputError(error, ScriptOcx.Error.Line);
            }
        }

        /// <summary>
        /// Source page: true for non-empty text whose source reports no syntax errors. Test SDK
        /// page: true when every non-string Value cell is filled. Any other state: false.
        /// </summary>
        public bool HasCode()
        {
            if (IsSourceCodePageActive())
            {
                if (GetActiveSyntaxEdit() != null)
                {
                    if (string.IsNullOrEmpty(GetActiveSyntaxEdit().Source.Text))
                    {
                        return false;
                    }
                    return ((ICollection<ISyntaxError>)((ITextErrors)GetActiveSyntaxEdit().Source).SyntaxErrors).Count == 0;
                }
            }
            else if (IsTestSDKPageActive())
            {
                return _gridControler.IsParameterListComplete();
            }
            return false;
        }

        /// <summary>
        /// These checks read the scheme's FileType, so they follow the scheme attached to the lexer
        /// rather than the file extension.
        /// </summary>
        private static bool IsJavascriptCode(ILexer lexer)
        {
            return lexer.Scheme.FileType == "jscript";
        }

        private static bool IsDotNetCode(ILexer lexer)
        {
            return IsCSharpCode(lexer) || IsVbDotNetCode(lexer);
        }

        private static bool IsCSharpCode(ILexer lexer)
        {
            return lexer.Scheme.FileType == "c#";
        }

        private static bool IsVbDotNetCode(ILexer lexer)
        {
            return lexer.Scheme.FileType == "vb";
        }

        /// <summary>
        /// Dispatches by page. On a source page JavaScript and .NET code take their own paths and
        /// other lexers do nothing. On the SDK tab it builds typed arguments from the grid, saves
        /// class, method and parameter text to settings, invokes the selected MethodInfo on the
        /// live host object and logs the result or the exception message.
        /// </summary>
        public void ExecuteCode()
        {
            if (IsSourceCodePageActive())
            {
                ILexer lexer = GetActiveSyntaxEdit().Lexer;
                if (lexer == null)
                {
                    return;
                }
                if (IsJavascriptCode(lexer))
                {
                    ExecuteJavascriptCode();
                    return;
                }
                if (IsDotNetCode(lexer))
                {
                    ExecuteDotNetCode();
                    return;
                }
            }
            else if (IsTestSDKPageActive())
            {
                // On the SDK tab the combos hold ReflectionInfoItem and ClassNameClassInstanceItem
                // entries; with either one unselected the call ends here.
                ReflectionInfoItem methodItem = (ReflectionInfoItem)cbMethods.SelectedItem;
                if (methodItem == null)
                {
                    return;
                }
                ClassNameClassInstanceItem classItem = (ClassNameClassInstanceItem)cbClasses.SelectedItem;
                if (classItem == null)
                {
                    return;
                }
                object[] parameters = null;
                string className;
                // A conversion failure is logged with the current cell's value; parameters then
                // stay null and the call is abandoned for methods that take arguments.
                try
                {
                    parameters = _gridControler.BuildParameterArray();
                }
                catch (Exception ex)
                {
                    string[] error = new string[] { "BuildParameterArray Error", _gridControler.DataGridView.CurrentCell.Value.ToString(), ex.Message };
                    OutputError(error, -1);
                }
                // A parameterless method goes on with a null argument array, which Invoke accepts
                // for methods without parameters.
                if (parameters == null && methodItem.ParameterInfo.Length != 0)
                {
                    return;
                }
                className = cbClasses.Text;
                try
                {
                    SaveSettings(classItem.Name, methodItem.MethodInfo.Name, _gridControler.BuildParameterString(settingsParamsSeparator));
                    // Exceptions thrown inside the SDK method reach the catch wrapped in
                    // TargetInvocationException, so the logged message is the wrapper's, not the
                    // inner one.
                    object result = methodItem.MethodInfo.Invoke(classItem.RunInstance, parameters);
                    OutputHistoryListView(className, methodWithParams.Text, Convert.ToString(result), false);
                }
                catch (Exception ex)
                {
                    OutputHistoryListView(className, methodWithParams.Text, ex.Message, false);
                }
            }
        }

        /// <summary>
        /// Preview built from the grid, e.g. Add with values 1 and x shows Add(1,"x");. Outside the
        /// SDK tab the box is only cleared.
        /// </summary>
        private void UpdateMethodWithParamsTextBox()
        {
            ClearMethodWithParams();
            if (IsTestSDKPageActive())
            {
                ReflectionInfoItem methodItem = (ReflectionInfoItem)cbMethods.SelectedItem;
                if (methodItem == null)
                {
                    return;
                }
                methodWithParams.Text = methodItem.MethodInfo.Name + "(" + _gridControler.BuildParameterString(guiParamsSeparator) + ");";
            }
        }

        /// <summary>
        /// Compiles the buffer and, on success, creates the class named in cbClasses and calls the
        /// method named in cbMethods without arguments. The combo texts come from GetFormattedText,
        /// so "Run()" becomes "Run" once "()" is removed. Only a null result goes unlogged;
        /// failures inside ExecuteFromAssembly come back as message strings and are logged as
        /// results.
        /// </summary>
        public void ExecuteDotNetCode()
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit == null)
            {
                return;
            }
            Assembly assembly = CompileSourceCodeDom(edit);
            if (assembly != null)
            {
                string className = cbClasses.Text;
                string methodName = cbMethods.Text;
                if (string.IsNullOrEmpty(className) || string.IsNullOrEmpty(methodName))
                {
                    return;
                }
                try
                {
                    methodName = methodName.Replace("()", string.Empty);
                    object result = ExecuteFromAssembly(assembly, className, methodName);
                    if (result != null)
                    {
                        OutputHistoryListView(className, cbMethods.Text, result.ToString(), false);
                    }
                }
                catch (Exception ex)
                {
                    OutputHistoryListView(className, cbMethods.Text, ex.Message, false);
                }
            }
        }

        /// <summary>
        /// Reloads the script when NeedSourceLoad is set, parses the active call text and runs it
        /// through the Script Control; the result is logged through Convert.ToString, so a null
        /// result logs an empty string.
        /// </summary>
        public void ExecuteJavascriptCode()
        {
            string method = string.Empty;
            try
            {
                if (NeedSourceLoad)
                {
                    JavascriptSourceReload();
                }
                string[] parameters;
                if (HasActiveMethod(GetActiveMethod(), out method, out parameters))
                {
                    // Arguments stay strings, e.g. Sum(1,2) passes "1" and "2", so the script must
                    // convert them itself.
                    object[] args = new object[parameters.Length];
                    int i = 0;
                    foreach (string parameter in parameters)
                    {
                        args[i++] = parameter;
                    }
                    dynamic result = ScriptOcx.Run(method, ref args);
                    OutputHistoryListView(string.Empty, cbMethods.Text, Convert.ToString(result), false);
                }
            }
            catch (Exception ex)
            {
                OutputHistoryListView(string.Empty, cbMethods.Text, ex.Message, false);
            }
        }

        /// <summary>
        /// Compiler errors are tagged with their line number so a double-click moves to that line.
        /// </summary>
        public void OutputError(System.CodeDom.Compiler.CompilerError ce)
        {
            string[] error = new string[] { ce.Line.ToString(), ce.Column.ToString(), ce.ErrorText };
            OutputError(error, ce.Line);
        }

        /// <summary>
        /// Switches the bottom panel to the error page and adds a row with the error icon; the list
        /// sorts ascending by its first column, Line, as text, so "10" comes before "9".
        /// </summary>
        public void OutputError(string[] error, object tag)
        {
            tcBottom.SelectedTab = tpSyntaxErrorListView;
            ListViewItem item = new ListViewItem(error);
            item.ImageIndex = errImageIndex;
            item.Tag = tag;
            syntaxErrorsListView.Items.Add(item);
        }

        private void cmiClearLog_Click(object sender, EventArgs e)
        {
            ClearSdkCallsHistoryListView();
        }

        /// <summary>
        /// Compiles C# or VB text with the SDK compiler; other languages return null without
        /// compiling. On failure the compiler errors attached to the exception under Data["Errors"]
        /// are listed, and null is returned.
        /// </summary>
        private Assembly CompileSourceCodeDom(ISyntaxEdit syntaxEdit)
        {
            if (syntaxEdit == null)
            {
                return null;
            }
            ALVIMEX.SDK.PluginCompiler.Language language = (ALVIMEX.SDK.PluginCompiler.Language)0;
            if (IsCSharpCode(syntaxEdit.Lexer))
            {
                language = (ALVIMEX.SDK.PluginCompiler.Language)1;
            }
            else if (IsVbDotNetCode(syntaxEdit.Lexer))
            {
                language = (ALVIMEX.SDK.PluginCompiler.Language)2;
            }
            else
            {
                return null;
            }
            try
            {
                return ALVIMEX.SDK.PluginCompiler.CompilePlugin(syntaxEdit.Source.Text, language, string.Empty);
            }
            catch (Exception ex)
            {
                if (ex.Data["Errors"] != null)
                {
                    FillCSharpCodeErrors((System.CodeDom.Compiler.CompilerErrorCollection)ex.Data["Errors"]);
                }
                return null;
            }
        }

        /// <summary>
        /// Lists errors only, skipping warnings, and only while a source page is active.
        /// </summary>
        private void FillCSharpCodeErrors(System.CodeDom.Compiler.CompilerErrorCollection compilerErrors)
        {
            if (compilerErrors != null && GetActiveSyntaxEdit() != null)
            {
                foreach (System.CodeDom.Compiler.CompilerError error in compilerErrors)
                {
                    if (!error.IsWarning)
                    {
                        OutputError(error);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the type and public method by name, creates an instance with the default
        /// constructor and invokes the method with no arguments. Returns null when a step finds
        /// nothing; any exception, including AmbiguousMatchException from GetMethod on an
        /// overloaded name, is returned as its message string.
        /// </summary>
        private object ExecuteFromAssembly(Assembly assembly, string className, string classMethod)
        {
            try
            {
                if (assembly == null)
                {
                    return null;
                }
                Type type = assembly.GetType(className);
                if (type == null)
                {
                    return null;
                }
                MethodInfo method = type.GetMethod(classMethod);
                if (method == null)
                {
                    return null;
                }
                object instance = assembly.CreateInstance(className);
                if (instance == null)
                {
                    return null;
                }
                return method.Invoke(instance, BindingFlags.InvokeMethod, null, null, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Completion filter for C# and VB editors: types 1 and 2 pass as they are, as does type 0
        /// when typed after a dot; type 3 with a ParameterInfo provider passes after its parameters
        /// are relabelled; every other request has its provider cleared so no list appears.
        /// </summary>
        private void syntaxEdit1_NeedCodeCompletion(object sender, CodeCompletionArgs e)
        {
            if (e.CompletionType != (CodeCompletionType)2 && e.CompletionType != (CodeCompletionType)1)
            {
                if (e.CompletionType != (CodeCompletionType)0 || e.KeyChar != '.')
                {
                    if (e.CompletionType == (CodeCompletionType)3 && e.Provider != null && e.Provider is QWhale.Syntax.CodeCompletion.ParameterInfo)
                    {
                        foreach (QWhale.Syntax.CodeCompletion.ICodeCompletionProviderItem item in (IEnumerable<QWhale.Syntax.CodeCompletion.ICodeCompletionProviderItem>)e.Provider)
                        {
                            QWhale.Syntax.CodeCompletion.IListMember member = (QWhale.Syntax.CodeCompletion.IListMember)item;
                            if (member.Parameters != null)
                            {
                                for (int i = 0; i < ((ICollection<QWhale.Syntax.CodeCompletion.IParameterMember>)member.Parameters).Count; i++)
                                {
                                    UpdateParamText(((IList<QWhale.Syntax.CodeCompletion.IParameterMember>)member.Parameters)[i], i);
                                }
                            }
                        }
                    }
                    else
                    {
                        e.Provider = null;
                    }
                }
            }
        }

        /// <summary>
        /// e.g. the second parameter, typed int with qualifier ref, becomes "ref int param2"; the
        /// real names are replaced by position.
        /// </summary>
        private void UpdateParamText(QWhale.Syntax.CodeCompletion.IParameterMember param, int index)
        {
            param.Text = JoinWithSpace(new string[] { param.Qualifier, param.DataType, string.Format("param{0}", index + 1) });
        }

        /// <summary>
        /// Lists the public instance and static methods of type, in name order, for the SDK tab;
        /// the two component types are first swapped for their SDK counterparts. A first pass marks
        /// names that occur more than once, so overload items get MustAddParameters. Names with "_"
        /// (which covers property and event accessors), "~", "CallParams", "bp" and the object
        /// members are left out.
        /// </summary>
        private void FillComboMethodsFromType(Type type)
        {
            Dictionary<string, bool> overloads = new Dictionary<string, bool>();
            cbMethods.Visible = true;
            ClearMethods();
            if (type == null)
            {
                return;
            }
            if (type == typeof(ALVIMEX.SDKComponent.AppliComponent))
            {
                type = typeof(ALVIMEX.SDK.Appli);
            }
            else if (type == typeof(ALVIMEX.SDKComponent.SceneComponent))
            {
                type = typeof(ALVIMEX.SDK.Scene);
            }
            MethodInfo[] methods = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
            // Sorting by name puts overloads next to each other; CompareTo on strings is
            // culture-sensitive.
            Array.Sort<MethodInfo>(methods, (methodInfo1, methodInfo2) => methodInfo1.Name.CompareTo(methodInfo2.Name));
            if (methods.Length == 0)
            {
                return;
            }
            foreach (MethodInfo method in methods)
            {
                string name = method.Name;
                if (!overloads.ContainsKey(name))
                {
                    overloads.Add(name, false);
                }
                else
                {
                    overloads[name] = true;
                }
            }
            // The handler is detached while items are added and the first one is selected, so the
            // grid is filled directly by Fill below instead of through
            // UpdateUIFromMethodsComboBox.
            DisablecbMethods_SelectedIndexChanged();
            foreach (MethodInfo method in methods)
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (!method.Name.Contains("_") && !method.Name.Contains("CallParams") && !method.Name.Contains("~") && !method.Name.Equals("bp") && !method.Name.Equals("Equals") && !method.Name.Equals("Dispose") && !method.Name.Equals("GetHashCode") && !method.Name.Equals("ToString") && !method.Name.Equals("GetType"))
                {
                    ReflectionInfoItem item = new ReflectionInfoItem(method, parameters);
                    string name = method.Name;
                    if (overloads.ContainsKey(name) && overloads[name])
                    {
                        item.MustAddParameters = true;
                    }
                    cbMethods.Items.Add(item);
                }
            }
            if (cbMethods.Items.Count > 0)
            {
                if (cbMethods.SelectedIndex == -1)
                {
                    cbMethods.SelectedIndex = 0;
                }
                _gridControler.Fill(((ReflectionInfoItem)cbMethods.SelectedItem).MethodInfo);
            }
            EnablecbMethods_SelectedIndexChanged();
        }

        /// <summary>
        /// ParsingApplied false means the handler did no parsing, so the grid converts the edited
        /// text itself.
        /// </summary>
        private void dataGridView1_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            _gridControler.CellParsing(e);
        }

        /// <summary>
        /// Empty input is always accepted; any other text must convert to the cell's value type in
        /// GridControler.CellValidating.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                e.Cancel = false;
                return;
            }
            _gridControler.CellValidating(e);
        }

        /// <summary>
        /// Handling DataError keeps the grid from showing its default error dialog for values it
        /// cannot convert.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// After a cell validates, the preview and the execute button reflect the new value.
        /// </summary>
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            UpdateMethodWithParamsTextBox();
            UpdateExecuteButtonState();
        }

        /// <summary>
        /// Combo cells commit as soon as an entry is picked, so CellValueChanged fires without
        /// leaving the cell.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty && dataGridView1.CurrentCell is DataGridViewComboBoxCell)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Combo cells are repainted after a change so the chosen entry shows at once.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = dataGridView1[e.ColumnIndex, e.RowIndex];
            if (cell is DataGridViewComboBoxCell)
            {
                dataGridView1.Invalidate();
            }
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Inside a text editor, Tab keeps the current row and moves to its Value cell (increment
        /// 0).
        /// </summary>
        private void dataGridView1Editing_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                ManageDataGridViewTabPressed(0);
            }
        }

        /// <summary>
        /// Suppressing Tab here stops the default move of focus out of the cell.
        /// </summary>
        private void dataGridView1Editing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Every key release in a text editor commits the edit, so the value, preview and execute
        /// button follow each keystroke.
        /// </summary>
        private void dataGridView1Editing_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                IsCellEditing = false;
            }
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            UpdateToolbar();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Tab moves to the Value cell of the next row, wrapping from the last row to the first,
        /// unless a text editor was just open; every key release also ends editing and refreshes
        /// the preview, and Enter runs the call.
        /// </summary>
        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                ManageDataGridViewTabPressed(IsCellEditing ? 0 : 1);
                IsCellEditing = false;
            }
            dataGridView1.EndEdit();
            UpdateMethodWithParamsTextBox();
            if (e.KeyCode == Keys.Return)
            {
                ExecuteCode();
            }
        }

        /// <summary>
        /// Column 2 is the Value column; with increment 1 and three rows, row 2 wraps to row 0,
        /// while increment 0 keeps the current row.
        /// </summary>
        private void ManageDataGridViewTabPressed(int increment)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            int rowIndex = dataGridView1.CurrentRow.Index;
            if (increment == 1)
            {
                rowIndex = rowIndex == dataGridView1.Rows.Count - 1 ? 0 : rowIndex + increment;
            }
            if (dataGridView1.CurrentCell != dataGridView1.Rows[rowIndex].Cells[2])
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells[2];
            }
        }

        /// <summary>
        /// Saves first so the host loads the file as it stands on disk; an unnamed buffer goes
        /// through Save As.
        /// </summary>
        private void miPluginLoad_Click(object sender, EventArgs e)
        {
            SaveOrSaveAs(sender, e);
            LoadCodeAsPlugin();
            UpdateToolbar();
        }

        private void miPluginUnload_Click(object sender, EventArgs e)
        {
            UnloadCodeAsPlugin();
            UpdateToolbar();
        }

        /// <summary>
        /// Reload is an unload followed by a load, each refreshing the toolbar.
        /// </summary>
        private void miPluginReload_Click(object sender, EventArgs e)
        {
            miPluginUnload_Click(sender, e);
            miPluginLoad_Click(sender, e);
        }

        /// <summary>
        /// Asks the host to add the file by its full path when a file of that name is not loaded
        /// yet and the language is JavaScript, C# or VB.
        /// </summary>
        private void LoadCodeAsPlugin()
        {
            if (IsSourceCodePageActive())
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                if (edit == null)
                {
                    return;
                }
                if (!_plugin.CurrentAppli.IsPluginLoaded(ALVIMEX.IO.Path.ExtractFileName(edit.Source.FileName)))
                {
                    if (IsJavascriptCode(edit.Lexer) || IsDotNetCode(edit.Lexer))
                    {
                        _plugin.CurrentAppli.AddPlugin(edit.Source.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// The loaded check and the removal both use the file name, not the full path.
        /// </summary>
        private void UnloadCodeAsPlugin()
        {
            if (IsSourceCodePageActive())
            {
                ISyntaxEdit edit = GetActiveSyntaxEdit();
                if (_plugin.CurrentAppli.IsPluginLoaded(ALVIMEX.IO.Path.ExtractFileName(edit.Source.FileName)))
                {
                    _plugin.CurrentAppli.DeletePlugin(Path.GetFileName(edit.Source.FileName));
                }
            }
        }

        /// <summary>
        /// Copies the Call column of every selected history row, one per line.
        /// </summary>
        private void CopySelectedValuesToClipboard()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (ListViewItem item in sdkCallsHistoryListView.SelectedItems)
            {
                builder.AppendLine(item.SubItems[0].Text);
            }
            Clipboard.SetText(builder.ToString());
        }

        /// <summary>
        /// Forwards each toolbar click to the menu item in its Tag, set by UpdateToolBar, so
        /// buttons and menu items share one handler.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag is ToolStripItem)
            {
                ((ToolStripItem)e.ClickedItem.Tag).PerformClick();
            }
        }

        /// <summary>
        /// About text: the name from the executing assembly's CodeBase plus the version reported by
        /// the host.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().GetName().CodeBase) + " using ALVIMEX.SDK Version : " + _plugin.CurrentAppli.GetVersion());
        }

        /// <summary>
        /// Ctrl+C in the Output list copies the selected calls.
        /// </summary>
        private void lvEventsHistory_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender != sdkCallsHistoryListView)
            {
                return;
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopySelectedValuesToClipboard();
            }
        }

        /// <summary>
        /// Keeps the editor tabs inside their panel with a margin of 10 pixels in width and 5 in
        /// height; e.g. a 757 by 366 panel gives 747 by 361.
        /// </summary>
        private void splitContainer2_Panel1_SizeChanged(object sender, EventArgs e)
        {
            tcEditors.Width = splitContainer2.Panel1.Width - 10;
            tcEditors.Height = splitContainer2.Panel1.Height - 5;
        }

        /// <summary>
        /// Same for the output tabs with 10 pixels of margin each way; e.g. a 757 by 178 panel
        /// gives 747 by 168.
        /// </summary>
        private void splitContainer2_Panel2_SizeChanged(object sender, EventArgs e)
        {
            tcBottom.Width = splitContainer2.Panel2.Width - 10;
            tcBottom.Height = splitContainer2.Panel2.Height - 10;
        }

        /// <summary>
        /// Clears only the output page that is currently selected.
        /// </summary>
        private void cmiClearOutputPage_Click(object sender, EventArgs e)
        {
            if (tcBottom.SelectedTab == tpSyntaxErrorListView)
            {
                ClearSyntaxErrorsListView();
                return;
            }
            if (tcBottom.SelectedTab == tpSdkCallsHistoryListView)
            {
                ClearSdkCallsHistoryListView();
                return;
            }
            if (tcBottom.SelectedTab == tpSdkCallsHistoryTextBox)
            {
                ClearSdkCallsHistoryTextBox();
            }
        }

        /// <summary>
        /// Marks text editing as active, tints the editor, and hooks the key handlers that give Tab
        /// its row-jumping behaviour inside the editor.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                IsCellEditing = true;
                e.CellStyle.BackColor = Color.Aquamarine;
                (e.Control as DataGridViewTextBoxEditingControl).KeyPress -= new KeyPressEventHandler(dataGridView1Editing_KeyPress);
                (e.Control as DataGridViewTextBoxEditingControl).KeyPress += new KeyPressEventHandler(dataGridView1Editing_KeyPress);
                (e.Control as DataGridViewTextBoxEditingControl).KeyDown -= new KeyEventHandler(dataGridView1Editing_KeyDown);
                (e.Control as DataGridViewTextBoxEditingControl).KeyDown += new KeyEventHandler(dataGridView1Editing_KeyDown);
                (e.Control as DataGridViewTextBoxEditingControl).KeyUp -= new KeyEventHandler(dataGridView1Editing_KeyUp);
                (e.Control as DataGridViewTextBoxEditingControl).KeyUp += new KeyEventHandler(dataGridView1Editing_KeyUp);
            }
        }

        /// <summary>
        /// Opens Explorer with the file selected when the file exists, using /select,
        /// "&lt;path&gt;"; otherwise opens its folder when that exists.
        /// </summary>
        private void cmiOpenFolder_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit == null)
            {
                return;
            }
            string fileName = edit.Source.FileName;
            string folder = Path.GetDirectoryName(fileName);
            if (File.Exists(fileName))
            {
                string arguments = "/select, \"" + fileName + "\"";
                System.Diagnostics.Process.Start("explorer.exe", arguments);
                return;
            }
            if (Directory.Exists(folder))
            {
                System.Diagnostics.Process.Start("explorer.exe", folder);
            }
        }

        private void cmiCopyPath_Click(object sender, EventArgs e)
        {
            ISyntaxEdit edit = GetActiveSyntaxEdit();
            if (edit == null)
            {
                Clipboard.SetText("Copy ");
                return;
            }
            Clipboard.SetText(edit.Source.FileName);
        }

        private void ClearParameters_Click(object sender, EventArgs e)
        {
            // Sends an empty parameter string to the grid.
            UpdateParametersInGrid(string.Empty);
        }

        /// <summary>
        /// A right click sets the tab strip's context menu by page kind: file commands for source
        /// pages, Clear for the Test SDK page.
        /// </summary>
        private void tcEditors_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (IsSourceCodePageActive())
                {
                    tcEditors.ContextMenuStrip = cmEditors;
                    return;
                }
                if (IsTestSDKPageActive())
                {
                    tcEditors.ContextMenuStrip = cmSdkCall;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, toolbar, editor and output tab controls, the parameter grid and the
        /// explorer tree, and wires the event handlers. Toolbar buttons get no Click handlers here;
        /// they act through the Tags set by UpdateToolBar. Only the Test SDK page is created here,
        /// and NewFile adds source pages at run time.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainEditorForm));
            openFileDialog = new OpenFileDialog();
            saveFileDialog = new SaveFileDialog();
            cmEditors = new ContextMenuStrip(components);
            cmiRemovePage = new ToolStripMenuItem();
            openFolderToolStripMenuItem = new ToolStripMenuItem();
            copyPathToolStripMenuItem = new ToolStripMenuItem();
            mainMenu = new MenuStrip();
            miFile = new ToolStripMenuItem();
            miNew = new ToolStripMenuItem();
            miOpen = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            miSave = new ToolStripMenuItem();
            miSaveAs = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            miClose = new ToolStripMenuItem();
            miExit = new ToolStripMenuItem();
            miEdit = new ToolStripMenuItem();
            miUndo = new ToolStripMenuItem();
            miRedo = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            miCut = new ToolStripMenuItem();
            miCopy = new ToolStripMenuItem();
            miPaste = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripSeparator();
            miSelectAll = new ToolStripMenuItem();
            miSearch = new ToolStripMenuItem();
            miFind = new ToolStripMenuItem();
            miReplace = new ToolStripMenuItem();
            miGoto = new ToolStripMenuItem();
            miCode = new ToolStripMenuItem();
            miCodeExecute = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            miPluginLoad = new ToolStripMenuItem();
            miPluginUnload = new ToolStripMenuItem();
            miPluginReload = new ToolStripMenuItem();
            miSamples = new ToolStripMenuItem();
            miTools = new ToolStripMenuItem();
            miOptions = new ToolStripMenuItem();
            miAbout = new ToolStripMenuItem();
            imageList = new ImageList(components);
            cmMain = new ContextMenuStrip(components);
            cmiCut = new ToolStripMenuItem();
            cmiCopy = new ToolStripMenuItem();
            cmiPaste = new ToolStripMenuItem();
            toolStripMenuItem6 = new ToolStripSeparator();
            cmiOpen = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripSeparator();
            cmiFind = new ToolStripMenuItem();
            cmiReplace = new ToolStripMenuItem();
            cmiGoto = new ToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripSeparator();
            cmiClearLog = new ToolStripMenuItem();
            cmiExecute = new ToolStripMenuItem();
            cmiOptions = new ToolStripMenuItem();
            toolStripMenuItem10 = new ToolStripSeparator();
            cmiAbout = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            sslPosition = new ToolStripStatusLabel();
            sslModified = new ToolStripStatusLabel();
            sslOverwrite = new ToolStripStatusLabel();
            tcBottom = new TabControl();
            cmOutput = new ContextMenuStrip(components);
            cmiClearOutputPage = new ToolStripMenuItem();
            tpSyntaxErrorListView = new TabPage();
            syntaxErrorsListView = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            tpSdkCallsHistoryListView = new TabPage();
            sdkCallsHistoryListView = new ListView();
            Call = new ColumnHeader();
            Result = new ColumnHeader();
            tpSdkCallsHistoryTextBox = new TabPage();
            sdkCallHistoryTextBox = new RichTextBox();
            splitter2 = new Splitter();
            testSdkTabPage = new TabPage();
            dataGridView1 = new DataGridView();
            cmSdkCall = new ContextMenuStrip(components);
            ClearParameters = new ToolStripMenuItem();
            tcEditors = new TabControl();
            cbClasses = new ComboBox();
            cbMethods = new ComboBox();
            methodWithParams = new TextBox();
            toolStrip1 = new ToolStrip();
            fileOpenButton = new ToolStripButton();
            fileSaveButton = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            editCutButton = new ToolStripButton();
            editCopyButton = new ToolStripButton();
            editPasteButton = new ToolStripButton();
            editUndoButton = new ToolStripButton();
            editRedoButton = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            pluginLoadButton = new ToolStripButton();
            pluginUnloadButton = new ToolStripButton();
            pluginReloadButton = new ToolStripButton();
            toolStripSeparator9 = new ToolStripSeparator();
            codeExecuteButton = new ToolStripButton();
            pnCombo = new Panel();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            label1 = new Label();
            tvSyntax = new TreeView();
            cmEditors.SuspendLayout();
            mainMenu.SuspendLayout();
            cmMain.SuspendLayout();
            statusStrip1.SuspendLayout();
            tcBottom.SuspendLayout();
            cmOutput.SuspendLayout();
            tpSyntaxErrorListView.SuspendLayout();
            tpSdkCallsHistoryListView.SuspendLayout();
            tpSdkCallsHistoryTextBox.SuspendLayout();
            testSdkTabPage.SuspendLayout();
            ((ISupportInitialize)dataGridView1).BeginInit();
            cmSdkCall.SuspendLayout();
            tcEditors.SuspendLayout();
            toolStrip1.SuspendLayout();
            pnCombo.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            saveFileDialog.FileName = "doc1";
            // 
            // cmEditors
            // 
            cmEditors.Items.AddRange(new ToolStripItem[] { cmiRemovePage, openFolderToolStripMenuItem, copyPathToolStripMenuItem });
            cmEditors.Name = "cmEditors";
            cmEditors.Size = new Size(202, 70);
            cmEditors.Opening += new CancelEventHandler(cmEditors_Opening);
            // 
            // cmiRemovePage
            // 
            cmiRemovePage.Name = "cmiRemovePage";
            cmiRemovePage.Size = new Size(201, 22);
            cmiRemovePage.Text = "Close Page";
            cmiRemovePage.Click += new EventHandler(cmiRemovePage_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            openFolderToolStripMenuItem.Size = new Size(201, 22);
            openFolderToolStripMenuItem.Text = "Open Containing Folder";
            openFolderToolStripMenuItem.Click += new EventHandler(cmiOpenFolder_Click);
            // 
            // copyPathToolStripMenuItem
            // 
            copyPathToolStripMenuItem.Name = "copyPathToolStripMenuItem";
            copyPathToolStripMenuItem.Size = new Size(201, 22);
            copyPathToolStripMenuItem.Text = "Copy Full Path";
            copyPathToolStripMenuItem.Click += new EventHandler(cmiCopyPath_Click);
            // 
            // mainMenu
            // 
            mainMenu.Items.AddRange(new ToolStripItem[] { miFile, miEdit, miSearch, miCode, miSamples, miTools });
            mainMenu.Location = new Point(0, 0);
            mainMenu.Name = "mainMenu";
            mainMenu.Size = new Size(938, 24);
            mainMenu.TabIndex = 5;
            mainMenu.Text = "menuStrip1";
            // 
            // miFile
            // 
            miFile.DropDownItems.AddRange(new ToolStripItem[] { miNew, miOpen, toolStripMenuItem1, miSave, miSaveAs, toolStripMenuItem3, miClose, miExit });
            miFile.Name = "miFile";
            miFile.Size = new Size(37, 20);
            miFile.Text = "&File";
            // 
            // miNew
            // 
            miNew.Image = (Image)resources.GetObject("miNew.Image");
            miNew.ImageScaling = ToolStripItemImageScaling.None;
            miNew.ImageTransparentColor = Color.Transparent;
            miNew.Name = "miNew";
            miNew.Size = new Size(168, 38);
            miNew.Text = "&New";
            // 
            // miOpen
            // 
            miOpen.Image = (Image)resources.GetObject("miOpen.Image");
            miOpen.ImageScaling = ToolStripItemImageScaling.None;
            miOpen.ImageTransparentColor = Color.Transparent;
            miOpen.Name = "miOpen";
            miOpen.ShortcutKeys = Keys.O | Keys.Control;
            miOpen.Size = new Size(168, 38);
            miOpen.Text = "&Open";
            miOpen.Click += new EventHandler(miOpen_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(165, 6);
            // 
            // miSave
            // 
            miSave.Image = (Image)resources.GetObject("miSave.Image");
            miSave.ImageScaling = ToolStripItemImageScaling.None;
            miSave.ImageTransparentColor = Color.Transparent;
            miSave.Name = "miSave";
            miSave.ShortcutKeys = Keys.S | Keys.Control;
            miSave.Size = new Size(168, 38);
            miSave.Text = "&Save";
            miSave.Click += new EventHandler(miSave_Click);
            // 
            // miSaveAs
            // 
            miSaveAs.Image = (Image)resources.GetObject("miSaveAs.Image");
            miSaveAs.ImageScaling = ToolStripItemImageScaling.None;
            miSaveAs.ImageTransparentColor = Color.Transparent;
            miSaveAs.Name = "miSaveAs";
            miSaveAs.Size = new Size(168, 38);
            miSaveAs.Text = "Save &As...";
            miSaveAs.Click += new EventHandler(miSaveAs_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(165, 6);
            // 
            // miClose
            // 
            miClose.Image = (Image)resources.GetObject("miClose.Image");
            miClose.ImageScaling = ToolStripItemImageScaling.None;
            miClose.Name = "miClose";
            miClose.ShortcutKeys = Keys.F4 | Keys.Control;
            miClose.Size = new Size(168, 38);
            miClose.Text = "Close ";
            miClose.Click += new EventHandler(cmiRemovePage_Click);
            // 
            // miExit
            // 
            miExit.Image = (Image)resources.GetObject("miExit.Image");
            miExit.ImageScaling = ToolStripItemImageScaling.None;
            miExit.Name = "miExit";
            miExit.Size = new Size(168, 38);
            miExit.Text = "E&xit";
            miExit.Click += new EventHandler(miExit_Click);
            // 
            // miEdit
            // 
            miEdit.DropDownItems.AddRange(new ToolStripItem[] { miUndo, miRedo, toolStripMenuItem4, miCut, miCopy, miPaste, toolStripMenuItem5, miSelectAll });
            miEdit.Name = "miEdit";
            miEdit.Size = new Size(39, 20);
            miEdit.Text = "&Edit";
            // 
            // miUndo
            // 
            miUndo.Image = (Image)resources.GetObject("miUndo.Image");
            miUndo.ImageScaling = ToolStripItemImageScaling.None;
            miUndo.Name = "miUndo";
            miUndo.ShortcutKeys = Keys.Z | Keys.Control;
            miUndo.Size = new Size(180, 38);
            miUndo.Text = "&Undo";
            miUndo.Click += new EventHandler(miUndo_Click);
            // 
            // miRedo
            // 
            miRedo.Image = (Image)resources.GetObject("miRedo.Image");
            miRedo.ImageScaling = ToolStripItemImageScaling.None;
            miRedo.Name = "miRedo";
            miRedo.ShortcutKeys = Keys.Y | Keys.Control;
            miRedo.Size = new Size(180, 38);
            miRedo.Text = "Redo";
            miRedo.Click += new EventHandler(miRedo_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(177, 6);
            // 
            // miCut
            // 
            miCut.Image = (Image)resources.GetObject("miCut.Image");
            miCut.ImageScaling = ToolStripItemImageScaling.None;
            miCut.Name = "miCut";
            miCut.ShortcutKeyDisplayString = "Ctrl+X";
            miCut.Size = new Size(180, 38);
            miCut.Text = "Cut";
            miCut.Click += new EventHandler(miCut_Click);
            // 
            // miCopy
            // 
            miCopy.Image = (Image)resources.GetObject("miCopy.Image");
            miCopy.ImageScaling = ToolStripItemImageScaling.None;
            miCopy.Name = "miCopy";
            miCopy.ShortcutKeyDisplayString = "Ctrl+C";
            miCopy.Size = new Size(180, 38);
            miCopy.Text = "Copy";
            miCopy.Click += new EventHandler(miCopy_Click);
            // 
            // miPaste
            // 
            miPaste.Image = (Image)resources.GetObject("miPaste.Image");
            miPaste.ImageScaling = ToolStripItemImageScaling.None;
            miPaste.Name = "miPaste";
            miPaste.ShortcutKeys = Keys.V | Keys.Control;
            miPaste.Size = new Size(180, 38);
            miPaste.Text = "Paste";
            miPaste.Click += new EventHandler(miPaste_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new Size(177, 6);
            // 
            // miSelectAll
            // 
            miSelectAll.Image = (Image)resources.GetObject("miSelectAll.Image");
            miSelectAll.ImageScaling = ToolStripItemImageScaling.None;
            miSelectAll.Name = "miSelectAll";
            miSelectAll.ShortcutKeys = Keys.A | Keys.Control;
            miSelectAll.Size = new Size(180, 38);
            miSelectAll.Text = "Select All";
            miSelectAll.Click += new EventHandler(miSelectAll_Click);
            // 
            // miSearch
            // 
            miSearch.DropDownItems.AddRange(new ToolStripItem[] { miFind, miReplace, miGoto });
            miSearch.Name = "miSearch";
            miSearch.Size = new Size(54, 20);
            miSearch.Text = "&Search";
            // 
            // miFind
            // 
            miFind.Image = (Image)resources.GetObject("miFind.Image");
            miFind.ImageScaling = ToolStripItemImageScaling.None;
            miFind.Name = "miFind";
            miFind.ShortcutKeys = Keys.F | Keys.Control;
            miFind.Size = new Size(242, 38);
            miFind.Text = "Find...";
            miFind.Click += new EventHandler(miFind_Click);
            // 
            // miReplace
            // 
            miReplace.Image = (Image)resources.GetObject("miReplace.Image");
            miReplace.ImageScaling = ToolStripItemImageScaling.None;
            miReplace.Name = "miReplace";
            miReplace.ShortcutKeys = Keys.H | Keys.Control;
            miReplace.Size = new Size(242, 38);
            miReplace.Text = "Replace...";
            miReplace.Click += new EventHandler(miReplace_Click);
            // 
            // miGoto
            // 
            miGoto.Image = (Image)resources.GetObject("miGoto.Image");
            miGoto.ImageScaling = ToolStripItemImageScaling.None;
            miGoto.Name = "miGoto";
            miGoto.ShortcutKeys = Keys.G | Keys.Control;
            miGoto.Size = new Size(242, 38);
            miGoto.Text = "Go to Line Number...";
            miGoto.Click += new EventHandler(miGoto_Click);
            // 
            // miCode
            // 
            miCode.DropDownItems.AddRange(new ToolStripItem[] { miCodeExecute, toolStripSeparator10, miPluginLoad, miPluginUnload, miPluginReload });
            miCode.Name = "miCode";
            miCode.Size = new Size(47, 20);
            miCode.Text = "Tools";
            // 
            // miCodeExecute
            // 
            miCodeExecute.Image = (Image)resources.GetObject("miCodeExecute.Image");
            miCodeExecute.ImageScaling = ToolStripItemImageScaling.None;
            miCodeExecute.Name = "miCodeExecute";
            miCodeExecute.Size = new Size(165, 38);
            miCodeExecute.Text = "Execute code";
            miCodeExecute.Click += new EventHandler(miExecute_Click);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(162, 6);
            // 
            // miPluginLoad
            // 
            miPluginLoad.Image = (Image)resources.GetObject("miPluginLoad.Image");
            miPluginLoad.ImageScaling = ToolStripItemImageScaling.None;
            miPluginLoad.Name = "miPluginLoad";
            miPluginLoad.Size = new Size(165, 38);
            miPluginLoad.Text = "Load Plugin";
            miPluginLoad.Click += new EventHandler(miPluginLoad_Click);
            // 
            // miPluginUnload
            // 
            miPluginUnload.Image = (Image)resources.GetObject("miPluginUnload.Image");
            miPluginUnload.ImageScaling = ToolStripItemImageScaling.None;
            miPluginUnload.Name = "miPluginUnload";
            miPluginUnload.Size = new Size(165, 38);
            miPluginUnload.Text = "Unload Plugin";
            miPluginUnload.Click += new EventHandler(miPluginUnload_Click);
            // 
            // miPluginReload
            // 
            miPluginReload.Image = (Image)resources.GetObject("miPluginReload.Image");
            miPluginReload.ImageScaling = ToolStripItemImageScaling.None;
            miPluginReload.Name = "miPluginReload";
            miPluginReload.Size = new Size(165, 38);
            miPluginReload.Text = "Reload Plugin";
            miPluginReload.Click += new EventHandler(miPluginReload_Click);
            // 
            // miSamples
            // 
            miSamples.Name = "miSamples";
            miSamples.Size = new Size(63, 20);
            miSamples.Text = "Samples";
            // 
            // miTools
            // 
            miTools.DropDownItems.AddRange(new ToolStripItem[] { miOptions, miAbout });
            miTools.Name = "miTools";
            miTools.Size = new Size(24, 20);
            miTools.Text = "?";
            // 
            // miOptions
            // 
            miOptions.Image = (Image)resources.GetObject("miOptions.Image");
            miOptions.ImageScaling = ToolStripItemImageScaling.None;
            miOptions.Name = "miOptions";
            miOptions.Size = new Size(141, 38);
            miOptions.Text = "Options...";
            miOptions.Click += new EventHandler(miOptions_Click);
            // 
            // miAbout
            // 
            miAbout.Image = (Image)resources.GetObject("miAbout.Image");
            miAbout.ImageScaling = ToolStripItemImageScaling.None;
            miAbout.Name = "miAbout";
            miAbout.Size = new Size(141, 38);
            miAbout.Text = "About";
            miAbout.Click += new EventHandler(toolStripMenuItem2_Click);
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "Unit.bmp");
            imageList.Images.SetKeyName(1, "");
            imageList.Images.SetKeyName(2, "");
            imageList.Images.SetKeyName(3, "");
            imageList.Images.SetKeyName(4, "");
            imageList.Images.SetKeyName(5, "");
            imageList.Images.SetKeyName(6, "");
            imageList.Images.SetKeyName(7, "");
            imageList.Images.SetKeyName(8, "");
            imageList.Images.SetKeyName(9, "");
            imageList.Images.SetKeyName(10, "");
            imageList.Images.SetKeyName(11, "");
            imageList.Images.SetKeyName(12, "");
            imageList.Images.SetKeyName(13, "");
            imageList.Images.SetKeyName(14, "");
            imageList.Images.SetKeyName(15, "");
            imageList.Images.SetKeyName(16, "");
            imageList.Images.SetKeyName(17, "");
            imageList.Images.SetKeyName(18, "");
            imageList.Images.SetKeyName(19, "");
            imageList.Images.SetKeyName(20, "");
            imageList.Images.SetKeyName(21, "");
            imageList.Images.SetKeyName(22, "");
            imageList.Images.SetKeyName(23, "");
            imageList.Images.SetKeyName(24, "");
            imageList.Images.SetKeyName(25, "");
            imageList.Images.SetKeyName(26, "");
            imageList.Images.SetKeyName(27, "");
            imageList.Images.SetKeyName(28, "");
            imageList.Images.SetKeyName(29, "");
            imageList.Images.SetKeyName(30, "");
            imageList.Images.SetKeyName(31, "");
            imageList.Images.SetKeyName(32, "");
            imageList.Images.SetKeyName(33, "");
            imageList.Images.SetKeyName(34, "");
            imageList.Images.SetKeyName(35, "");
            imageList.Images.SetKeyName(36, "");
            imageList.Images.SetKeyName(37, "");
            imageList.Images.SetKeyName(38, "");
            imageList.Images.SetKeyName(39, "");
            imageList.Images.SetKeyName(40, "");
            imageList.Images.SetKeyName(41, "");
            imageList.Images.SetKeyName(42, "");
            imageList.Images.SetKeyName(43, "error.bmp");
            imageList.Images.SetKeyName(44, "");
            imageList.Images.SetKeyName(45, "téléchargement.png");
            // 
            // cmMain
            // 
            cmMain.Items.AddRange(new ToolStripItem[] { cmiCut, cmiCopy, cmiPaste, toolStripMenuItem6, cmiOpen, toolStripMenuItem7, cmiFind, cmiReplace, cmiGoto, toolStripMenuItem8, cmiClearLog, cmiExecute, cmiOptions, toolStripMenuItem10, cmiAbout });
            cmMain.Name = "cmMain";
            cmMain.Size = new Size(218, 270);
            cmMain.Opening += new CancelEventHandler(cmMain_Opening);
            // 
            // cmiCut
            // 
            cmiCut.Image = (Image)resources.GetObject("cmiCut.Image");
            cmiCut.Name = "cmiCut";
            cmiCut.ShortcutKeyDisplayString = "Ctrl+X";
            cmiCut.Size = new Size(217, 22);
            cmiCut.Text = "Cut";
            cmiCut.Click += new EventHandler(miCut_Click);
            // 
            // cmiCopy
            // 
            cmiCopy.Image = (Image)resources.GetObject("cmiCopy.Image");
            cmiCopy.Name = "cmiCopy";
            cmiCopy.ShortcutKeyDisplayString = "Ctrl+C";
            cmiCopy.Size = new Size(217, 22);
            cmiCopy.Text = "Copy";
            cmiCopy.Click += new EventHandler(miCopy_Click);
            // 
            // cmiPaste
            // 
            cmiPaste.Image = (Image)resources.GetObject("cmiPaste.Image");
            cmiPaste.Name = "cmiPaste";
            cmiPaste.ShortcutKeys = Keys.V | Keys.Control;
            cmiPaste.Size = new Size(217, 22);
            cmiPaste.Text = "Paste";
            cmiPaste.Click += new EventHandler(miPaste_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new Size(214, 6);
            // 
            // cmiOpen
            // 
            cmiOpen.Image = (Image)resources.GetObject("cmiOpen.Image");
            cmiOpen.Name = "cmiOpen";
            cmiOpen.ShortcutKeys = Keys.O | Keys.Control;
            cmiOpen.Size = new Size(217, 22);
            cmiOpen.Text = "Open";
            cmiOpen.Click += new EventHandler(miOpen_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new Size(214, 6);
            // 
            // cmiFind
            // 
            cmiFind.Image = (Image)resources.GetObject("cmiFind.Image");
            cmiFind.Name = "cmiFind";
            cmiFind.ShortcutKeys = Keys.F | Keys.Control;
            cmiFind.Size = new Size(217, 22);
            cmiFind.Text = "Find";
            cmiFind.Click += new EventHandler(miFind_Click);
            // 
            // cmiReplace
            // 
            cmiReplace.Image = (Image)resources.GetObject("cmiReplace.Image");
            cmiReplace.Name = "cmiReplace";
            cmiReplace.ShortcutKeys = Keys.H | Keys.Control;
            cmiReplace.Size = new Size(217, 22);
            cmiReplace.Text = "Replace";
            cmiReplace.Click += new EventHandler(miReplace_Click);
            // 
            // cmiGoto
            // 
            cmiGoto.Name = "cmiGoto";
            cmiGoto.ShortcutKeys = Keys.G | Keys.Control;
            cmiGoto.Size = new Size(217, 22);
            cmiGoto.Text = "Go to Line Number";
            cmiGoto.Click += new EventHandler(miGoto_Click);
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new Size(214, 6);
            // 
            // cmiClearLog
            // 
            cmiClearLog.Name = "cmiClearLog";
            cmiClearLog.ShortcutKeys = Keys.L | Keys.Control;
            cmiClearLog.Size = new Size(217, 22);
            cmiClearLog.Text = "Clear Log";
            cmiClearLog.Click += new EventHandler(cmiClearLog_Click);
            // 
            // cmiExecute
            // 
            cmiExecute.Image = (Image)resources.GetObject("cmiExecute.Image");
            cmiExecute.ImageTransparentColor = Color.Black;
            cmiExecute.Name = "cmiExecute";
            cmiExecute.ShortcutKeys = Keys.F5;
            cmiExecute.Size = new Size(217, 22);
            cmiExecute.Text = "Execute";
            cmiExecute.TextImageRelation = TextImageRelation.TextAboveImage;
            cmiExecute.Click += new EventHandler(miExecute_Click);
            // 
            // cmiOptions
            // 
            cmiOptions.Image = (Image)resources.GetObject("cmiOptions.Image");
            cmiOptions.Name = "cmiOptions";
            cmiOptions.Size = new Size(217, 22);
            cmiOptions.Text = "Options";
            cmiOptions.Visible = false;
            cmiOptions.Click += new EventHandler(miOptions_Click);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new Size(214, 6);
            // 
            // cmiAbout
            // 
            cmiAbout.Image = (Image)resources.GetObject("cmiAbout.Image");
            cmiAbout.Name = "cmiAbout";
            cmiAbout.Size = new Size(217, 22);
            cmiAbout.Text = "About";
            cmiAbout.Click += new EventHandler(miAbout_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { sslPosition, sslModified, sslOverwrite });
            statusStrip1.Location = new Point(0, 662);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(938, 22);
            statusStrip1.TabIndex = 19;
            // 
            // sslPosition
            // 
            sslPosition.AutoSize = false;
            sslPosition.BorderSides = ToolStripStatusLabelBorderSides.Right;
            sslPosition.DisplayStyle = ToolStripItemDisplayStyle.Text;
            sslPosition.Name = "sslPosition";
            sslPosition.Size = new Size(144, 17);
            // 
            // sslModified
            // 
            sslModified.AutoSize = false;
            sslModified.BorderSides = ToolStripStatusLabelBorderSides.Right;
            sslModified.Name = "sslModified";
            sslModified.Size = new Size(95, 17);
            // 
            // sslOverwrite
            // 
            sslOverwrite.Name = "sslOverwrite";
            sslOverwrite.Size = new Size(0, 17);
            // 
            // tcBottom
            // 
            tcBottom.ContextMenuStrip = cmOutput;
            tcBottom.Controls.Add(tpSyntaxErrorListView);
            tcBottom.Controls.Add(tpSdkCallsHistoryListView);
            tcBottom.Controls.Add(tpSdkCallsHistoryTextBox);
            tcBottom.ItemSize = new Size(60, 18);
            tcBottom.Location = new Point(7, 3);
            tcBottom.Name = "tcBottom";
            tcBottom.SelectedIndex = 0;
            tcBottom.Size = new Size(668, 163);
            tcBottom.TabIndex = 35;
            // 
            // cmOutput
            // 
            cmOutput.Items.AddRange(new ToolStripItem[] { cmiClearOutputPage });
            cmOutput.Name = "cmEditors";
            cmOutput.Size = new Size(102, 26);
            // 
            // cmiClearOutputPage
            // 
            cmiClearOutputPage.Name = "cmiClearOutputPage";
            cmiClearOutputPage.Size = new Size(101, 22);
            cmiClearOutputPage.Text = "Clear";
            cmiClearOutputPage.Click += new EventHandler(cmiClearOutputPage_Click);
            // 
            // tpSyntaxErrorListView
            // 
            tpSyntaxErrorListView.Controls.Add(syntaxErrorsListView);
            tpSyntaxErrorListView.Location = new Point(4, 22);
            tpSyntaxErrorListView.Name = "tpSyntaxErrorListView";
            tpSyntaxErrorListView.Padding = new Padding(3);
            tpSyntaxErrorListView.Size = new Size(660, 137);
            tpSyntaxErrorListView.TabIndex = 0;
            tpSyntaxErrorListView.Text = "Syntax Error";
            tpSyntaxErrorListView.UseVisualStyleBackColor = true;
            // 
            // syntaxErrorsListView
            // 
            syntaxErrorsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            syntaxErrorsListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            syntaxErrorsListView.FullRowSelect = true;
            syntaxErrorsListView.GridLines = true;
            syntaxErrorsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            syntaxErrorsListView.Location = new Point(3, 2);
            syntaxErrorsListView.MultiSelect = false;
            syntaxErrorsListView.Name = "syntaxErrorsListView";
            syntaxErrorsListView.Size = new Size(654, 128);
            syntaxErrorsListView.SmallImageList = imageList;
            syntaxErrorsListView.Sorting = SortOrder.Ascending;
            syntaxErrorsListView.TabIndex = 2;
            syntaxErrorsListView.UseCompatibleStateImageBehavior = false;
            syntaxErrorsListView.View = View.Details;
            syntaxErrorsListView.DoubleClick += new EventHandler(lvErrors_DoubleClick);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Line";
            columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Col";
            columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Description";
            columnHeader3.Width = 900;
            // 
            // tpSdkCallsHistoryListView
            // 
            tpSdkCallsHistoryListView.Controls.Add(sdkCallsHistoryListView);
            tpSdkCallsHistoryListView.Location = new Point(4, 22);
            tpSdkCallsHistoryListView.Name = "tpSdkCallsHistoryListView";
            tpSdkCallsHistoryListView.Padding = new Padding(3);
            tpSdkCallsHistoryListView.Size = new Size(660, 137);
            tpSdkCallsHistoryListView.TabIndex = 1;
            tpSdkCallsHistoryListView.Text = "Output";
            tpSdkCallsHistoryListView.UseVisualStyleBackColor = true;
            // 
            // sdkCallsHistoryListView
            // 
            sdkCallsHistoryListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sdkCallsHistoryListView.Columns.AddRange(new ColumnHeader[] { Call, Result });
            sdkCallsHistoryListView.FullRowSelect = true;
            sdkCallsHistoryListView.GridLines = true;
            sdkCallsHistoryListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            sdkCallsHistoryListView.LabelEdit = true;
            sdkCallsHistoryListView.Location = new Point(3, 3);
            sdkCallsHistoryListView.Name = "sdkCallsHistoryListView";
            sdkCallsHistoryListView.Size = new Size(654, 128);
            sdkCallsHistoryListView.SmallImageList = imageList;
            sdkCallsHistoryListView.TabIndex = 3;
            sdkCallsHistoryListView.UseCompatibleStateImageBehavior = false;
            sdkCallsHistoryListView.View = View.Details;
            sdkCallsHistoryListView.KeyUp += new KeyEventHandler(lvEventsHistory_KeyUp);
            // 
            // Call
            // 
            Call.Text = "Call";
            Call.Width = 291;
            // 
            // Result
            // 
            Result.Text = "Result";
            Result.Width = 900;
            // 
            // tpSdkCallsHistoryTextBox
            // 
            tpSdkCallsHistoryTextBox.Controls.Add(sdkCallHistoryTextBox);
            tpSdkCallsHistoryTextBox.Location = new Point(4, 22);
            tpSdkCallsHistoryTextBox.Name = "tpSdkCallsHistoryTextBox";
            tpSdkCallsHistoryTextBox.Padding = new Padding(3);
            tpSdkCallsHistoryTextBox.Size = new Size(660, 137);
            tpSdkCallsHistoryTextBox.TabIndex = 2;
            tpSdkCallsHistoryTextBox.Text = "Output (Edit)";
            tpSdkCallsHistoryTextBox.UseVisualStyleBackColor = true;
            // 
            // sdkCallHistoryTextBox
            // 
            sdkCallHistoryTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sdkCallHistoryTextBox.Location = new Point(4, 2);
            sdkCallHistoryTextBox.Name = "sdkCallHistoryTextBox";
            sdkCallHistoryTextBox.Size = new Size(650, 128);
            sdkCallHistoryTextBox.TabIndex = 0;
            sdkCallHistoryTextBox.Text = "";
            // 
            // splitter2
            // 
            splitter2.Dock = DockStyle.Bottom;
            splitter2.Location = new Point(0, 658);
            splitter2.Name = "splitter2";
            splitter2.Size = new Size(938, 4);
            splitter2.TabIndex = 36;
            splitter2.TabStop = false;
            // 
            // testSdkTabPage
            // 
            testSdkTabPage.Controls.Add(dataGridView1);
            testSdkTabPage.Location = new Point(4, 22);
            testSdkTabPage.Name = "testSdkTabPage";
            testSdkTabPage.Size = new Size(660, 319);
            testSdkTabPage.TabIndex = 0;
            testSdkTabPage.Text = "Test SDK";
            testSdkTabPage.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToOrderColumns = true;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.CausesValidation = false;
            dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dataGridView1.Location = new Point(3, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(654, 315);
            dataGridView1.TabIndex = 1;
            dataGridView1.CellMouseLeave += new DataGridViewCellEventHandler(dataGridView1_CellMouseLeave);
            dataGridView1.CellValidated += new DataGridViewCellEventHandler(dataGridView1_CellValidated);
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
            dataGridView1.CurrentCellDirtyStateChanged += new EventHandler(dataGridView1_CurrentCellDirtyStateChanged);
            dataGridView1.DataError += new DataGridViewDataErrorEventHandler(dataGridView1_DataError);
            dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            dataGridView1.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);
            dataGridView1.KeyUp += new KeyEventHandler(dataGridView1_KeyUp);
            // 
            // cmSdkCall
            // 
            cmSdkCall.Items.AddRange(new ToolStripItem[] { ClearParameters });
            cmSdkCall.Name = "cmEditors";
            cmSdkCall.Size = new Size(102, 26);
            // 
            // ClearParameters
            // 
            ClearParameters.Name = "ClearParameters";
            ClearParameters.Size = new Size(101, 22);
            ClearParameters.Text = "Clear";
            ClearParameters.Click += new EventHandler(ClearParameters_Click);
            // 
            // tcEditors
            // 
            tcEditors.Controls.Add(testSdkTabPage);
            tcEditors.ImeMode = ImeMode.NoControl;
            tcEditors.Location = new Point(7, 3);
            tcEditors.Multiline = true;
            tcEditors.Name = "tcEditors";
            tcEditors.SelectedIndex = 0;
            tcEditors.Size = new Size(668, 345);
            tcEditors.TabIndex = 37;
            tcEditors.TabStop = false;
            tcEditors.SelectedIndexChanged += new EventHandler(tcEditors_SelectedIndexChanged);
            tcEditors.MouseClick += new MouseEventHandler(tcEditors_MouseClick);
            // 
            // cbClasses
            // 
            cbClasses.DropDownStyle = ComboBoxStyle.DropDownList;
            cbClasses.FormattingEnabled = true;
            cbClasses.Location = new Point(7, 5);
            cbClasses.Name = "cbClasses";
            cbClasses.Size = new Size(135, 21);
            cbClasses.Sorted = true;
            cbClasses.TabIndex = 0;
            cbClasses.DrawItem += new DrawItemEventHandler(cbMethods_DrawItem);
            cbClasses.Format += new ListControlConvertEventHandler(cbMethods_Format);
            // 
            // cbMethods
            // 
            cbMethods.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbMethods.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbMethods.FormattingEnabled = true;
            cbMethods.Location = new Point(150, 6);
            cbMethods.Name = "cbMethods";
            cbMethods.Size = new Size(377, 21);
            cbMethods.Sorted = true;
            cbMethods.TabIndex = 1;
            cbMethods.DrawItem += new DrawItemEventHandler(cbMethods_DrawItem);
            cbMethods.Format += new ListControlConvertEventHandler(cbMethods_Format);
            // 
            // methodWithParams
            // 
            methodWithParams.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            methodWithParams.Location = new Point(533, 6);
            methodWithParams.Name = "methodWithParams";
            methodWithParams.ReadOnly = true;
            methodWithParams.Size = new Size(389, 20);
            methodWithParams.TabIndex = 3;
            methodWithParams.TextChanged += new EventHandler(parametersListTextBox_TextChanged);
            // 
            // toolStrip1
            // 
            toolStrip1.AllowDrop = true;
            toolStrip1.ImageScalingSize = new Size(30, 30);
            toolStrip1.Items.AddRange(new ToolStripItem[] { fileOpenButton, fileSaveButton, toolStripSeparator5, editCutButton, editCopyButton, editPasteButton, editUndoButton, editRedoButton, toolStripSeparator7, pluginLoadButton, pluginUnloadButton, pluginReloadButton, toolStripSeparator9, codeExecuteButton });
            toolStrip1.Location = new Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(938, 43);
            toolStrip1.TabIndex = 38;
            toolStrip1.Text = "toolStrip1";
            toolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(toolStrip1_ItemClicked);
            // 
            // fileOpenButton
            // 
            fileOpenButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            fileOpenButton.Image = (Image)resources.GetObject("fileOpenButton.Image");
            fileOpenButton.ImageScaling = ToolStripItemImageScaling.None;
            fileOpenButton.ImageTransparentColor = Color.Magenta;
            fileOpenButton.Name = "fileOpenButton";
            fileOpenButton.Padding = new Padding(2);
            fileOpenButton.Size = new Size(40, 40);
            fileOpenButton.Text = "Open";
            // 
            // fileSaveButton
            // 
            fileSaveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            fileSaveButton.Image = (Image)resources.GetObject("fileSaveButton.Image");
            fileSaveButton.ImageScaling = ToolStripItemImageScaling.None;
            fileSaveButton.ImageTransparentColor = Color.Magenta;
            fileSaveButton.Name = "fileSaveButton";
            fileSaveButton.Padding = new Padding(2);
            fileSaveButton.Size = new Size(40, 40);
            fileSaveButton.Text = "Save";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 43);
            // 
            // editCutButton
            // 
            editCutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            editCutButton.Image = (Image)resources.GetObject("editCutButton.Image");
            editCutButton.ImageScaling = ToolStripItemImageScaling.None;
            editCutButton.ImageTransparentColor = Color.Magenta;
            editCutButton.Name = "editCutButton";
            editCutButton.Padding = new Padding(2);
            editCutButton.Size = new Size(40, 40);
            editCutButton.Text = "Cut";
            // 
            // editCopyButton
            // 
            editCopyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            editCopyButton.Image = (Image)resources.GetObject("editCopyButton.Image");
            editCopyButton.ImageScaling = ToolStripItemImageScaling.None;
            editCopyButton.ImageTransparentColor = Color.Magenta;
            editCopyButton.Name = "editCopyButton";
            editCopyButton.Padding = new Padding(2);
            editCopyButton.Size = new Size(40, 40);
            editCopyButton.Text = "Copy";
            // 
            // editPasteButton
            // 
            editPasteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            editPasteButton.Image = (Image)resources.GetObject("editPasteButton.Image");
            editPasteButton.ImageScaling = ToolStripItemImageScaling.None;
            editPasteButton.ImageTransparentColor = Color.Magenta;
            editPasteButton.Name = "editPasteButton";
            editPasteButton.Padding = new Padding(2);
            editPasteButton.Size = new Size(40, 40);
            editPasteButton.Text = "Paste";
            // 
            // editUndoButton
            // 
            editUndoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            editUndoButton.Image = (Image)resources.GetObject("editUndoButton.Image");
            editUndoButton.ImageTransparentColor = Color.Magenta;
            editUndoButton.Name = "editUndoButton";
            editUndoButton.Padding = new Padding(2);
            editUndoButton.Size = new Size(38, 40);
            editUndoButton.Text = "Undo";
            // 
            // editRedoButton
            // 
            editRedoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            editRedoButton.Image = (Image)resources.GetObject("editRedoButton.Image");
            editRedoButton.ImageTransparentColor = Color.Magenta;
            editRedoButton.Name = "editRedoButton";
            editRedoButton.Padding = new Padding(2);
            editRedoButton.Size = new Size(38, 40);
            editRedoButton.Text = "Redo";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(6, 43);
            // 
            // pluginLoadButton
            // 
            pluginLoadButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            pluginLoadButton.Image = (Image)resources.GetObject("pluginLoadButton.Image");
            pluginLoadButton.ImageScaling = ToolStripItemImageScaling.None;
            pluginLoadButton.ImageTransparentColor = Color.Magenta;
            pluginLoadButton.Name = "pluginLoadButton";
            pluginLoadButton.Padding = new Padding(2);
            pluginLoadButton.Size = new Size(40, 40);
            pluginLoadButton.Text = "Load plugin ";
            pluginLoadButton.ToolTipText = "Load Plugin ";
            // 
            // pluginUnloadButton
            // 
            pluginUnloadButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            pluginUnloadButton.Image = (Image)resources.GetObject("pluginUnloadButton.Image");
            pluginUnloadButton.ImageScaling = ToolStripItemImageScaling.None;
            pluginUnloadButton.ImageTransparentColor = Color.Magenta;
            pluginUnloadButton.Name = "pluginUnloadButton";
            pluginUnloadButton.Padding = new Padding(2);
            pluginUnloadButton.Size = new Size(40, 40);
            pluginUnloadButton.Text = "Unload plugin ";
            pluginUnloadButton.ToolTipText = "Unload Plugin ";
            // 
            // pluginReloadButton
            // 
            pluginReloadButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            pluginReloadButton.Image = (Image)resources.GetObject("pluginReloadButton.Image");
            pluginReloadButton.ImageTransparentColor = Color.Magenta;
            pluginReloadButton.Name = "pluginReloadButton";
            pluginReloadButton.Padding = new Padding(2);
            pluginReloadButton.Size = new Size(38, 40);
            pluginReloadButton.Text = "Reload plugin";
            pluginReloadButton.ToolTipText = "Reload Plugin";
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(6, 43);
            // 
            // codeExecuteButton
            // 
            codeExecuteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            codeExecuteButton.Image = (Image)resources.GetObject("codeExecuteButton.Image");
            codeExecuteButton.ImageScaling = ToolStripItemImageScaling.None;
            codeExecuteButton.ImageTransparentColor = Color.Magenta;
            codeExecuteButton.Name = "codeExecuteButton";
            codeExecuteButton.Padding = new Padding(2);
            codeExecuteButton.Size = new Size(40, 40);
            codeExecuteButton.Text = "Run Code";
            // 
            // pnCombo
            // 
            pnCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnCombo.Controls.Add(cbMethods);
            pnCombo.Controls.Add(cbClasses);
            pnCombo.Controls.Add(methodWithParams);
            pnCombo.Location = new Point(4, 66);
            pnCombo.Name = "pnCombo";
            pnCombo.Size = new Size(928, 30);
            pnCombo.TabIndex = 39;
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(4, 102);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(label1);
            splitContainer1.Panel2.Controls.Add(tvSyntax);
            splitContainer1.Size = new Size(928, 549);
            splitContainer1.SplitterDistance = 757;
            splitContainer1.TabIndex = 43;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(tcEditors);
            splitContainer2.Panel1.SizeChanged += new EventHandler(splitContainer2_Panel1_SizeChanged);
            splitContainer2.Panel2.Controls.Add(tcBottom);
            splitContainer2.Panel2.SizeChanged += new EventHandler(splitContainer2_Panel2_SizeChanged);
            splitContainer2.Size = new Size(757, 549);
            splitContainer2.SplitterDistance = 366;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(4, 3);
            label1.Name = "label1";
            label1.Size = new Size(45, 13);
            label1.TabIndex = 5;
            label1.Text = "Explorer";
            // 
            // tvSyntax
            // 
            tvSyntax.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvSyntax.ImageIndex = 0;
            tvSyntax.ImageList = imageList;
            tvSyntax.Location = new Point(3, 22);
            tvSyntax.Name = "tvSyntax";
            tvSyntax.SelectedImageIndex = 0;
            tvSyntax.Size = new Size(164, 519);
            tvSyntax.TabIndex = 4;
            // 
            // MainEditorForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(938, 684);
            this.Controls.Add(splitContainer1);
            this.Controls.Add(pnCombo);
            this.Controls.Add(toolStrip1);
            this.Controls.Add(splitter2);
            this.Controls.Add(mainMenu);
            this.Controls.Add(statusStrip1);
            this.Name = "MainEditorForm";
            this.Text = "ALVIMEX.SDK Developer Tools";
            this.FormClosing += new FormClosingEventHandler(MainEditorForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);
            this.Load += new EventHandler(frmMain_Load);
            cmEditors.ResumeLayout(false);
            mainMenu.ResumeLayout(false);
            mainMenu.PerformLayout();
            cmMain.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tcBottom.ResumeLayout(false);
            cmOutput.ResumeLayout(false);
            tpSyntaxErrorListView.ResumeLayout(false);
            tpSdkCallsHistoryListView.ResumeLayout(false);
            tpSdkCallsHistoryTextBox.ResumeLayout(false);
            testSdkTabPage.ResumeLayout(false);
            ((ISupportInitialize)dataGridView1).EndInit();
            cmSdkCall.ResumeLayout(false);
            tcEditors.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            pnCombo.ResumeLayout(false);
            pnCombo.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Keeps tvSyntax in step with a parse tree. Each rebuild records the expanded paths, the
        /// selection and the top node by FullPath, clears and rebuilds the nodes, then restores
        /// those three by path, so the view survives a reparse as long as names stay the same. It
        /// also gathers identifier names into items for DoCustomDraw.
        /// </summary>
        public class SampleExplorer
        {
            private TreeView explorer;
            /// <summary>
            /// Identifier names from the last build, each stored as both key and value; cleared at
            /// the start of every rebuild.
            /// </summary>
            protected internal Hashtable items;
            /// <summary>
            /// Base image indexes per node kind; ScopeImageIndex adds multiples of cImageDelta on
            /// top.
            /// </summary>
            private const int cDotImage = 0;
            private const int cEnumFieldImage = 1;
            internal const int cNameSpaceImage = 2;
            private const int cClassImage = 3;
            private const int cConstImage = 4;
            private const int cDelegateImage = 5;
            private const int cEnumImage = 6;
            private const int cEventImage = 7;
            private const int cFieldImage = 8;
            private const int cInterfaceImage = 9;
            private const int cMethodImage = 10;
            private const int cPropImage = 11;
            private const int cStructImage = 12;
            /// <summary>
            /// Step between image groups per scope: +10 private, +20 protected, +30 public.
            /// </summary>
            private const int cImageDelta = 10;
            private string selectedNode = string.Empty;
            private string topNode = string.Empty;

            public SampleExplorer()
            {
                items = new Hashtable();
            }

            /// <summary>
            /// Collects the FullPath of every expanded node, descending only into expanded nodes.
            /// </summary>
            private void BeforeRefresh(ArrayList list, TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.IsExpanded)
                    {
                        list.Add(node.FullPath);
                        BeforeRefresh(list, node.Nodes);
                    }
                }
            }

            /// <summary>
            /// Records the top and selected paths before the nodes are cleared.
            /// </summary>
            private void BeforeRefresh(ArrayList list)
            {
                topNode = explorer.TopNode != null ? explorer.TopNode.FullPath : string.Empty;
                selectedNode = explorer.SelectedNode != null ? explorer.SelectedNode.FullPath : string.Empty;
                list.Clear();
                BeforeRefresh(list, explorer.Nodes);
            }

            /// <summary>
            /// Walks all new nodes, taking the first match for the selected and top paths and
            /// expanding nodes whose path was expanded before; nodes without children are not
            /// expanded.
            /// </summary>
            private void AfterRefresh(ArrayList list, TreeNodeCollection nodes, ref TreeNode selNode, ref TreeNode tNode)
            {
                foreach (TreeNode node in nodes)
                {
                    string path = node.FullPath;
                    if (selNode == null && path == selectedNode)
                    {
                        selNode = node;
                    }
                    if (tNode == null && path == topNode)
                    {
                        tNode = node;
                    }
                    if (node.Nodes.Count > 0 && list.IndexOf(path) >= 0)
                    {
                        node.Expand();
                    }
                    AfterRefresh(list, node.Nodes, ref selNode, ref tNode);
                }
            }

            /// <summary>
            /// Applies the selection and scrolls the old top node back into view, when they still
            /// exist.
            /// </summary>
            private void AfterRefresh(ArrayList list)
            {
                TreeNode tNode = null;
                TreeNode selNode = null;
                AfterRefresh(list, explorer.Nodes, ref selNode, ref tNode);
                if (selNode != null)
                {
                    explorer.SelectedNode = selNode;
                }
                if (tNode != null)
                {
                    tNode.EnsureVisible();
                }
            }

            /// <summary>
            /// Reads the scope attribute named after node type 45 and returns 10, 20 or 30 for
            /// private, protected or public. Without a known scope, scoped images (base index above
            /// 2) get the private offset 10 and others 0; e.g. a field with no modifier gets 8 + 10
            /// = 18.
            /// </summary>
            public static int ScopeImageIndex(ISyntaxNode node, bool isScopedImage)
            {
                ISyntaxAttribute attribute = node.FindAttribute(((NetNodeType)45).ToString());
                if (attribute != null)
                {
                    string scope = attribute.Value.ToString().ToLower();
                    if (scope == "private")
                    {
                        return cImageDelta;
                    }
                    if (scope == "protected")
                    {
                        return cImageDelta * 2;
                    }
                    if (scope == "public")
                    {
                        return cImageDelta * 3;
                    }
                }
                if (!isScopedImage)
                {
                    return 0;
                }
                return cImageDelta;
            }

            /// <summary>
            /// Node types whose names are collected as identifiers for colouring; the same set
            /// IsValidNode accepts, minus types 1, 2 and 3.
            /// </summary>
            private bool IsIdentNode(NetNodeType nodeType)
            {
                switch (nodeType)
                {
                    case (NetNodeType)7:
                    case (NetNodeType)8:
                    case (NetNodeType)9:
                    case (NetNodeType)11:
                    case (NetNodeType)12:
                    case (NetNodeType)14:
                    case (NetNodeType)18:
                    case (NetNodeType)19:
                    case (NetNodeType)20:
                    case (NetNodeType)21:
                    case (NetNodeType)22:
                    case (NetNodeType)23:
                    case (NetNodeType)26:
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Decides which node types appear in the explorer and with which base image; any other
            /// type gives false and -1, and its children are attached to the nearest shown
            /// ancestor.
            /// </summary>
            public static bool IsValidNode(NetNodeType nodeType, out int index)
            {
                bool isValid = false;
                switch (nodeType)
                {
                    case (NetNodeType)8:
                        isValid = true;
                        index = cClassImage;
                        break;
                    case (NetNodeType)19:
                        isValid = true;
                        index = cMethodImage;
                        break;
                    case (NetNodeType)21:
                        isValid = true;
                        index = cDelegateImage;
                        break;
                    case (NetNodeType)20:
                        isValid = true;
                        index = cMethodImage;
                        break;
                    case (NetNodeType)12:
                        isValid = true;
                        index = cEnumImage;
                        break;
                    case (NetNodeType)23:
                        isValid = true;
                        index = cEventImage;
                        break;
                    case (NetNodeType)14:
                        isValid = true;
                        index = cFieldImage;
                        break;
                    case (NetNodeType)26:
                        isValid = true;
                        index = cPropImage;
                        break;
                    case (NetNodeType)11:
                        isValid = true;
                        index = cInterfaceImage;
                        break;
                    case (NetNodeType)18:
                        isValid = true;
                        index = cMethodImage;
                        break;
                    case (NetNodeType)7:
                        isValid = true;
                        index = cNameSpaceImage;
                        break;
                    case (NetNodeType)22:
                        isValid = true;
                        index = cPropImage;
                        break;
                    case (NetNodeType)9:
                        isValid = true;
                        index = cStructImage;
                        break;
                    case (NetNodeType)1:
                        isValid = true;
                        index = cDotImage;
                        break;
                    case (NetNodeType)3:
                        isValid = true;
                        index = cNameSpaceImage;
                        break;
                    case (NetNodeType)2:
                        isValid = true;
                        index = cNameSpaceImage;
                        break;
                    default:
                        isValid = false;
                        index = -1;
                        break;
                }
                return isValid;
            }

            /// <summary>
            /// Depth-first search of the whole tree by node text.
            /// </summary>
            private bool IsNodeExist(TreeNodeCollection nodes, string nodeName)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Text == nodeName)
                    {
                        return true;
                    }
                    if (IsNodeExist(node.Nodes, nodeName))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Adds a node shown as "Type : Name" unless the same text already exists anywhere in
            /// the tree, so e.g. two overloads with one name appear once. Children of a skipped or
            /// hidden node attach at the current level, so the tree holds only kinds IsValidNode
            /// accepts.
            /// </summary>
            private void BuildNode(TreeNodeCollection nodes, ISyntaxNode snode)
            {
                TreeNode treeNode = null;
                int imageIndex = -1;
                if (IsValidNode((NetNodeType)snode.NodeType, out imageIndex))
                {
                    // The display text uses the enum member name of the node type.
                    string text = ((NetNodeType)snode.NodeType).ToString() + " : " + snode.Name;
                    if (!IsNodeExist(explorer.Nodes, text))
                    {
                        treeNode = nodes.Add(snode.Name);
                        treeNode.Text = text;
                        imageIndex += ScopeImageIndex(snode, imageIndex > 2);
                        treeNode.ImageIndex = imageIndex;
                        treeNode.SelectedImageIndex = imageIndex;
                        treeNode.Tag = snode;
                        if (snode.Name != string.Empty && IsIdentNode((NetNodeType)snode.NodeType))
                        {
                            items[snode.Name] = snode.Name;
                        }
                    }
                }
                if (snode.ChildList != null)
                {
                    foreach (ISyntaxNode child in (IEnumerable<ISyntaxNode>)snode.ChildList)
                    {
                        BuildNode(treeNode != null ? treeNode.Nodes : nodes, child);
                    }
                }
            }

            /// <summary>
            /// BeginUpdate and EndUpdate wrap the rebuild so the tree repaints once; the finally
            /// restores the view state even if building throws.
            /// </summary>
            private void BuildSyntaxTree(ISyntaxTree tree, TreeView treeView)
            {
                items.Clear();
                ArrayList expanded = new ArrayList();
                treeView.BeginUpdate();
                BeforeRefresh(expanded);
                try
                {
                    treeView.Nodes.Clear();
                    if (tree != null)
                    {
                        BuildNode(treeView.Nodes, tree.Root);
                    }
                }
                finally
                {
                    AfterRefresh(expanded);
                    treeView.EndUpdate();
                }
            }

            /// <summary>
            /// Does nothing until ExplorerTree is assigned in frmMain_Load; a null tree just clears
            /// the view.
            /// </summary>
            public void UpdateExplorer(ISyntaxTree syntaxTree)
            {
                if (explorer == null)
                {
                    return;
                }
                BuildSyntaxTree(syntaxTree, explorer);
            }

            public TreeView ExplorerTree
            {
                get { return explorer; }
                set { explorer = value; }
            }
        }

        /// <summary>
        /// Owns the parameter grid of the Test SDK tab: rows are bound to SdkParameterInfo, column
        /// 2 (Value) is the editable, typed column, and enum parameters get combo cells. Values
        /// leave through GetCellTypedValue, either as an argument array for Invoke or as a
        /// parameter string for the preview and settings.
        /// </summary>
        private class GridControler
        {
            private DataGridView _dataGridView;

            public DataGridView DataGridView
            {
                get { return _dataGridView; }
            }

            public GridControler(ref DataGridView dataGridView)
            {
                _dataGridView = dataGridView;
            }

            private void InitializeGridViewHeader(ALVIMEX.SDK.Appli appli)
            {
                _dataGridView.Columns[0].HeaderText = appli.GetTranslatedText("Name");
                _dataGridView.Columns[1].HeaderText = appli.GetTranslatedText("Type");
                _dataGridView.Columns[2].HeaderText = appli.GetTranslatedText("Value");
            }

            /// <summary>
            /// Rebinds the grid to one row per parameter with name, type and default value text,
            /// locks the first two columns and types the Value cells. A parameter without a default
            /// has DBNull.Value as DefaultValue, whose text is empty, so such rows start blank.
            /// Enum parameters get a combo of all members with the first selected. Returns the
            /// preview string.
            /// </summary>
            public string Fill(MethodInfo methodInfo)
            {
                _dataGridView.Rows.Clear();
                ParameterInfo[] parameters = methodInfo.GetParameters();
                BindingList<SdkParameterInfo> rows = new BindingList<SdkParameterInfo>();
                foreach (ParameterInfo parameter in parameters)
                {
                    SdkParameterInfo info = new SdkParameterInfo();
                    info.Name = parameter.Name;
                    info.Type = parameter.ParameterType.ToString();
                    info.Value = parameter.DefaultValue.ToString();
                    rows.Add(info);
                }
                // Columns only exist after DataSource is set, which is why their settings come
                // after it.
                _dataGridView.DataSource = rows;
                _dataGridView.Refresh();
                _dataGridView.Columns[0].ReadOnly = true;
                _dataGridView.Columns[1].ReadOnly = true;
                _dataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                _dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                _dataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // Row index equals parameter position because the rows were bound in parameter
                // order.
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    Type parameterType = parameters[row.Index].ParameterType;
                    row.Cells[2].ValueType = parameterType;
                    if (parameterType.IsEnum)
                    {
                        List<EnumItem> enumItems = Enum2DataSource(parameterType);
                        if (enumItems.Count > 0)
                        {
                            DataGridViewComboBoxCell combo = new DataGridViewComboBoxCell();
                            combo.DisplayMember = "Name";
                            combo.ValueMember = "EnumValue";
                            combo.ValueType = parameterType;
                            combo.DataSource = enumItems;
                            row.Cells[2] = combo;
                            row.Cells[2].Value = ((EnumItem)combo.Items[0]).Name;
                        }
                    }
                }
                return BuildParameterString(MainEditorForm.guiParamsSeparator);
            }

            /// <summary>
            /// Writes stored values into the Value cells in row order, ignoring values beyond the
            /// last row. Combo cells select the member named by the text after the last "."; text
            /// containing a quote loses its first and last characters, e.g. "abc" in quotes becomes
            /// abc; the text null sets a null value.
            /// </summary>
            public void FillValues(string[] parameterValueArray)
            {
                int rowIndex = 0;
                foreach (string value in parameterValueArray)
                {
                    if (rowIndex >= _dataGridView.Rows.Count)
                    {
                        break;
                    }
                    DataGridViewCell cell = _dataGridView.Rows[rowIndex++].Cells[2];
                    if (cell is DataGridViewComboBoxCell)
                    {
                        string enumName = ALVIMEX.StringTools.Helper.SubStringAfterLast(value, ".", false);
                        EnumItem.Select((DataGridViewComboBoxCell)cell, enumName);
                    }
                    else if (value != null)
                    {
                        string text = value;
                        if (value.Contains("\""))
                        {
                            text = value.Substring(1, value.Length - 2);
                        }
                        if (text == "null")
                        {
                            cell.Value = null;
                        }
                        else
                        {
                            cell.Value = text;
                        }
                    }
                    else
                    {
                        cell.Value = value;
                    }
                }
            }

            /// <summary>
            /// One EnumItem per member; GetNames and GetValues return their entries in the same
            /// order, so index i pairs each name with its value.
            /// </summary>
            private List<EnumItem> Enum2DataSource(Type refType)
            {
                if (!refType.IsEnum)
                {
                    return null;
                }
                List<EnumItem> enumItems = new List<EnumItem>();
                string[] names = Enum.GetNames(refType);
                Array values = Enum.GetValues(refType);
                for (int i = 0; i < names.Length; i++)
                {
                    enumItems.Add(new EnumItem(names[i], (Enum)values.GetValue(i)));
                }
                return enumItems;
            }

            /// <summary>
            /// False when any Value cell whose type is not string is null or empty; string cells
            /// may stay empty, and an empty grid counts as complete.
            /// </summary>
            public bool IsParameterListComplete()
            {
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        Type valueType = cell.ValueType;
                        if (cell.ColumnIndex == Convert.ToInt32(MainEditorForm.TestSDKColumnsIndex.Value) && !(valueType == typeof(string)))
                        {
                            if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString()))
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// One typed argument per row, in row order, with the text null turned into a null
            /// argument; an empty grid returns null, which ExecuteCode accepts only for
            /// parameterless methods.
            /// </summary>
            public object[] BuildParameterArray()
            {
                if (_dataGridView.Rows.Count == 0)
                {
                    return null;
                }
                object[] parameters = new object[_dataGridView.Rows.Count];
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    DataGridViewCell cell = _dataGridView.Rows[row.Index].Cells[2];
                    object value = GetCellTypedValue(cell);
                    if (value as string == "null")
                    {
                        parameters[row.Index] = null;
                    }
                    else
                    {
                        parameters[row.Index] = value;
                    }
                }
                return parameters;
            }

            /// <summary>
            /// Converts a Value-column cell to a typed value; other columns and null values give
            /// null. Combo cells resolve to the enum member through EnumItem.Find, and other
            /// non-enum types go through their TypeConverter, e.g. text 12 in an Int32 cell becomes
            /// 12. A failed conversion sets the cell's ErrorText and returns the unconverted value.
            /// </summary>
            private object GetCellTypedValue(DataGridViewCell cell)
            {
                object value = cell.Value;
                Type valueType = cell.ValueType;
                if (cell.ColumnIndex != Convert.ToInt32(MainEditorForm.TestSDKColumnsIndex.Value) || value == null)
                {
                    return null;
                }
                if (cell is DataGridViewComboBoxCell)
                {
                    DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)cell;
                    value = combo.Value;
                    if (string.IsNullOrEmpty(combo.Value.ToString()))
                    {
                        return null;
                    }
                    value = EnumItem.Find(combo, value.ToString());
                }
                // Only primitive types turn empty input into null; an empty string for other types
                // goes on to the converter.
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    if (valueType.IsPrimitive)
                    {
                        return null;
                    }
                }
                // Enum values are already typed by the combo; the name test also skips any type
                // whose name contains "Enum".
                if (!valueType.IsEnum && !valueType.Name.Contains("Enum"))
                {
                    try
                    {
                        value = TypeDescriptor.GetConverter(valueType).ConvertFrom(value);
                        cell.ErrorText = string.Empty;
                    }
                    catch (Exception ex)
                    {
                        string message = "Converting \"" + value.ToString() + "\" with Type : " + valueType.ToString() + " Message :" + ex.Message;
                        cell.ErrorText = message;
                    }
                }
                return value;
            }

            /// <summary>
            /// Serialises the Value cells with the separator between rows: strings quoted, enums as
            /// the full type name with "+" turned into "." plus the member, other values via
            /// ToString, and null written only for string cells. E.g. 5, ab and Ns.Outer+Color.Red
            /// with "," give 5,"ab",Ns.Outer.Color.Red, while an empty int cell leaves nothing
            /// between its separators.
            /// </summary>
            public string BuildParameterString(string[] paramsSeparator)
            {
                string text = string.Empty;
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    DataGridViewCell cell = _dataGridView.Rows[row.Index].Cells[2];
                    object value = GetCellTypedValue(cell);
                    if (value == null || value.ToString() == "null")
                    {
                        if (cell.ValueType == typeof(string))
                        {
                            text += "null";
                        }
                    }
                    else if (value.GetType() == typeof(string))
                    {
                        text = text + "\"" + value.ToString() + "\"";
                    }
                    else if (value.GetType().IsEnum)
                    {
                        text = text + value.GetType().ToString().Replace("+", ".") + "." + value.ToString();
                    }
                    else
                    {
                        text += value.ToString();
                    }
                    if (row.Index != _dataGridView.Rows.Count - 1)
                    {
                        foreach (string separator in paramsSeparator)
                        {
                            text += separator;
                        }
                    }
                }
                return text;
            }

            /// <summary>
            /// Leaves conversion of the edited text to the grid's default parsing.
            /// </summary>
            public void CellParsing(DataGridViewCellParsingEventArgs e)
            {
                e.ParsingApplied = false;
            }

            /// <summary>
            /// Accepts combo cells outright. For Boolean cells the editing text 0 or 1 is replaced
            /// by false or true; the formatted value is then test-converted to the cell type, and a
            /// failure cancels validation and puts the message on the row.
            /// </summary>
            public void CellValidating(DataGridViewCellValidatingEventArgs e)
            {
                Type valueType = _dataGridView[e.ColumnIndex, e.RowIndex].ValueType;
                try
                {
                    e.Cancel = false;
                    _dataGridView.Rows[e.RowIndex].ErrorText = "";
                    if (_dataGridView[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell)
                    {
                        return;
                    }
                    if (valueType.Name.Contains("Boolean"))
                    {
                        if (e.FormattedValue.ToString() == "0")
                        {
                            _dataGridView.EditingControl.Text = "false";
                        }
                        else if (e.FormattedValue.ToString() == "1")
                        {
                            _dataGridView.EditingControl.Text = "true";
                        }
                    }
                    TypeDescriptor.GetConverter(valueType).ConvertFrom(e.FormattedValue);
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    _dataGridView.Rows[e.RowIndex].ErrorText = ex.Message;
                }
            }
        }

        /// <summary>
        /// Column positions of the Output list: Call, then Result.
        /// </summary>
        private enum EventLogColumnsIndex
        {
            Call = 0,
            Result = 1,
        }

        /// <summary>
        /// Column positions of the parameter grid; GridControler compares cell.ColumnIndex with
        /// Value (2) to find the editable cells.
        /// </summary>
        private enum TestSDKColumnsIndex
        {
            Name = 0,
            Type = 1,
            Value = 2,
        }
    }
}
