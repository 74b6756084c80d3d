/*
 * Stand-in for the QWhale editor library (not the library itself): the editor control that 001's
 * Developer Tools window puts in each tab. SyntaxEdit shows its TextSource in a WinForms TextBox:
 * what a person types goes into the source (one undo step a change, Insert toggles overwrite), the
 * caret and the selection are the box's, Cut/Copy/Paste go through the clipboard, and find,
 * replace and go-to-line are modal dialogs (Dialogs.cs). A completion character ('.', '(' or ',')
 * offers the parser's provider (after a '.', the members of a registered type), asks the form, and
 * lists what the provider holds under the caret. Not drawn: syntax colours,
 * custom drawing (CustomDraw is never raised), the gutter and outlining (their options are kept).
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QWhale.Editor.CodeCompletion;
using QWhale.Editor.Dialogs;
using QWhale.Editor.Outline;
using QWhale.Editor.TextSource;
using QWhale.Syntax;
using QWhale.Syntax.CodeCompletion;
using QWhale.Syntax.Parsers;

namespace QWhale.Common
{
    public interface IControl
    {
        ContextMenuStrip ContextMenuStrip { get; set; }
        DockStyle Dock { get; set; }
        Rectangle Bounds { get; set; }
        void Invalidate();
        bool Focus();
    }
}

namespace QWhale.Editor.Outline
{
    public interface IOutlining
    {
        bool AllowOutlining { get; set; }
        int ImageSize { get; set; }
    }

    public class Outlining : IOutlining
    {
        public bool AllowOutlining { get; set; }
        public int ImageSize { get; set; } = 8;
    }
}

namespace QWhale.Editor
{
    public interface INavigate
    {
        void MoveTo(Point position);
        void MoveToLine(int line);
        Point Position { get; set; }
    }

    public interface IImport
    {
        void LoadFile(string fileName);
    }

    public interface IExport
    {
        void SaveFile(string fileName);
    }

    public interface ISearchDialog
    {
        Font Font { get; set; }
    }

    public interface IGotoLineDialog
    {
        Font Font { get; set; }
    }

    public interface ISearch
    {
        ISearchDialog SearchDialog { get; set; }
        IGotoLineDialog GotoLineDialog { get; }
        SearchOptions SearchOptions { get; set; }
        bool SearchGlobal { get; set; }
        bool Find(string text, SearchOptions options);
        bool Replace(string text, string replaceWith, SearchOptions options);
        bool ReplaceAll(string text, string replaceWith, SearchOptions options, out int count);
    }

    public interface ISelection
    {
        event EventHandler SelectionChanged;
        bool CanCut();
        bool CanCopy();
        bool CanPaste();
        void Cut();
        void Copy();
        void Paste();
        void SelectAll();
        void SetSelection(SelectionType selectionType, Point start, Point end);
    }

    public enum SelectionType
    {
        None = 0,
        Stream = 1
    }

    public interface IPrinting
    {
        void ExecutePrintPreviewDialog();
        void Print();
        void ExecutePageSetupDialog();
    }

    public enum DrawStage
    {
        Before = 0,
        After = 1
    }

    [Flags]
    public enum DrawState
    {
        None = 0
    }

    public interface IPainter
    {
        Color TextColor { get; set; }
        void DrawWave(Rectangle rect, Color color);
    }

    public class LexStyle
    {
        public int Data;
    }

    public class DrawInfo
    {
        public LexStyle Style = new LexStyle();
        public string Text = string.Empty;
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public DrawStage DrawStage;
        public DrawState DrawState;
        public IPainter Painter;
        public Rectangle Rect;
        public bool Handled;
        public DrawInfo DrawInfo = new DrawInfo();
    }

    public delegate void CustomDrawEvent(object sender, CustomDrawEventArgs e);

    public interface ISyntaxPaint
    {
        event CustomDrawEvent CustomDraw;
    }

    public static class SyntaxConsts
    {
        public static readonly Color DefaultSyntaxErrorsForeColor = Color.Red;
    }

    public class NotifyEventArgs : EventArgs
    {
    }

    public delegate void NotifyEvent(object sender, NotifyEventArgs e);

    public interface ISyntaxEdit : ISearch
    {
        ITextSource Source { get; set; }
        ILexer Lexer { get; set; }
        bool UseDefaultMenu { get; set; }
        IOutlining Outlining { get; }
        bool HighlightReferences { get; set; }
        ISelection Selection { get; }
        ISyntaxPaint SyntaxPaint { get; }
        IPrinting Printing { get; }
        event NotifyEvent SourceStateChanged;
        void DisplayModalSearchDialog();
        void DisplayModalReplaceDialog();
        void DisplayGotoLineDialog();
    }

    public class SyntaxEdit : Control, ISyntaxEdit, QWhale.Common.IControl, IImport, INavigate, ICodeCompletion
    {
        private readonly TextBox _box = new TextBox();
        private readonly SelectionHandler _selection;
        private readonly CompletionBox _completion = new CompletionBox();
        private QWhale.Editor.TextSource.TextSource _source;
        private bool _updating;

        public event NotifyEvent SourceStateChanged;
        public event CodeCompletionEvent NeedCodeCompletion;

        public SyntaxEdit()
        {
            _selection = new SelectionHandler(this);
            Font = new Font(FontFamily.GenericMonospace, 10f);
            _box.Multiline = true;
            _box.AcceptsTab = true;
            _box.AcceptsReturn = true;
            _box.WordWrap = false;
            _box.HideSelection = false;
            _box.ScrollBars = ScrollBars.Both;
            _box.Dock = DockStyle.Fill;
            _box.TextChanged += BoxTextChanged;
            _box.KeyDown += BoxKeyDown;
            _box.KeyPress += BoxKeyPress;
            _box.KeyUp += (sender, e) => CaretMoved();
            _box.MouseUp += (sender, e) => CaretMoved();
            _completion.Visible = false;
            _completion.Insert += InsertCompletion;
            Controls.Add(_completion);
            Controls.Add(_box);
            SearchDialog = new SearchModalDialog();
            GotoLineDialog = new GotoLineDialog();
            Source = new QWhale.Editor.TextSource.TextSource();
        }

        public SyntaxEdit(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The box that shows the text.</summary>
        public TextBox TextBox { get { return _box; } }

        public ITextSource Source
        {
            get { return _source; }
            set
            {
                if (_source != null)
                {
                    _source.TextChanged -= SourceTextChanged;
                    _source.PositionChanged -= SourcePositionChanged;
                    _source.StateChanged -= SourceStateChangedHandler;
                }
                _source = (QWhale.Editor.TextSource.TextSource)value;
                _source.TextChanged += SourceTextChanged;
                _source.PositionChanged += SourcePositionChanged;
                _source.StateChanged += SourceStateChangedHandler;
                SourceTextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The lexer of the source.</summary>
        public ILexer Lexer
        {
            get { return _source.Lexer; }
            set { _source.Lexer = value; }
        }

        public bool ReadOnly
        {
            get { return _source.ReadOnly; }
            set
            {
                _source.ReadOnly = value;
                _box.ReadOnly = value;
            }
        }

        public bool WordWrap
        {
            get { return _box.WordWrap; }
            set { _box.WordWrap = value; }
        }

        /// <summary>
        /// Only stored in this stub, which never shows a menu of its own; the box shows just the
        /// ContextMenuStrip set on the editor. QWhale's editor shows its built-in edit menu while
        /// this is true.
        /// </summary>
        public bool UseDefaultMenu { get; set; } = true;

        public IOutlining Outlining { get; } = new QWhale.Editor.Outline.Outlining();

        /// <summary>
        /// Only stored in this stub, and nothing is highlighted. QWhale's editor, when this is set,
        /// marks the other occurrences of the identifier under the caret.
        /// </summary>
        public bool HighlightReferences { get; set; }

        public ISelection Selection { get { return _selection; } }

        public ISyntaxPaint SyntaxPaint { get; } = new Paint();

        public IPrinting Printing { get { return new PrintingHandler(this); } }

        public ISearchDialog SearchDialog { get; set; }

        public IGotoLineDialog GotoLineDialog { get; private set; }

        public SearchOptions SearchOptions { get; set; }

        public bool SearchGlobal { get; set; }

        public ICodeCompletionBox CodeCompletionBox { get { return _completion; } }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set
            {
                base.ContextMenuStrip = value;
                _box.ContextMenuStrip = value;
            }
        }

        public override string Text
        {
            get { return _source != null ? _source.Text : string.Empty; }
            set { _source?.SetText(value ?? string.Empty, Point.Empty); }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _box.Focus();
        }

        public void LoadFile(string fileName)
        {
            _source.LoadFile(fileName);
        }

        public Point Position
        {
            get { return _source.Position; }
            set { _source.Position = value; }
        }

        public void MoveTo(Point position)
        {
            _source.MoveTo(position);
        }

        public void MoveToLine(int line)
        {
            _source.MoveToLine(line);
        }

        /// <summary>Selects the text between two points and puts the caret at the end one.</summary>
        internal void Select(int start, int end)
        {
            _box.Select(Math.Min(start, end), Math.Abs(end - start));
            _box.ScrollToCaret();
            CaretMoved();
        }

        private void SourceTextChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            _updating = true;
            _box.Text = _source.Text;
            _updating = false;
            SourcePositionChanged(sender, e);
        }

        private void SourcePositionChanged(object sender, EventArgs e)
        {
            int index = QWhale.Editor.TextSource.TextSource.IndexOf(_box.Text, _source.Position);
            _box.Select(index, 0);
            _box.ScrollToCaret();
            _selection.OnChanged();
        }

        private void SourceStateChangedHandler(object sender, EventArgs e)
        {
            SourceStateChanged?.Invoke(this, new NotifyEventArgs());
        }

        private Point BoxCaret()
        {
            return QWhale.Editor.TextSource.TextSource.PointOf(_box.Text, _box.SelectionStart + _box.SelectionLength);
        }

        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            _updating = true;
            _source.SetText(_box.Text, BoxCaret());
            _updating = false;
            _selection.OnChanged();
        }

        /// <summary>The caret moved in the box: the source follows it.</summary>
        private void CaretMoved()
        {
            _source.SetText(_box.Text, BoxCaret());
            _selection.OnChanged();
        }

        private void BoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert && e.Modifiers == Keys.None)
            {
                _source.Overwrite = !_source.Overwrite;
            }
            else if (_completion.Visible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape))
            {
                _completion.Key(e.KeyCode);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.Control && (e.KeyCode == Keys.Z || e.KeyCode == Keys.Y))
            {
                // Undo and redo are the source's (Edit menu): the box's own undo would leave its text apart from the source's.
                e.SuppressKeyPress = true;
            }
        }

        private void BoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (_source.Overwrite && !char.IsControl(e.KeyChar) && _box.SelectionLength == 0 && _box.SelectionStart < _box.Text.Length && _box.Text[_box.SelectionStart] != '\r' && _box.Text[_box.SelectionStart] != '\n')
            {
                _box.SelectionLength = 1;
            }
            SyntaxParser parser = Lexer as SyntaxParser;
            char[] chars = parser != null ? parser.CodeCompletionChars : new char[0];
            if (Array.IndexOf(chars, e.KeyChar) >= 0)
            {
                char keyChar = e.KeyChar;
                BeginInvoke(new Action(() => AskCompletion(keyChar)));
            }
        }

        /// <summary>
        /// Raises NeedCodeCompletion after a completion character and lists what the provider
        /// offers when the handler asks to show it.
        /// </summary>
        public void AskCompletion(char keyChar)
        {
            CodeCompletionArgs args = new CodeCompletionArgs(keyChar == '.' ? CodeCompletionType.MemberList : CodeCompletionType.Parameter, keyChar);
            SyntaxParser parser = Lexer as SyntaxParser;
            if (parser != null && keyChar == '.')
            {
                args.Provider = parser.CompletionProvider(_source.Text.Substring(0, QWhale.Editor.TextSource.TextSource.IndexOf(_source.Text, _source.Position)));
                args.NeedShow = args.Provider != null;
            }
            NeedCodeCompletion?.Invoke(this, args);
            if (args.NeedShow && args.Provider != null && args.Provider.Any())
            {
                Point point = _box.GetPositionFromCharIndex(Math.Max(0, _box.SelectionStart - 1));
                _completion.Show(args.Provider, new Point(point.X, point.Y + _box.Font.Height));
            }
        }

        private void InsertCompletion(object sender, EventArgs e)
        {
            _box.SelectedText = _completion.SelectedItem.ToString();
            _box.Focus();
        }

        private Regex Pattern(string text, SearchOptions options)
        {
            string pattern = Regex.Escape(text);
            if ((options & SearchOptions.WholeWordsOnly) != 0)
            {
                pattern = @"\b" + pattern + @"\b";
            }
            return new Regex(pattern, (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Finds the text from start, selects it and answers whether it was found.
        /// </summary>
        internal bool FindFrom(string text, SearchOptions options, int start)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            Match match = Pattern(text, options).Match(_box.Text, Math.Min(start, _box.Text.Length));
            if (match.Success)
            {
                Select(match.Index, match.Index + match.Length);
            }
            return match.Success;
        }

        /// <summary>
        /// Finds the next occurrence after the caret. At the end of the text the search goes on in
        /// the other editors of the shared search when SearchGlobal is set, else from the top.
        /// </summary>
        public bool Find(string text, SearchOptions options)
        {
            SearchOptions = options;
            if (FindFrom(text, options, _box.SelectionStart + _box.SelectionLength))
            {
                return true;
            }
            if (SearchGlobal && SearchManager.SharedSearch.FindInOthers(this, text, options))
            {
                return true;
            }
            return FindFrom(text, options, 0);
        }

        /// <summary>
        /// Replaces the selection when it is the text searched for, then finds the next one.
        /// </summary>
        public bool Replace(string text, string replaceWith, SearchOptions options)
        {
            Match match = Pattern(text, options).Match(_box.SelectedText);
            bool replaced = !ReadOnly && _box.SelectionLength > 0 && match.Success && match.Length == _box.SelectionLength;
            if (replaced)
            {
                _box.SelectedText = replaceWith;
            }
            return Find(text, options) || replaced;
        }

        /// <summary>
        /// Replaces every occurrence in the text, as one undo step.
        /// </summary>
        public bool ReplaceAll(string text, string replaceWith, SearchOptions options, out int count)
        {
            count = 0;
            if (ReadOnly || string.IsNullOrEmpty(text))
            {
                return false;
            }
            count = Pattern(text, options).Matches(_source.Text).Count;
            if (count > 0)
            {
                _source.SetText(Pattern(text, options).Replace(_source.Text, replaceWith.Replace("$", "$$")), _source.Position);
            }
            return count > 0;
        }

        public void DisplayModalSearchDialog()
        {
            ((SearchModalDialog)SearchDialog).Execute(this, false);
        }

        public void DisplayModalReplaceDialog()
        {
            ((SearchModalDialog)SearchDialog).Execute(this, true);
        }

        public void DisplayGotoLineDialog()
        {
            ((GotoLineDialog)GotoLineDialog).Execute(this);
        }

        private class SelectionHandler : ISelection
        {
            private readonly SyntaxEdit _edit;

            public SelectionHandler(SyntaxEdit edit)
            {
                _edit = edit;
            }

            public event EventHandler SelectionChanged;

            internal void OnChanged()
            {
                SelectionChanged?.Invoke(_edit, EventArgs.Empty);
            }

            public bool CanCut()
            {
                return _edit._box.SelectionLength > 0 && !_edit.ReadOnly;
            }

            public bool CanCopy()
            {
                return _edit._box.SelectionLength > 0;
            }

            public bool CanPaste()
            {
                return !_edit.ReadOnly && Clipboard.ContainsText();
            }

            public void Cut()
            {
                Copy();
                _edit._box.SelectedText = string.Empty;
            }

            public void Copy()
            {
                Clipboard.SetText(_edit._box.SelectedText);
            }

            public void Paste()
            {
                _edit._box.SelectedText = Clipboard.GetText();
            }

            public void SelectAll()
            {
                _edit.Select(0, _edit._box.Text.Length);
            }

            public void SetSelection(SelectionType selectionType, Point start, Point end)
            {
                string text = _edit._box.Text;
                _edit.Select(QWhale.Editor.TextSource.TextSource.IndexOf(text, start), QWhale.Editor.TextSource.TextSource.IndexOf(text, end));
            }
        }

        private class Paint : ISyntaxPaint
        {
            public event CustomDrawEvent CustomDraw;
        }

        /// <summary>Prints the text, line after line, in the editor's font.</summary>
        private class PrintingHandler : IPrinting
        {
            private static readonly PageSettings s_pageSettings = new PageSettings();
            private readonly SyntaxEdit _edit;

            public PrintingHandler(SyntaxEdit edit)
            {
                _edit = edit;
            }

            private PrintDocument Document()
            {
                string[] lines = _edit._source.Text.Replace("\r", string.Empty).Split('\n');
                int next = 0;
                PrintDocument document = new PrintDocument { DefaultPageSettings = s_pageSettings, DocumentName = _edit._source.FileName };
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    for (; next < lines.Length && y + _edit.Font.Height <= e.MarginBounds.Bottom; next++, y += _edit.Font.Height)
                    {
                        e.Graphics.DrawString(lines[next], _edit.Font, Brushes.Black, e.MarginBounds.Left, y);
                    }
                    e.HasMorePages = next < lines.Length;
                };
                return document;
            }

            public void ExecutePrintPreviewDialog()
            {
                using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = Document() })
                {
                    dialog.ShowDialog();
                }
            }

            public void Print()
            {
                Document().Print();
            }

            public void ExecutePageSetupDialog()
            {
                using (PageSetupDialog dialog = new PageSetupDialog { PageSettings = s_pageSettings })
                {
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>The list of members offered under the caret; Return or a double-click inserts one.</summary>
        private class CompletionBox : ListBox, ICodeCompletionBox, ICodeCompletionWindow
        {
            public event EventHandler SelectionChanged;
            public event EventHandler Insert;

            /// <summary>
            /// Only stored in this stub: each entry is drawn as its ToString, which for a
            /// ListMember is its Name, with no icon. QWhale's completion window draws each member's
            /// ImageIndex picture from this list.
            /// </summary>
            public ImageList Images { get; set; }

            public CompletionBox()
            {
                Size = new Size(200, 120);
                SelectedIndexChanged += (sender, e) => SelectionChanged?.Invoke(this, e);
                DoubleClick += (sender, e) => Key(Keys.Return);
            }

            public void Show(ICodeCompletionProvider provider, Point location)
            {
                Items.Clear();
                Items.AddRange(provider.Cast<object>().ToArray());
                SelectedIndex = 0;
                Location = location;
                Visible = true;
                BringToFront();
            }

            public void Key(Keys key)
            {
                if (key == Keys.Down && SelectedIndex < Items.Count - 1)
                {
                    SelectedIndex++;
                }
                else if (key == Keys.Up && SelectedIndex > 0)
                {
                    SelectedIndex--;
                }
                else if (key == Keys.Return || key == Keys.Escape)
                {
                    Visible = false;
                    if (key == Keys.Return && SelectedItem != null)
                    {
                        Insert?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }
    }

    public delegate void InitSearchEvent(object sender, InitSearchEventArgs e);

    public class InitSearchEventArgs : EventArgs
    {
        public ISearch Search { get; set; }
        public IList SearchList { get; } = new ArrayList();
    }

    public delegate void GetSearchEvent(object sender, GetSearchEventArgs e);

    public class GetSearchEventArgs : EventArgs
    {
        public GetSearchEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
        public ISearch Search { get; set; }
    }

    /// <summary>
    /// The search shared by the editors of a window: the window gives the list of its files
    /// (InitSearch) and the editor of a file (GetSearch), so a global search goes through them.
    /// </summary>
    public class SearchManager
    {
        public static SearchManager SharedSearch { get; } = new SearchManager();

        public event InitSearchEvent InitSearch;
        public event GetSearchEvent GetSearch;

        /// <summary>The editor searched in now, and the options it searches with.</summary>
        public ISearch Search { get; private set; }

        public void Init(ref ISearch search, SearchOptions options)
        {
            Search = search;
            search.SearchOptions = options;
        }

        /// <summary>
        /// Looks for the text from the top of each file after the one of from, in the window's
        /// order, then from the top of from's own.
        /// </summary>
        public bool FindInOthers(SyntaxEdit from, string text, SearchOptions options)
        {
            InitSearchEventArgs init = new InitSearchEventArgs();
            InitSearch?.Invoke(this, init);
            int index = init.SearchList.IndexOf(from.Source.FileName);
            for (int i = 1; i <= init.SearchList.Count; i++)
            {
                GetSearchEventArgs get = new GetSearchEventArgs((string)init.SearchList[(index + i) % init.SearchList.Count]);
                GetSearch?.Invoke(this, get);
                SyntaxEdit edit = get.Search as SyntaxEdit;
                if (edit != null && edit.FindFrom(text, options, 0))
                {
                    Search = edit;
                    return true;
                }
            }
            return false;
        }
    }
}
