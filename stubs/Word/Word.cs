/*
 * Stand-in for Word automation (not Word itself): the class with ProgId "Word.Application" and
 * the document, tables, cells, selection and inline pictures that zenrevex calls, nothing more.
 * There is ONE running Word per process, reached from every AppDomain: the first domain that
 * asks starts it, publishes it through remoting and leaves its reference (an ObjRef, serialized)
 * in an environment variable; another domain deserializes that reference and gets a proxy to the
 * same Word. Interaction.GetObject/CreateObject("Word.Application") build an ApplicationClass, whose
 * constructor reaches that running Word, so every ApplicationClass of the process shows the same
 * documents and selection.
 * The host creates the quote with Documents.Add, Tables.Add and Cell(r, c).Range.Text, and writes
 * it out with Document.SaveAs (plain text: one line per row, cells separated by tabs, a picture
 * as [image FILE, N bytes], or [image link FILE] when only linked).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Word
{
    /// <summary>Base of the objects that other domains reach through proxies; the proxies never time out.</summary>
    public class WordObject : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        internal static COMException NoSuchMember()
        {
            return new COMException("The requested member of the collection does not exist.", unchecked((int)0x800A1735));
        }
    }

    /// <summary>Word.Application: what GetObject/CreateObject give; every member goes to the running Word.</summary>
    [ComVisible(true), ProgId("Word.Application")]
    public class ApplicationClass : WordObject
    {
        private readonly RunningWord _word;

        public ApplicationClass()
        {
            _word = RunningWord.Instance;
        }

        public ApplicationClass Application
        {
            get { return this; }
        }

        public bool Visible
        {
            get { return _word.Visible; }
            set { _word.Visible = value; }
        }

        public Documents Documents
        {
            get { return _word.Documents; }
        }

        public Document ActiveDocument
        {
            get { return _word.Documents.Active; }
        }

        public Selection Selection
        {
            get { return _word.Documents.Active.Selection; }
        }
    }

    /// <summary>The one running Word of the process.</summary>
    public class RunningWord : WordObject
    {
        private const string RunningVariable = "WORD_STANDIN_RUNNING";
        private static readonly object s_lock = new object();
        private static RunningWord s_instance;

        public static RunningWord Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null)
                    {
                        string published = Environment.GetEnvironmentVariable(RunningVariable);
                        if (!string.IsNullOrEmpty(published))
                        {
                            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(published)))
                                s_instance = (RunningWord)new BinaryFormatter().Deserialize(stream);
                        }
                        else
                        {
                            s_instance = new RunningWord();
                            ObjRef reference = RemotingServices.Marshal(s_instance);
                            using (MemoryStream stream = new MemoryStream())
                            {
                                new BinaryFormatter().Serialize(stream, reference);
                                Environment.SetEnvironmentVariable(RunningVariable, Convert.ToBase64String(stream.ToArray()));
                            }
                        }
                    }
                    return s_instance;
                }
            }
        }

        private readonly Documents _documents = new Documents();

        public bool Visible { get; set; }

        public Documents Documents
        {
            get { return _documents; }
        }
    }

    public class Documents : WordObject
    {
        private readonly List<Document> _documents = new List<Document>();

        /// <summary>A new empty document, which becomes the active one.</summary>
        public Document Add()
        {
            Document document = new Document();
            _documents.Add(document);
            return document;
        }

        /// <summary>The last document added.</summary>
        internal Document Active
        {
            get
            {
                if (_documents.Count == 0)
                    throw new COMException("This command is not available because no document is open.", unchecked((int)0x800A1098));
                return _documents[_documents.Count - 1];
            }
        }
    }

    public class Document : WordObject
    {
        private readonly Tables _tables;
        private readonly Selection _selection = new Selection();

        public Document()
        {
            _tables = new Tables(this);
        }

        public Tables Tables
        {
            get { return _tables; }
        }

        public Selection Selection
        {
            get { return _selection; }
        }

        /// <summary>Writes the document as plain text (see the top of this file).</summary>
        public void SaveAs(string FileName)
        {
            StringBuilder text = new StringBuilder();
            for (int k = 1; k <= _tables.Count; k++)
            {
                Table table = _tables.Item(k);
                for (int row = 1; row <= table.Rows.Count; row++)
                {
                    for (int column = 1; column <= table.Columns.Count; column++)
                    {
                        if (column > 1)
                            text.Append('\t');
                        Cell cell = table.Cell(row, column);
                        text.Append(cell.Content);
                        foreach (InlineShape picture in cell.Pictures)
                            text.Append(picture.ToString());
                    }
                    text.AppendLine();
                }
                text.AppendLine();
            }
            File.WriteAllText(FileName, text.ToString());
        }
    }

    public class Tables : WordObject
    {
        private readonly Document _document;
        private readonly List<Table> _tables = new List<Table>();

        internal Tables(Document document)
        {
            _document = document;
        }

        public int Count
        {
            get { return _tables.Count; }
        }

        /// <summary>The table of index 1..Count; the index comes as a COM variant would (any number).</summary>
        public Table Item(object Index)
        {
            int index = Convert.ToInt32(Index);
            if (index < 1 || index > _tables.Count)
                throw NoSuchMember();
            return _tables[index - 1];
        }

        /// <summary>The 0-based position of a table (so the 1-based index of the table before it).</summary>
        internal int IndexOf(Table table)
        {
            return _tables.IndexOf(table);
        }

        /// <summary>A new empty table at the end of the document.</summary>
        public Table Add(int NumRows, int NumColumns)
        {
            Table table = new Table(_document, NumRows, NumColumns);
            _tables.Add(table);
            return table;
        }
    }

    public class Table : WordObject
    {
        private readonly Cell[,] _cells;
        internal readonly Document Document;

        internal Table(Document document, int rows, int columns)
        {
            Document = document;
            _cells = new Cell[rows, columns];
            for (int row = 0; row < rows; row++)
                for (int column = 0; column < columns; column++)
                    _cells[row, column] = new Cell(this, row + 1, column + 1);
            Rows = new Rows(rows);
            Columns = new Columns(columns);
        }

        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }

        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > _cells.GetLength(0) || Column < 1 || Column > _cells.GetLength(1))
                throw NoSuchMember();
            return _cells[Row - 1, Column - 1];
        }
    }

    public class Rows : WordObject
    {
        internal Rows(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }

    public class Columns : WordObject
    {
        internal Columns(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }

    public class Cell : WordObject
    {
        private readonly Table _table;
        private readonly int _row;
        private readonly int _column;
        internal string Content = "";
        internal readonly List<InlineShape> Pictures = new List<InlineShape>();

        internal Cell(Table table, int row, int column)
        {
            _table = table;
            _row = row;
            _column = column;
        }

        public Range Range
        {
            get { return new Range(this); }
        }

        /// <summary>The selection of the document becomes this cell.</summary>
        public void Select()
        {
            _table.Document.Selection.Cell = this;
        }

        /// <summary>The cell one line up: same column in the row above, else the last row of the previous table, else null.</summary>
        internal Cell Above()
        {
            if (_row > 1)
                return _table.Cell(_row - 1, _column);
            int index = _table.Document.Tables.IndexOf(_table);
            if (index < 1)
                return null;
            Table previous = _table.Document.Tables.Item(index);
            return previous.Cell(previous.Rows.Count, Math.Min(_column, previous.Columns.Count));
        }
    }

    /// <summary>The content of a cell: its text ends with the end-of-cell mark "\r\a", as in Word.</summary>
    public class Range : WordObject
    {
        private readonly Cell _cell;

        internal Range(Cell cell)
        {
            _cell = cell;
        }

        /// <summary>Setting the text replaces the cell's content, its pictures included.</summary>
        public string Text
        {
            get { return _cell.Content + "\r\a"; }
            set
            {
                _cell.Content = value ?? "";
                _cell.Pictures.Clear();
            }
        }
    }

    /// <summary>The selection: a cell, or the start of the document (no cell).</summary>
    public class Selection : WordObject
    {
        internal Cell Cell;

        public InlineShapes InlineShapes
        {
            get
            {
                if (Cell == null)
                    throw new COMException("The selection is not in a table cell.", unchecked((int)0x80004005));
                return new InlineShapes(Cell);
            }
        }

        /// <summary>Moves the selection up Count lines (one table row each); returns how many it moved.</summary>
        public int MoveUp(object Unit = null, object Count = null, object Extend = null)
        {
            int count = Count == null ? 1 : Convert.ToInt32(Count);
            int moved = 0;
            while (Cell != null && moved < count)
            {
                Cell = Cell.Above();
                moved++;
            }
            return moved;
        }
    }

    public class InlineShapes : WordObject
    {
        private readonly Cell _cell;

        internal InlineShapes(Cell cell)
        {
            _cell = cell;
        }

        /// <summary>
        /// Places the picture of FileName in the selected cell: its bytes are kept in the document when
        /// SaveWithDocument (or not LinkToFile), else only the link. A missing file throws.
        /// </summary>
        public InlineShape AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            if (!File.Exists(FileName))
                throw new COMException("The file could not be found: " + FileName, unchecked((int)0x80070002));
            bool link = LinkToFile != null && Convert.ToBoolean(LinkToFile);
            bool save = SaveWithDocument != null && Convert.ToBoolean(SaveWithDocument);
            InlineShape picture = new InlineShape(Path.GetFileName(FileName), save || !link ? File.ReadAllBytes(FileName) : null);
            _cell.Pictures.Add(picture);
            return picture;
        }
    }

    public class InlineShape : WordObject
    {
        internal InlineShape(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }

        /// <summary>The name of the file the picture came from.</summary>
        internal string FileName { get; private set; }
        /// <summary>The picture's bytes kept in the document, null when only linked.</summary>
        internal byte[] Data { get; private set; }

        public override string ToString()
        {
            return Data == null ? "[image link " + FileName + "]" : "[image " + FileName + ", " + Data.Length + " bytes]";
        }
    }
}
