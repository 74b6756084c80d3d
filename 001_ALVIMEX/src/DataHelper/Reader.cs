/*
 * Loads a delimited text file or a spreadsheet into an in-memory DataTable, then serves its rows,
 * optionally filtered, along with its column names and values. Constructing a Reader from a path
 * sets up the File helper and a ';' separator. ReadCSV then parses the file by hand, while
 * FillFromQuery runs an SQL query through an OLE DB connection picked from the extension. Filter
 * narrows what DataRows returns. Clear drops the loaded data and filter but keeps the connection.
 */
namespace ALVIMEX.DataHelper {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.OleDb;
	using System.IO;
	using System.Linq;

	///<remarks>http://www.connectionstrings.com/microsoft-ace-oledb-12-0/#excel12 </remarks>
	public class Reader {
		private ALVIMEX.IO.File oFileHelper;

		private char csvSeparator;
		/// <summary>
		/// Holds the fields of the first CSV line, or the column names read from the OLE DB schema;
		/// it is null when neither has been read.
		/// </summary>
		private string[] _headerInfo;

		private OleDbConnection oOleDbConnection;
		private DataSet oDataSet;
		private DataTable oDataTable;
		/// <summary>
		/// Holds the rows picked by the last Filter call. Null means no filter, and DataRows then
		/// returns every row of DataTable.
		/// </summary>
		private DataRow[] oDataRow;


		private Reader() : base() {
			Clear();
		}

		~Reader() {
			Clear();
			if (this.HasConnection()) {
				oOleDbConnection.Close();
				oOleDbConnection = null;
			}
		}

		public DataTable DataTable {
			get { return oDataTable; }
			private set { oDataTable = value; }
		}

		public DataSet DataSet {
			get { return oDataSet; }
			private set { oDataSet = value; }
		}

		public DataRow[] DataRows {
			get {
				if (oDataRow == null) {
					return DataTable.AsEnumerable().ToArray();
				}
				return oDataRow;
			}
			private set { oDataRow = value; }
		}

		public ALVIMEX.IO.File File {
			get { return oFileHelper; }
			set { oFileHelper = value; }
		}

		public void Filter(string filterClause) {
			// DataTable.Select takes a column expression such as "NAME = 'x'". The result stays in
			// effect until Clear or another Filter.
			oDataRow = DataTable.Select(filterClause);
		}

		public char Separator {
			get { return csvSeparator; }
			set { csvSeparator = value; }
		}

		public bool HasConnection() {
			return oOleDbConnection != null;
		}

		public bool HasDataSet() {
			return oDataSet != null;
		}

		public bool HasDataTable() {
			return oDataTable != null;
		}

		public bool HasHeader() {
			return !this.IsEmpty() && _headerInfo != null && !(DataTable.Rows.Count < 0);
		}

		public bool IsEmpty() {
			return !HasDataSet() || !HasDataTable() || DataRows.Length == 0;
		}

		public void Clear() {
			if (_headerInfo != null) {
				_headerInfo = null;
			}

			if (oDataRow != null) {
				oDataRow = null;
			}

			if (oDataTable != null) {
				oDataTable.Dispose();
				oDataTable = null;
			}

			if (oDataSet != null) {
				oDataSet.Dispose();
				oDataSet = null;
			}
		}

		public Reader(string filepath) {
			CreateFromPath(Path.GetDirectoryName(filepath), Path.GetFileName(filepath));
		}

		public Reader(string filedir, string filename) {
			CreateFromPath(filedir, filename);

		}

		public void CreateFromPath(string filedir, string filename) {
			this.Clear();

			if (this.HasConnection()) {
				oOleDbConnection.Close();
				oOleDbConnection = null;
			}

			if (oFileHelper == null) {
				oFileHelper = new ALVIMEX.IO.File(filedir, filename);
			}

			if (oFileHelper != null) {
				oFileHelper.FileDir = filedir;
				oFileHelper.FileName = filename;
			}
			// The separator is reset on every call, so a different Separator has to be set after
			// this.
			csvSeparator = ';';
		}

		public bool ReadCSV() {
			this.Clear();

			if (!File.Exists()) {
				return false;
			}

			oDataTable = new DataTable();
			oDataSet = new DataSet("Temp Dataset");
			oDataSet.Tables.Add(oDataTable);
			StreamReader reader = new StreamReader(File.FilePath);

			int count = 0;

			if (reader == null) {
				return false;
			}

			string[] info = null;
			DataColumn column = null;

			try {
			while (!reader.EndOfStream) {
				//Separate the model info.
				string line = reader.ReadLine().Trim();

				// Blank lines are skipped entirely and do not count toward the header line.
				if (line.Length > 0) {
					info = line.Split(Separator);

					//METADATA - INFOS COUNT IS SUPOSED TO BE EQUAL
					//IF IT'S THE FIRST LINE AND WE DON'T KNOW OUR HEADER FORMAT
					//WE CAN BUILD IT
					if (count++ == 0) {
						//We must build our datatable's columns according
						//to our CSV header.
						//HEADER(columnName)
						_headerInfo = info;

						foreach (string headerInfo in _headerInfo) {
							// Column names are upper-cased, and every column is typed as string
							// with an empty default.
							column = new DataColumn(headerInfo.ToUpper(), typeof(string));
							column.DefaultValue = string.Empty;
							oDataTable.Columns.Add(column);
						}
					}
					//READ DATAS FROM CSV
					else {
						DataRow row = oDataTable.NewRow();
						for (int i = 0; i < _headerInfo.Length; i++) {
							// Fields map to columns by position. For header "id;name", a line "7"
							// gives id "7" and an empty name, and fields beyond the header count
							// are dropped.
							row[_headerInfo[i]] = i >= info.Length || info[i] == null ? string.Empty : info[i].ToString();

						}
						oDataTable.Rows.Add(row);
					}
				}
			}

			} finally {
				reader.Close();
				reader.Dispose();
			}

			return !IsEmpty();
		}

