/*
 * Loads a delimited text or spreadsheet file into a DataTable and exposes its rows, its columns
 * and a text dump. A Reader is bound to one file through CreateFromPath. ReadCSV parses the file
 * itself, while FillFromQuery opens an OLE DB connection chosen by file type and runs a query.
 * Both begin with Clear, so each load replaces the previous table, header names and filter. Filter
 * keeps a subset of rows that DataRows, GetColumnContent and DataRowsToString use until the next
 * load, and a connection, once made, is reused by later queries on the same file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using ALVIMEX;
using System.Linq;

namespace ALVIMEX.DataHelper
{
    public class Reader
    {

        #region members

        private ALVIMEX.IO.File _oFileHelper;
        private char _csvSeparator;
        /// <summary>
        /// Header names as read from the file or the schema. Null means unknown, which makes
        /// HasHeader false and makes DataRowsToString fall back to column order.
        /// </summary>
        private string[] _headerColumnName = null;
        private OleDbConnection _oOleDbConnection = null;
        private DataSet _oDataSet = null;
        private DataTable _oDataTable = null;
        /// <summary>
        /// Result of the last Filter call. Null means no filter, in which case DataRows returns
        /// every row of the table.
        /// </summary>
        private DataRow[] _oDataRow = null;//Fast DataTable reading. 


        #endregion

        #region Properties

        public DataTable DataTable
        {
            get
            {
                return _oDataTable;
            }
            private set
            {
                _oDataTable = value;
            }
        }
        public DataSet DataSet
        {
            get { return _oDataSet; }
            private set
            {
                _oDataSet = value;
            }
        }

        public DataRow[] DataRows
        {
            get
            {
                // While no filter is set, a fresh array of all table rows is built on every read.
                if (_oDataRow == null) { return _oDataTable.AsEnumerable().ToArray(); }
                else return _oDataRow;

            }
            private set
            {
                _oDataRow = value;
            }
        }

        public ALVIMEX.IO.File File
        {
            get { return _oFileHelper; }
            set { _oFileHelper = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Uses DataTable.Select expression syntax, e.g. "NAME = 'Bob'". The kept rows replace any
        /// earlier filter rather than narrowing it.
        /// </summary>
        public void Filter(string filterClause)
        {
            _oDataRow = DataTable.Select(filterClause);
        }

        public char Separator { get { return _csvSeparator; } set { _csvSeparator = value; } }

        public bool HasConnection()
        {
            return _oOleDbConnection != null;
        }
        public bool HasDataSet()
        {
            return _oDataSet != null;
        }
        public bool HasDataTable()
        {
            return _oDataTable != null;
        }

        public bool HasHeader()
        {
            return (!IsEmpty() && !(_headerColumnName == null || DataTable.Rows.Count < 0));
        }
        /// <summary>
        /// Counts as empty when the data set or the table is missing, or when DataRows has no rows,
        /// so a filter that matches nothing also makes the reader empty.
        /// </summary>
        public bool IsEmpty()
        {
            return (!(HasDataSet() && HasDataTable()) || DataRows.Length == 0);
        }

        /// <summary>
        /// The connection and the file binding survive, so the same Reader can load again.
        /// </summary>
        public void Clear()
        {
            _headerColumnName = null;
            if (_oDataRow != null) _oDataRow = null;
            if (_oDataTable != null) { _oDataTable.Dispose(); _oDataTable = null; }
            if (_oDataSet != null) { _oDataSet.Dispose(); _oDataSet = null; }

        }

        #endregion

        #region Constructors

        Reader() { Clear(); }
        ~Reader() { Clear(); if (HasConnection()) { _oOleDbConnection.Close(); _oOleDbConnection = null; } }

        public Reader(string filepath) { CreateFromPath(Path.GetDirectoryName(filepath), Path.GetFileName(filepath)); }

        public Reader(string filedir, string filename) { CreateFromPath(filedir, filename); }

        /// <summary>
        /// An existing file helper is reused and repointed rather than replaced, and the separator
        /// is reset to ';' on every call.
        /// </summary>
        public void CreateFromPath(string filedir, string filename)
        {
            Clear();
            if (HasConnection()) { _oOleDbConnection.Close(); _oOleDbConnection = null; }

            if (_oFileHelper == null)
                _oFileHelper = new ALVIMEX.IO.File(filedir, filename);

            if (_oFileHelper != null)
            {
                _oFileHelper.FileDir = filedir;
                _oFileHelper.FileName = filename;
            }

            _csvSeparator = ';';
        }


        #endregion

        #region Regions


        /// <summary>
        /// The first non-empty trimmed line defines the columns, stored in upper case as strings;
        /// later lines become rows whose fields match columns by position. Short lines are padded
        /// with empty strings and extra fields are dropped: with header "id;name", the line "7"
        /// gives ID "7" and NAME "". Blank lines are skipped and never count as the header, and
        /// quoted separators get no special handling.
        /// </summary>
        public bool ReadCSV()
        {
            Clear();

            if (!File.Exists()) return false;

            _oDataTable = new DataTable();
            _oDataSet = new DataSet();
            _oDataSet.Tables.Add(_oDataTable);
            StreamReader srCSV = new StreamReader(File.FilePath);

            int linenbr = 0;
            if (srCSV == null) return false;

            string[] fields = null;

            try
            {
            while (!srCSV.EndOfStream)
            {
                string line = srCSV.ReadLine().Trim();
                if (line.Length > 0)
                {
                    fields = line.Split(Separator);

                    if (linenbr++ == 0) //Read first header line and add header info
                    {
                        _headerColumnName = fields;
                        foreach (string header in _headerColumnName)
                        {
                            DataColumn dc = new DataColumn(header.ToUpper(), typeof(string));
                            dc.DefaultValue = string.Empty;
                            DataTable.Columns.Add(dc);
                        }
                    }
                    else
                    {
                        DataRow dr = DataTable.NewRow();
                        for (int i = 0; i < _headerColumnName.Length; i++)
                        {
                            // Indexing by the header text as read still reaches the upper-cased
                            // columns, because DataTable column lookup ignores case when only case
                            // differs.
                            dr[_headerColumnName[i]] = (i >= fields.Length || fields[i] == null) ? string.Empty : fields[i].ToString();
                        }
                        DataTable.Rows.Add(dr);
                    }
                }
            }

            }
            finally
            {
                srCSV.Close();
                srCSV.Dispose();
            }

            return !IsEmpty();
        }


        /// <summary>
        /// Returns false with no connection when the file cannot be opened for reading. For CSV,
        /// the Jet text driver gets the folder as its data source, so a query names the file as its
        /// table. XLS uses Jet and XLSX uses ACE, each with the file itself as the source. Any
        /// other type leaves no connection and returns false.
        /// </summary>
        public bool CreateDbConnectionFromFileType()
        {
            if (File.IsCSV() || File.IsXLS())  //even the CSV, we ll use the OleDb connection
            {
                
                if (File.IsAlreadyOpened()) { 
                    return false;
                }

                if (File.IsXLS())
                {
                    _oOleDbConnection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + File.FilePath + "; Extended Properties = \"EXCEL 3.0;\"");
                }
                if (File.IsCSV())
                {
                   _oOleDbConnection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + File.FileDir + "; Extended Properties = \"Text;HDR=YES;FMT=Delimited\"");
           
                }
            }
            else if (File.IsXLSX())
            {
                _oOleDbConnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0; Data Source = " + File.FilePath + "; Extended Properties = \"EXCEL 12.0;\"");
         
            }

            return HasConnection();
        }


        /// <summary>
        /// sql format: sheet1$A2:A30. In addtion, a query in SQLServer can be used: 
        ///                                  "SELECT  *  FROM  [CONTAINERS2018$]";
        /// </summary>
        /// <param name="sqlQuery"></param>
        public bool FillFromQuery(string sqlQuery, string tableName = "")
        {
            // Order matters: the file must exist, then Clear runs, a connection is made only if
            // none exists, and it is opened, used to fill the data set, and closed. Any exception,
            // such as one from a bad query or a missing provider, makes the method return false.
            if (!_oFileHelper.Exists()) return false;

            try
            {
                Clear();

                if (!HasConnection())
                {
                    if (!CreateDbConnectionFromFileType()) {return false; }
                }
               

                if (!HasConnection()) return false;


                _oOleDbConnection.Open();
                OleDbDataAdapter theAdapter = new OleDbDataAdapter(sqlQuery, _oOleDbConnection);

                if (_oDataSet == null) { _oDataSet = new DataSet("Temp Dataset"); }
                // Only the first table of the filled data set becomes DataTable, and a query that
                // returns no rows leaves DataTable null.
                if (theAdapter.Fill(_oDataSet) > 0) { UpdateDataTable(); }

                // Header names come from the schema only when tableName is given; otherwise they
                // stay null.
                _headerColumnName = GetColumNames(_oOleDbConnection, tableName);

                _oOleDbConnection.Close();
            }
            catch (Exception) { if (HasConnection()) { _oOleDbConnection.Close(); } return false; }

            return !IsEmpty();
        }

        private bool UpdateDataTable()
        {
            if (!HasDataSet() || DataSet.Tables.Count == 0) return false;

            DataTable = DataSet.Tables[0];

            return true;
        }

        /// <summary>
        /// Restrictions follow the order catalog, schema, table, column, so only tableName narrows
        /// the result. The fourth schema column holds each column name, collected in schema order.
        /// </summary>
        private string[] GetColumNames(OleDbConnection connection, string tableName)
        {
            if (string.IsNullOrEmpty(tableName)) { return null; }
            {
                DataTable schema = connection.GetSchema("Columns", new string[] { null, null, tableName, null });

                int index = 0;
                string[] arrColName = new string[schema.Rows.Count];
                foreach (DataRow row in schema.Rows)
                {
                    arrColName[index++] = row[3].ToString();
                }
                return arrColName;
            }
        }

        /// <summary>
        /// The list is cleared first and then filled from DataRows, so any filter applies. Returns
        /// false when the column is missing or no rows remain; a missing column stops the loop at
        /// the first row.
        /// </summary>
        public bool GetColumnContent(string columnName, ref List<object> column)
        {
            column.Clear();

            foreach (DataRow row in DataRows)
            {
                if (!row.Table.Columns.Contains(columnName)) return false;

                column.Add(row[columnName]);
            }

            return column.Count > 0;
        }

        /// <summary>
        /// Each column name is replaced by its localiser value when one exists and kept otherwise;
        /// a null localiser keeps every name.
        /// </summary>
        public void GetColumnNames(Dictionary<string, string> localiser, ref List<string> columnNames)
        {
            columnNames.Clear();

            string aHeaderText = null;
            string localiseHeaderText;

            foreach (DataColumn column in DataTable.Columns)
            {
                aHeaderText = column.ColumnName;
                if (localiser != null && localiser.TryGetValue(aHeaderText, out localiseHeaderText))
                {
                    columnNames.Add(localiseHeaderText); continue;
                }

                columnNames.Add(aHeaderText);
            }
        }
        /// <summary>
        /// to use outside
        /// </summary>
        /// <returns></returns>
        public string DataRowsToString()
        {
            // Returns null when the reader is empty. Otherwise it builds a block opened by the
            // file name, then a line of column names, then one line per row in DataRows, with
            // every value followed by a tab and '|'. For columns ID and NAME and the row 7, Bob,
            // the row line reads "7\t|Bob\t|".
            if (IsEmpty()) return null;

            string res = string.Empty;

            res += "<file name =" + "'" + this.File.FileName + "'" + ">" + "\r\n";

            string colString = string.Empty;
            foreach (DataColumn column in DataTable.Columns)
            {
                colString += column.ColumnName + "\t" + "|";
            }
            res += colString + "\r\n";

            foreach (DataRow arow in DataRows)
            {
                string rowString = string.Empty;
                // With known header names, values are written in header order; without them, in
                // the table's column order.
                if (HasHeader())
                {
                    foreach (string header in _headerColumnName)
                    {
                        rowString += arow[header].ToString() + "\t" + "|";
                    }
                }
                else
                {
                    foreach (object item in arow.ItemArray)
                    {
                        rowString += item.ToString() + "\t" + "|";
                    }
                }
                res += rowString + "\r\n";
            }

            res += "</file>";
            return res;
        }

        #endregion
    }
}
