/*
 * Stand-in for the host program's native side (not the host itself): a dico, the translation table
 * of a session (or of a catalog, or of a COM Dico without session). One line per key string; the
 * columns are Ident then the language codes of Columns, in that order (column 0 = Ident); the key
 * strings are in the key language's column; line rank -1 is the header (the column codes).
 *
 * Dico file (plain text, UTF-8):
 *   KEYLANGUAGE=ENG                       the key language
 *   Ident<TAB>FRA<TAB>ENG...              header: the columns of the lines below (any of Columns, any order)
 *   ident<TAB>text<TAB>text...            one line per key string
 * Lines starting with # are comments. In texts, \n, \r, \t and \\ stand for a line feed, a carriage
 * return, a tab and a backslash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ALVIMEX.SDK
{
    public partial class DicoDoc : MarshalByRefObjectWithNoTimeout
    {
        private readonly Session _session;

        /// <summary>The columns of every dico: Ident, then the language codes.</summary>
        internal static readonly string[] Columns = { "Ident",
            "FRA", "ENG", "DEU", "NLD", "ITA", "ESP", "SVE", "NOR", "CZE", "POL", "DEN",
            "FIN", "POR", "USA", "GRE", "CHT", "TRK", "LIT", "RUS", "HEB", "HUN", "CHS",
            "SKY", "ROM", "ESX", "ENA", "LVI", "SRL", "HRV", "ARA", "FAR", "JPN", "BGR" };

        private readonly List<string[]> _lines = new List<string[]>();
        private string _keyLanguage = string.Empty;

        public DicoDoc(Session session)
        {
            _session = session;
        }

        public Session Session { get { return _session; } }

        private static int Column(string languageCode)
        {
            return Array.FindIndex(Columns, c => c.Equals((languageCode ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private string[] LineOfKey(string keyString)
        {
            int key = Column(_keyLanguage);
            return key < 1 || string.IsNullOrEmpty(keyString) ? null : _lines.FirstOrDefault(l => l[key] == keyString);
        }

        private string[] NewLine(string ident, string keyString)
        {
            string[] line = Enumerable.Repeat(string.Empty, Columns.Length).ToArray();
            line[0] = ident ?? string.Empty;
            line[Column(_keyLanguage)] = keyString;
            _lines.Add(line);
            return line;
        }

        #region files
        public bool FileNew(string keyLanguageCode)
        {
            if (Column(keyLanguageCode) < 1)
                return false;
            _lines.Clear();
            _keyLanguage = Columns[Column(keyLanguageCode)];
            return true;
        }

        public bool FileLoad(string dicoFileName)
        {
            if (string.IsNullOrEmpty(dicoFileName) || !File.Exists(dicoFileName))
                return false;
            return ReadLines(File.ReadAllLines(dicoFileName, Encoding.UTF8));
        }

        public bool FileSave(string dicoFileName)
        {
            if (string.IsNullOrEmpty(dicoFileName) || _keyLanguage.Length == 0)
                return false;
            File.WriteAllLines(dicoFileName, Lines(), new UTF8Encoding(false));
            return true;
        }

        /// <summary>Reads the lines of a dico file; false when the key language or the header is missing.</summary>
        internal bool ReadLines(IEnumerable<string> text)
        {
            List<string> lines = text.Where(l => l.Length > 0 && !l.StartsWith("#")).ToList();
            if (lines.Count < 2 || !lines[0].StartsWith("KEYLANGUAGE=", StringComparison.OrdinalIgnoreCase) || Column(lines[0].Substring(12)) < 1)
                return false;
            int[] columns = lines[1].Split('\t').Select(Column).ToArray();
            _keyLanguage = Columns[Column(lines[0].Substring(12))];
            _lines.Clear();
            foreach (string line in lines.Skip(2))
            {
                string[] cells = line.Split('\t');
                string[] row = NewLine(string.Empty, string.Empty);
                for (int i = 0; i < cells.Length && i < columns.Length; i++)
                    if (columns[i] >= 0)
                        row[columns[i]] = SceneDoc.Unescape(cells[i]);
            }
            return true;
        }

        internal List<string> Lines()
        {
            return new[] { "KEYLANGUAGE=" + _keyLanguage, string.Join("\t", Columns) }
                .Concat(_lines.Select(l => string.Join("\t", l.Select(SceneDoc.Escape)))).ToList();
        }
        #endregion

        #region strings
        /// <summary>Adds a key string with its ident; false when the key string is already there.</summary>
        public bool InsertLine(string ident, string keyString)
        {
            if (_keyLanguage.Length == 0 || string.IsNullOrEmpty(keyString) || LineOfKey(keyString) != null)
                return false;
            NewLine(ident, keyString);
            return true;
        }

        /// <summary>Sets the translation of a key string, adding the key string when the dico lacks it.</summary>
        public bool SetStringFromKey(string keyString, string keyLanguageCode, string translatedString)
        {
            int column = Column(keyLanguageCode);
            if (column < 1 || _keyLanguage.Length == 0 || string.IsNullOrEmpty(keyString))
                return false;
            (LineOfKey(keyString) ?? NewLine(string.Empty, keyString))[column] = translatedString ?? string.Empty;
            return true;
        }

        /// <summary>The translation of a key string, or the key string itself when there is none.</summary>
        public string GetStringFromKey(string keyString, string keyLanguageCode)
        {
            string[] line = LineOfKey(keyString);
            int column = Column(keyLanguageCode);
            return line != null && column > 0 && line[column].Length > 0 ? line[column] : keyString ?? string.Empty;
        }

        public bool StringExists(string languageCode, string text)
        {
            int column = Column(languageCode);
            return column > 0 && !string.IsNullOrEmpty(text) && _lines.Any(l => l[column] == text);
        }

        public string GetKeyLanguageCode()
        {
            return _keyLanguage;
        }

        public int GetLinesNb()
        {
            return _lines.Count;
        }

        public int GetColumnsNb()
        {
            return Columns.Length;
        }

        /// <summary>A cell; line rank -1 gives the column's code.</summary>
        public string GetString(int lineRank, int columnRank)
        {
            if (columnRank < 0 || columnRank >= Columns.Length || lineRank < -1 || lineRank >= _lines.Count)
                return string.Empty;
            return lineRank == -1 ? Columns[columnRank] : _lines[lineRank][columnRank];
        }

        internal bool SetString(int lineRank, int columnRank, string text)
        {
            if (columnRank < 0 || columnRank >= Columns.Length || lineRank < 0 || lineRank >= _lines.Count)
                return false;
            _lines[lineRank][columnRank] = text ?? string.Empty;
            return true;
        }

        internal int LanguageColumn(string languageCode)
        {
            return Column(languageCode);
        }
        #endregion
    }
}
