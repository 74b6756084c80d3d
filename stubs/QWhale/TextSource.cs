/*
 * Stand-in for the QWhale editor library (not the library itself): the text source, the model
 * behind an editor. It holds the text, its file name, the caret position, the modified, read-only
 * and overwrite states, an undo and a redo stack of whole-text states, and the lexer; when the
 * lexer is a syntax parser, each change of the text reparses it and keeps its errors.
 * Points are X = column, Y = line, both counted from 0; a line ends at '\n' ('\r' is not counted).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using QWhale.Editor;
using QWhale.Syntax;
using QWhale.Syntax.Parsers;

namespace QWhale.Editor.TextSource
{
    [Flags]
    public enum SearchOptions
    {
        None = 0,
        CaseSensitive = 1,
        WholeWordsOnly = 2
    }

    public interface ITextSource
    {
        string FileName { get; set; }
        string Text { get; }
    }

    public interface ITextParsing
    {
        ILexer Lexer { get; set; }
        void FormatText();
    }

    public interface IUndo
    {
        bool CanUndo();
        bool CanRedo();
        void Undo();
        void Redo();
    }

    public interface IEdit
    {
        bool ReadOnly { get; }
        bool Modified { get; }
        bool Overwrite { get; }
    }

    public interface ITextErrors
    {
        IList<ISyntaxError> SyntaxErrors { get; }
    }

    public class TextSource : ITextSource, ITextParsing, IUndo, IEdit, INavigate, IExport, ITextErrors
    {
        private struct State
        {
            public string Text;
            public Point Position;
        }

        private readonly Stack<State> _undo = new Stack<State>();
        private readonly Stack<State> _redo = new Stack<State>();
        private string _text = string.Empty;
        private Point _position;
        private ILexer _lexer;
        private bool _overwrite;

        /// <summary>The text changed (a load, an edit, an undo): the view shows it again.</summary>
        public event EventHandler TextChanged;
        /// <summary>The caret was moved by code: the view moves its caret.</summary>
        public event EventHandler PositionChanged;
        /// <summary>Modified, overwrite, undo or errors changed.</summary>
        public event EventHandler StateChanged;

        public string FileName { get; set; } = string.Empty;

        public string Text { get { return _text; } }

        public bool ReadOnly { get; set; }

        public bool Modified { get; private set; }

        public bool Overwrite
        {
            get { return _overwrite; }
            set
            {
                _overwrite = value;
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public IList<ISyntaxError> SyntaxErrors { get; private set; } = new List<ISyntaxError>();

        public ILexer Lexer
        {
            get { return _lexer; }
            set
            {
                _lexer = value;
                Reparse();
            }
        }

        /// <summary>
        /// Parses the whole text again with the lexer.
        /// </summary>
        public void FormatText()
        {
            Reparse();
        }

        private void Reparse()
        {
            SyntaxParser parser = _lexer as SyntaxParser;
            SyntaxErrors = parser != null ? parser.Reparse(_text) : new List<ISyntaxError>();
        }

        /// <summary>
        /// The text after an edit, with the caret after it: one step of undo.
        /// </summary>
        public void SetText(string text, Point position)
        {
            if (text == _text)
            {
                _position = position;
                return;
            }
            _undo.Push(new State { Text = _text, Position = _position });
            _redo.Clear();
            Change(text, position, true);
        }

        private void Change(string text, Point position, bool modified)
        {
            _text = text;
            _position = position;
            Modified = modified;
            Reparse();
            TextChanged?.Invoke(this, EventArgs.Empty);
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool CanUndo()
        {
            return _undo.Count > 0 && !ReadOnly;
        }

        public bool CanRedo()
        {
            return _redo.Count > 0 && !ReadOnly;
        }

        public void Undo()
        {
            if (CanUndo())
            {
                _redo.Push(new State { Text = _text, Position = _position });
                State state = _undo.Pop();
                Change(state.Text, state.Position, true);
            }
        }

        public void Redo()
        {
            if (CanRedo())
            {
                _undo.Push(new State { Text = _text, Position = _position });
                State state = _redo.Pop();
                Change(state.Text, state.Position, true);
            }
        }

        public void LoadFile(string fileName)
        {
            _undo.Clear();
            _redo.Clear();
            FileName = fileName;
            Change(File.ReadAllText(fileName), Point.Empty, false);
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, _text);
            Modified = false;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        public Point Position
        {
            get { return _position; }
            set
            {
                _position = PointOf(_text, IndexOf(_text, value));
                PositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void MoveTo(Point position)
        {
            Position = position;
        }

        /// <summary>
        /// Goes to the start of a line given by its number, counted from 1 as a person (or a
        /// compiler error) counts lines.
        /// </summary>
        public void MoveToLine(int line)
        {
            Position = new Point(0, line - 1);
        }

        /// <summary>
        /// The index in text of a point; a point past a line's end or the text's end is brought back
        /// to that end.
        /// </summary>
        public static int IndexOf(string text, Point point)
        {
            int index = 0;
            for (int line = 0; line < point.Y; line++)
            {
                int end = text.IndexOf('\n', index);
                if (end < 0)
                {
                    return text.Length;
                }
                index = end + 1;
            }
            for (int column = 0; column < point.X && index < text.Length && text[index] != '\n' && text[index] != '\r'; column++)
            {
                index++;
            }
            return Math.Max(0, index);
        }

        public static Point PointOf(string text, int index)
        {
            index = Math.Max(0, Math.Min(index, text.Length));
            int start = index == 0 ? 0 : text.LastIndexOf('\n', index - 1) + 1;
            int line = 0;
            for (int i = 0; i < start; i++)
            {
                line += text[i] == '\n' ? 1 : 0;
            }
            int column = 0;
            for (int i = start; i < index; i++)
            {
                column += text[i] == '\r' ? 0 : 1;
            }
            return new Point(column, line);
        }
    }
}