		public bool CreateDbConnectionFromFileType() {
			//XLS
			if (File.IsCSV() || File.IsXLS()) {
				if (File.IsAlreadyOpened()) {
					return false;
				}
				if (File.IsXLS()) {
					// Jet opens .xls as the file itself. For CSV, the Text driver treats the
					// folder as the database and each file as a table, and HDR=YES takes the first
					// row as column names.
					oOleDbConnection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + File.FilePath + "; Extended Properties = \"EXCEL 3.0;\"");
				}
				if (File.IsCSV()) {
					oOleDbConnection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source = " + File.FileDir + "; Extended Properties = \"Text;HDR=YES;FMT=Delimited\"");
				}
			}
			//XLSX
			else if (File.IsXLSX()) {
				// The .xlsx format uses the ACE 12.0 provider. Any other extension creates no
				// connection, so the method returns false.
				oOleDbConnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0; Data Source = " + File.FilePath + "; Extended Properties = \"EXCEL 12.0;\"");
			}

			return HasConnection();
		}

		public bool FillFromQuery(string sqlQuery, string tableName = "") {
			if (!oFileHelper.Exists()) {
				return false;
			}
			try {
				// Clear leaves the connection alone, so a connection built on an earlier call is
				// reused without checking the file type again.
				Clear();

				//Create database connection
				if (!HasConnection() && !CreateDbConnectionFromFileType()) {
					return false;
				}

				if (!HasConnection()) {
					return false;
				}

				//Create data adapter
				oOleDbConnection.Open();
				OleDbDataAdapter adapter = new OleDbDataAdapter(sqlQuery, oOleDbConnection);

				//Fill the Dataset WARNING : CSV Files: Make sure you have an Empty line on the end of your file.

				if (oDataSet == null) {
					oDataSet = new DataSet("Temp Dataset");
				}

				// Fill returns the number of rows added. Only when it is positive does the first
				// table become DataTable; otherwise DataTable stays null after Clear.
				if (adapter.Fill(oDataSet) > 0) {
					UpdateDataTable();
				}

				_headerInfo = GetColumNames(oOleDbConnection, tableName);

				oOleDbConnection.Close();
			} catch (Exception) {
				if (HasConnection()) {
					oOleDbConnection.Close();
				}
				return false;
			}
			return !IsEmpty();
		}

		private bool UpdateDataTable() {
			if (!HasDataSet() || DataSet.Tables.Count == 0) {
				return false;
			}

			DataTable = DataSet.Tables[0];

			return true;
		}

		private string[] GetColumNames(OleDbConnection connection, string tableName) {
			if (string.IsNullOrEmpty(tableName)) {
				return null;
			}

			// Restrictions follow catalog, schema, table and column, so only tableName filters. In
			// the schema rows, column 3 is COLUMN_NAME.
			DataTable schemaTable = connection.GetSchema("Columns", new string[] { null, null, tableName, null });

			int count = 0;
			string[] names = new string[schemaTable.Rows.Count];

			foreach (DataRow row in schemaTable.Rows) {
				names[count++] = row[3].ToString();
			}

			return names;
		}

		public bool GetColumnContent(string columnName, ref List<object> column) {
			// The caller's list is emptied first. Values come from DataRows, so an active filter
			// limits them, and a missing column returns false with the list still empty.
			column.Clear();

			foreach (DataRow row in DataRows) {
				if (!row.Table.Columns.Contains(columnName)) {
					return false;
				}
				column.Add(row[columnName]);
			}

			return column.Count > 0;
		}

		public void GetColumnNames(Dictionary<string, string> localiser, ref List<string> columnNames) {
			columnNames.Clear();
			string englishColumnName;
			string localizedColumnName;

			foreach (object obj in DataTable.Columns) {
				englishColumnName = ((DataColumn)obj).ColumnName;
				// A null localiser, or a name missing from it, keeps the column name as it is. For
				// example, {"NAME": "Label"} turns NAME into Label and leaves the other names
				// unchanged, in column order.
				if (localiser != null && localiser.TryGetValue(englishColumnName, out localizedColumnName)) {
					columnNames.Add(localizedColumnName);
				} else {
					columnNames.Add(englishColumnName);
				}
			}
		}

		public string DataRowsToString() {
			return string.Empty;
		}
	}
}
