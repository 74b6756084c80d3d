/*
 * Models a translation table as lists of strings whose column order is fixed by a language-code
 * array, and moves it between a Dico object and spreadsheet-style IList<IList<object>> grids.
 * IO.Read copies every Dico cell into a DicoTable, taking row -1 as the header. Filter,
 * AdaptForSpeadSheet and Interface reshape that table for export, and AdaptFromSpeadSheet turns a
 * grid back into a table whose first row is the header. IO.Write and WriteOld push cells back
 * through SetStringFromKey, selecting language columns from a ';'-separated code list in which '*'
 * expands to every code.
 */
using ALVIMEX.SDK;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALVIMEX.DicoHelper
{
    public class DicoRow : System.Collections.Generic.List<string>
    {
        /// <summary>
        /// Column order shared by every row: position 0 is the identifier column, then one column
        /// per language code, 34 entries in all. Static initializers run in text order, so this
        /// array must stay above AllLanguagesCode and the index fields that read it.
        /// </summary>
        static string[] languages = {   "Ident",
                                        "FRA","ENG","DEU","NLD","ITA","ESP","SVE","NOR","CZE","POL","DEN",
                                        "FIN","POR","USA","GRE","CHT","TRK","LIT","RUS","HEB","HUN","CHS",
                                        "SKY","ROM","ESX","ENA","LVI","SRL","HRV","ARA","FAR","JPN","BGR"};
        
        /// <summary>
        /// This list is public and mutable, and IO reads it for code lookups. The index fields
        /// below are computed from it once, when the type initializes, so a later change to the
        /// list is not reflected in the named properties.
        /// </summary>
        public static List<string> AllLanguagesCode = new List<string>(languages);

        /// <summary>
        /// Each index is the code's position in AllLanguagesCode: Ident 0, FRA 1, ENG 2, DEU 3, and
        /// so on up to BGR 33.
        /// </summary>
        static int IdentIndex = AllLanguagesCode.IndexOf("Ident");
        static int FRAIndex = AllLanguagesCode.IndexOf("FRA");
        static int ENGIndex = AllLanguagesCode.IndexOf("ENG");
        static int DEUIndex = AllLanguagesCode.IndexOf("DEU");
        static int NLDIndex = AllLanguagesCode.IndexOf("NLD");
        static int ITAIndex = AllLanguagesCode.IndexOf("ITA");
        static int ESPIndex = AllLanguagesCode.IndexOf("ESP");
        static int SVEIndex = AllLanguagesCode.IndexOf("SVE");
        static int NORIndex = AllLanguagesCode.IndexOf("NOR");
        static int CZEIndex = AllLanguagesCode.IndexOf("CZE");
        static int POLIndex = AllLanguagesCode.IndexOf("POL");
        static int DENIndex = AllLanguagesCode.IndexOf("DEN");
        static int FINIndex = AllLanguagesCode.IndexOf("FIN");
        static int PORIndex = AllLanguagesCode.IndexOf("POR");
        static int USAIndex = AllLanguagesCode.IndexOf("USA");
        static int GREIndex = AllLanguagesCode.IndexOf("GRE");
        static int CHTIndex = AllLanguagesCode.IndexOf("CHT");
        static int TRKIndex = AllLanguagesCode.IndexOf("TRK");
        static int LITIndex = AllLanguagesCode.IndexOf("LIT");
        static int RUSIndex = AllLanguagesCode.IndexOf("RUS");
        static int HEBIndex = AllLanguagesCode.IndexOf("HEB");
        static int HUNIndex = AllLanguagesCode.IndexOf("HUN");
        static int CHSIndex = AllLanguagesCode.IndexOf("CHS");
        static int SKYIndex = AllLanguagesCode.IndexOf("SKY");
        static int ROMIndex = AllLanguagesCode.IndexOf("ROM");
        static int ESXIndex = AllLanguagesCode.IndexOf("ESX");
        static int ENAIndex = AllLanguagesCode.IndexOf("ENA");
        static int LVIIndex = AllLanguagesCode.IndexOf("LVI");
        static int SRLIndex = AllLanguagesCode.IndexOf("SRL");
        static int HRVIndex = AllLanguagesCode.IndexOf("HRV");
        static int ARAIndex = AllLanguagesCode.IndexOf("ARA");
        static int FARIndex = AllLanguagesCode.IndexOf("FAR");
        static int JPNIndex = AllLanguagesCode.IndexOf("JPN");
        static int BGRIndex = AllLanguagesCode.IndexOf("BGR");

        /// <summary>
        /// Filter and IO.Read set this on the row they store as DicoTable.Header.
        /// AdaptFromSpeadSheet leaves it false on the header it builds.
        /// </summary>
        private bool _isHeader;
        /// <summary>
        /// Each accessor reads the list at its code's fixed column, so the row must hold at least
        /// that many cells. A three-cell row answers Ident, FRA and ENG, but DEU (index 3) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string Ident { get { return this[IdentIndex]; } }
        public string FRA { get { return this[FRAIndex]; } }
        public string ENG { get { return this[ENGIndex]; } }
        public string DEU { get { return this[DEUIndex]; } }
        public string NLD { get { return this[NLDIndex]; } }
        public string ITA { get { return this[ITAIndex]; } }
        public string ESP { get { return this[ESPIndex]; } }
        public string SVE { get { return this[SVEIndex]; } }
        public string NOR { get { return this[NORIndex]; } }
        public string CZE { get { return this[CZEIndex]; } }
        public string POL { get { return this[POLIndex]; } }
        public string DEN { get { return this[DENIndex]; } }
        public string FIN { get { return this[FINIndex]; } }
        public string POR { get { return this[PORIndex]; } }
        public string USA { get { return this[USAIndex]; } }
        public string GRE { get { return this[GREIndex]; } }
        public string CHT { get { return this[CHTIndex]; } }
        public string TRK { get { return this[TRKIndex]; } }
        public string LIT { get { return this[LITIndex]; } }
        public string RUS { get { return this[RUSIndex]; } }
        public string HEB { get { return this[HEBIndex]; } }
        public string HUN { get { return this[HUNIndex]; } }
        public string CHS { get { return this[CHSIndex]; } }
        public string SKY { get { return this[SKYIndex]; } }
        public string ROM { get { return this[ROMIndex]; } }
        public string ESX { get { return this[ESXIndex]; } }
        public string ENA { get { return this[ENAIndex]; } }
        public string LVI { get { return this[LVIIndex]; } }
        public string SRL { get { return this[SRLIndex]; } }
        public string HRV { get { return this[HRVIndex]; } }
        public string ARA { get { return this[ARAIndex]; } }
        public string FAR { get { return this[FARIndex]; } }
        public string JPN { get { return this[JPNIndex]; } }
        public string BGR { get { return this[BGRIndex]; } }

        public bool IsHeader
        {
            get { return _isHeader; }
            set { _isHeader = value; }
        }

        /// <summary>
        /// Copies the cells in order into a new List&lt;object&gt;, so that a row, the header
        /// included, fits the grid shape built by DicoTable.Interface and read by
        /// AdaptFromSpeadSheet.
        /// </summary>
        public IList<object> Interface()
        {
            IList<object> row = new List<object>();
            foreach (var item in this)
            {
                row.Add(item);
            }
            return row;
        }
    }

    /// <summary>
    /// Data rows live in the list itself, and the header is kept apart in Header, so Count and row
    /// indices never include it.
    /// </summary>
    public class DicoTable : System.Collections.Generic.List<DicoRow>
    {
        /// <summary>
        /// HeaderIndex is the row number -1 that Filter, IO.Read and Dico.GetString use for the
        /// header. UnknwonColumnIndex is the -1 returned when a language code has no column.
        /// </summary>
        public const int HeaderIndex = -1;
        public const int UnknwonColumnIndex = -1;
        private DicoRow _header;
        public DicoRow Header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Returns an empty grid when there are no data rows, even if Header is set. Otherwise the
        /// header comes first, when requested and present, followed by every row converted with
        /// DicoRow.Interface.
        /// </summary>
        public IList<IList<object>> Interface(bool bWithHeader)
        {
            var list = new List<IList<object>>();
            if (Count > 0)
            {
                if (bWithHeader && Header != null)
                    list.Add(Header.Interface());
                foreach (DicoRow row in this)
                {
                    list.Add(row.Interface());
                }
            }
            return list;
        }

        /// <summary>
        /// Copies rows from startAtRow up to but not including endBeforeRow, keeping only the
        /// columns whose index is in columnFilter, or all columns when it is null. Row -1 stands
        /// for Header, so Filter(-1, 2, [0, 2]) yields a header plus rows 0 and 1, each holding
        /// columns 0 and 2. Starting at 0 or later leaves the result's Header null.
        /// </summary>
        public DicoTable Filter(int startAtRow, int endBeforeRow, List<int> columnFilter = null)
        {
            DicoTable dictResult = new DicoTable();
            if (this.Count == 0)
                return dictResult;
            DicoRow aRow = this[0];
            int nRows = this.Count;
            // The column count comes from the first data row, so the header and every selected row
            // must have at least that many cells.
            int nCols = aRow.Count;
            // A start below -1 is raised to -1 and an end past the last row is lowered to Count. A
            // start at or past the end gives an empty table.
            startAtRow = Math.Max(-1, startAtRow);
            endBeforeRow = Math.Min(nRows, endBeforeRow);
            for (int iRow = startAtRow; iRow < endBeforeRow; ++iRow)
            {
                DicoRow list = new DicoRow();
                for (int iCol = 0; iCol < nCols; iCol++)
                {
                    if (columnFilter == null || (columnFilter != null && columnFilter.Contains(iCol)))
                    {
                        string value;
                        if (iRow == DicoTable.HeaderIndex)
                            value = Header[iCol];
                        else
                            value = this[iRow][iCol];

                        list.Add(value);
                    }
                }
                // The copied header row is flagged and stored as Header instead of being added as
                // a data row.
                if (iRow == DicoTable.HeaderIndex)
                {
                    list.IsHeader = true;
                    dictResult.Header = list;
                }
                else
                {
                    dictResult.Add(list);
                }
            }

            return dictResult;
        }

        /// <summary>
        /// Prefixes an apostrophe to each data cell that begins with =, -, +, / or *, so "-5"
        /// becomes "'-5" and "=A1" becomes "'=A1". The column count comes from the first row.
        /// Header cells are not changed: the result refers to the same Header object.
        /// </summary>
        public DicoTable AdaptForSpeadSheet()
        {
            DicoTable dictResult = new DicoTable();
            if (this.Count == 0)
                return dictResult;

            dictResult.Header = this.Header;
            DicoRow aRow = this[0];
            int nRows = this.Count;
            int nCols = aRow.Count;
            for (int iRow = 0; iRow < nRows; ++iRow)
            {
                DicoRow list = new DicoRow();
                for (int iCol = 0; iCol < nCols; iCol++)
                {
                    string value = this[iRow][iCol];
                    if (value.StartsWith("=") || value.StartsWith("-") || value.StartsWith("+")
                        || value.StartsWith("/") || value.StartsWith("*"))
                    {
                        value = "'" + value;
                    }
                    list.Add(value);
                }
                dictResult.Add(list);
            }

            return dictResult;
        }

        /// <summary>
        /// Builds a table from a grid: row 0 becomes Header and the other rows become data rows,
        /// with each cell converted through ToString. One leading apostrophe is stripped from every
        /// cell, whether or not AdaptForSpeadSheet added it, so "'-5" comes back as "-5". Each row
        /// keeps its own length, and an empty grid gives an empty table with a null Header.
        /// </summary>
        public static DicoTable AdaptFromSpeadSheet(IList<IList<object>> data)
        {
            DicoTable dictResult = new DicoTable();
            if (data.Count == 0)
                return dictResult;

            dictResult.Header = null;
            int nRows = data.Count;
            int nCols = data[0].Count;
            for (int iRow = 0; iRow < nRows; ++iRow)
            {
                DicoRow list = new DicoRow();
                for (int iCol = 0; iCol < data[iRow].Count; iCol++)
                {
                    string value = data[iRow][iCol].ToString();
                    if (value.StartsWith("'"))
                    {
                        value = value.Substring(1);
                    }
                    list.Add(value);
                }
                if (iRow == 0)
                    dictResult.Header = list;
                else
                    dictResult.Add(list);
            }

            return dictResult;
        }
    }

    public class IO
    {
        public const int AvoidIndentColumn = 1;

        #region DicoFile write
        //----------------------------------------------------
        // Sauvegarde des colonnes sélectionnées du fichier
        //----------------------------------------------------
        public static bool Write(
            Dico dico,
            DicoTable dicoTable,
            string languageTab,
            Action<int, int, string> callback)
        {
            // Copies the selected language columns of each data row into the Dico by key. An empty
            // table, or a key language missing from AllLanguagesCode, returns false before
            // anything is written.
            if (dicoTable.Count == 0)
                return false;

            ConvertDicoLanguageCodes2ColumnIndices(languageTab);
            dico.GetKeyLanguageCode();
            // The key column is the key language's position in AllLanguagesCode, not a lookup in
            // Header, so the table's columns must follow that order for the key to be read
            // correctly. For example, a key language of ENG reads the key from column 2.
            int dicoKeyLanguageColumnIndex = FindDicoLanguageColumnIndex(dico.GetKeyLanguageCode());
            if (dicoKeyLanguageColumnIndex == DicoTable.UnknwonColumnIndex)
                return false; //impossible de trouver la colonne de la langue dans le fichier principal !

            int nRows = dicoTable.Count;
            int nKeyCols = dicoTable.Header.Count;
            List<string> languageCodes = ConvertDicoLanguageCodes(languageTab);
            for (int iRow = 0; iRow < nRows; ++iRow)
            {
                // Progress receives (row, last row index, key), for example (0, 9, key) for a
                // 10-row table. The 100 ms pause runs on rows 0, 100, 200 and so on.
                DicoRow list = dicoTable[iRow];
                string key = list[dicoKeyLanguageColumnIndex].ToString();

                // Call back progress
                if (callback != null)
                    callback(iRow, nRows - 1, key);

                // Each 100 lines n thread sleep 0.1 Sec
                if (0 == iRow % 100)
                    System.Threading.Thread.Sleep(100);

                foreach (string code in languageCodes)
                {
                int index = dicoTable.Header.IndexOf(code);
                // Other columns are found by header text, so a selected code that is not a header
                // cell is skipped. The key column is never overwritten, even when '*' selects it.
                if (index != DicoTable.UnknwonColumnIndex && index != dicoKeyLanguageColumnIndex)
                {
                    string languageCode = dicoTable.Header[index].ToString();
                    string text = string.Empty;
                    // A row shorter than the header writes an empty string for the missing column
                    // rather than skipping it.
                    if (index < list.Count)
                    {
                        text = list[index].ToString();
                    }
                    // A SetStringFromKey failure is only logged with the column and the key; the
                    // loop goes on and the method still returns true.
                    if (!dico.SetStringFromKey(key, languageCode, text))
                        Console.WriteLine("SetStringFromKey Col({0}) : {1}", index, key);
                }
                }
            }

            return true;
        }

        public static bool WriteOld(
            Dico dico,
            IList<IList<object>> data,
            string languageTab,
            Action<int, int, string> callback)
        {
            // Works like Write but on a raw grid whose row 0 is the header, so data rows start at
            // 1 and the first pause comes at row 100. Each written cell also loses one leading
            // apostrophe, which undoes AdaptForSpeadSheet.
            if (data.Count == 0)
                return false;

            ConvertDicoLanguageCodes2ColumnIndices(languageTab);
            int dicoKeyLanguageColumnIndex = FindDicoLanguageColumnIndex(dico.GetKeyLanguageCode());
            if (dicoKeyLanguageColumnIndex == DicoTable.UnknwonColumnIndex)
                return false; //impossible de trouver la colonne de la langue dans le fichier principal !

            IList<object> header = data[0];
            int nRows = data.Count;
            int nKeyCols = header.Count;
            List<string> languageCodes = ConvertDicoLanguageCodes(languageTab);
            for (int iRow = 1; iRow < nRows; ++iRow)
            {
                IList<object> list = data[iRow];
                string key = list[dicoKeyLanguageColumnIndex].ToString();

                // Call back progress
                if (callback != null)
                    callback(iRow, nRows - 1, key);

                // Each 100 lines n thread sleep 0.1 Sec
                if (0 == iRow % 100)
                    System.Threading.Thread.Sleep(100);

                foreach (string code in languageCodes)
                {
                int index = header.IndexOf(code);
                if (index != DicoTable.UnknwonColumnIndex && index != dicoKeyLanguageColumnIndex)
                {
                    string languageCode = header[index].ToString();
                    string text = string.Empty;
                    if (index < list.Count)
                    {
                        text = list[index].ToString();
                        if (text.StartsWith("'"))
                        {
                            text = text.Substring(1);
                        }
                    }
                    if (!dico.SetStringFromKey(key, languageCode, text))
                        Console.WriteLine("SetStringFromKey Col({0}) : {1}", index, key);
                }
                }
            }

            return true;
        }

        public static DicoRow ReadHeader(Dico dico)
        {
            // Returns an empty row when the Dico has no lines, even if it reports columns.
            // Otherwise the row holds one cell per column, read at row HeaderIndex (-1).
            DicoRow row = new DicoRow();
            if (dico.GetLinesNb() == 0)
                return row;

            int count = dico.GetColumnsNb();
            for (int i = 0; i < count; i++)
            {
                string header = dico.GetString(DicoTable.HeaderIndex, i);
                row.Add(header);
            }

            return row;
        }

        public static DicoTable Read(Dico dico, bool bForSpreadSheet, Action<int, int, string> callback)
        {
            // Walks rows -1 to GetLinesNb() - 1: row -1 becomes the flagged Header and the others
            // become data rows with one cell per column. Progress covers data rows only, as (row,
            // last row index, row number as text), with a 10 ms pause on rows 0, 10, 20 and so on.
            DicoTable dictResult = new DicoTable();
            int nRows = dico.GetLinesNb();
            int nColumns = dico.GetColumnsNb();
            for (int iRow = -1; iRow < nRows; ++iRow)
            {
                DicoRow list = new DicoRow();
                for (int iCol = 0; iCol < nColumns; iCol++)
                {
                    string value = dico.GetString(iRow, iCol);
                    list.Add(value);
                }
                if (iRow == DicoTable.HeaderIndex)
                {
                    list.IsHeader = true;
                    dictResult.Header = list;
                }
                else
                {
                    dictResult.Add(list);

                    // Call back progress
                    if (callback != null)
                        callback(iRow, nRows - 1, iRow.ToString());

                    if (0 == iRow % 10)
                        System.Threading.Thread.Sleep(10);
                }
            }

            return dictResult;
        }

        /// <summary>
        /// Turns a ';'-separated selection into positions in AllLanguagesCode and drops codes that
        /// are not found. "ENG;XXX;DEU" gives [2, 3], and "*" gives 0 to 33 with Ident included.
        /// </summary>
        public static List<int> ConvertDicoLanguageCodes2ColumnIndices(string languageCodes)
        {
            var codeList = ConvertDicoLanguageCodes(languageCodes);

            List<int> indices = new List<int>();
            foreach (string code in codeList)
            {
                int index = FindDicoLanguageColumnIndex(code);
                if (index != DicoTable.UnknwonColumnIndex)
                    indices.Add(index);
            }

            return indices;
        }

        /// <summary>
        /// Splits on ';' without trimming, so "FRA; ENG" yields " ENG", which matches no column.
        /// Each "*" is replaced in place by all 34 entries of AllLanguagesCode, Ident included.
        /// Duplicates are kept, and an empty string yields one empty code.
        /// </summary>
        public static List<string> ConvertDicoLanguageCodes(string languageCodes)
        {
            List<string> languageTable = new List<string>();
            string[] code3Letters = languageCodes.Split(';');
            foreach (var code in code3Letters)
            {
                if (code == "*")
                {
                    languageTable.AddRange(DicoRow.AllLanguagesCode);
                }
                else
                    languageTable.Add(code);
            }

            return languageTable;
        }

        /// <summary>
        /// Performs a linear, case-sensitive search and returns the first matching position, or
        /// UnknwonColumnIndex (-1) when the code is absent. "DEU" gives 3, and "deu" gives -1.
        /// </summary>
        public static int FindDicoLanguageColumnIndex(string languageCode)
        {
            var columns = DicoRow.AllLanguagesCode;
            if (columns.Count == 0) return DicoTable.UnknwonColumnIndex;

            int index = DicoTable.UnknwonColumnIndex; //special meaning : unknown column
            for (int i = 0; i < columns.Count; ++i)
            {
                if (columns[i].ToString() == languageCode)
                {
                    index = i;
                    break;
                }
            }

            //The column language should be defined ('unknown' value is not allowed)
            if (index == DicoTable.UnknwonColumnIndex)
                return DicoTable.UnknwonColumnIndex;
            else
                return index; 
        }
#endregion
    }
}
