/*
 * Stand-in for the host program's native side (not the host itself): the catalog of one session.
 * A catalog holds infos by CatalogEnum.InfoId, tables by CatalogEnum.TableId and a dico. A table is
 * a list of lines; each line belongs to a cluster (a group, e.g. the blocks of one section) and
 * holds columns (texts) and item infos (CatalogEnum.ItemInfo). Lines are addressed in the whole
 * table with cluster -1, else inside the cluster; ranks start at 0. Conventions of the stand-in:
 * column 0 is a line's code; BLOCKS lines are [code, script] clustered by section; ARTICLES lines
 * are [reference, handing, width, depth, height, price] clustered by block; RESOURCES lines are
 * [file name, content in base64, UTC time "o"]; finish type tables hold the type code in column 0.
 *
 * Catalog file (plain text, UTF-8):
 *   [Catalog]                 infos: <InfoId name>=value (NAME, CODE, LANGUAGE, PASSWORD...)
 *   [Table <TableId name>]    COLUMNS=<title><TAB><title>...   column titles (optional)
 *                             ACTIVE=<line>[,<count>]           active line and selected lines (optional)
 *                             L=<cluster><TAB><column 0><TAB><column 1>...   one line, in table order
 *                             I.<line>.<ItemInfo name>=value    item info of a line (rank in the table)
 *   [AppliCat]                wizard infos: <key>=value (see AppliCatKey)
 *   [Dico]                    the catalog's dico, in the dico file format
 * Lines starting with # are comments; values are escaped as in the scene file (\n \r \t \\).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ALVIMEX.SDK
{
    public partial class CatalogDoc : MarshalByRefObjectWithNoTimeout
    {
        private readonly Session _session;

        internal class Line
        {
            public int Cluster;
            public readonly List<string> Columns = new List<string>();
            public readonly Dictionary<int, string> Items = new Dictionary<int, string>();
        }

        internal class Table
        {
            public readonly List<Line> Lines = new List<Line>();
            public readonly List<string> Titles = new List<string>();
            public int Active = -1;
            public int Selected;
        }

        private readonly Dictionary<CatalogEnum.TableId, Table> _tables = new Dictionary<CatalogEnum.TableId, Table>();
        private readonly Dictionary<string, string> _infos = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _appliCat = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly DicoDoc _dico;
        private string _fileName = string.Empty;
        private bool _loaded;

        public CatalogDoc(Session session)
        {
            _session = session;
            _dico = new DicoDoc(session);
        }

        public Session Session { get { return _session; } }

        private void Clear()
        {
            _tables.Clear();
            _infos.Clear();
            _appliCat.Clear();
            _dico.FileNew(Session == null ? "FRA" : Session.Language);
            _fileName = string.Empty;
            _activeTable = CatalogEnum.TableId.CONSTANTS;
            _loaded = false;
        }

        private Table TableOf(CatalogEnum.TableId tableId)
        {
            Table table;
            if (!_tables.TryGetValue(tableId, out table))
                _tables[tableId] = table = new Table();
            return table;
        }

        #region files
        /// <summary>Reads a catalog file; false when it is missing or not a catalog file.</summary>
        private bool Read(string catalogFileName)
        {
            if (string.IsNullOrEmpty(catalogFileName) || !File.Exists(catalogFileName))
                return false;
            string[] text = File.ReadAllLines(catalogFileName, Encoding.UTF8);
            if (!text.Any(l => l.Trim() == "[Catalog]"))
                return false;
            Clear();
            string section = string.Empty;
            Table table = null;
            List<string> dico = new List<string>();
            foreach (string raw in text)
            {
                string line = raw.TrimEnd('\r');
                if (section != "Dico" && (line.Trim().Length == 0 || line.StartsWith("#")))
                    continue;
                if (line.StartsWith("[") && line.TrimEnd().EndsWith("]"))
                {
                    section = line.Trim().Trim('[', ']');
                    CatalogEnum.TableId tableId;
                    table = section.StartsWith("Table ") && Enum.TryParse(section.Substring(6).Trim(), out tableId) ? TableOf(tableId) : null;
                    continue;
                }
                int eq = line.IndexOf('=');
                string key = eq < 0 ? line : line.Substring(0, eq), value = eq < 0 ? string.Empty : line.Substring(eq + 1);
                if (section == "Catalog" && eq > 0)
                    _infos[key.Trim().ToUpperInvariant()] = SceneDoc.Unescape(value);
                else if (section == "AppliCat" && eq > 0)
                    _appliCat[key.Trim()] = SceneDoc.Unescape(value);
                else if (section == "Dico")
                    dico.Add(line);
                else if (table != null && key == "COLUMNS")
                    table.Titles.AddRange(value.Split('\t').Select(SceneDoc.Unescape));
                else if (table != null && key == "ACTIVE")
                {
                    string[] parts = value.Split(',');
                    int.TryParse(parts[0], out table.Active);
                    table.Selected = parts.Length > 1 && int.TryParse(parts[1], out int count) ? count : (table.Active >= 0 ? 1 : 0);
                }
                else if (table != null && key == "L")
                {
                    string[] cells = value.Split('\t');
                    Line row = new Line { Cluster = int.TryParse(cells[0], out int cluster) ? cluster : 0 };
                    row.Columns.AddRange(cells.Skip(1).Select(SceneDoc.Unescape));
                    table.Lines.Add(row);
                }
                else if (table != null && key.StartsWith("I."))
                {
                    string[] parts = key.Split('.');
                    CatalogEnum.ItemInfo item;
                    if (parts.Length == 3 && int.TryParse(parts[1], out int rank) && rank >= 0 && rank < table.Lines.Count && Enum.TryParse(parts[2], out item))
                        table.Lines[rank].Items[(int)item] = SceneDoc.Unescape(value);
                }
            }
            if (dico.Count > 0)
                _dico.ReadLines(dico);
            _fileName = Path.GetFullPath(catalogFileName);
            _loaded = true;
            return true;
        }

        private void Write(string catalogFileName)
        {
            List<string> text = new List<string> { "[Catalog]" };
            text.AddRange(_infos.Select(i => i.Key + "=" + SceneDoc.Escape(i.Value)));
            foreach (KeyValuePair<CatalogEnum.TableId, Table> table in _tables.Where(t => t.Value.Lines.Count > 0 || t.Value.Titles.Count > 0))
            {
                text.Add(string.Empty);
                text.Add("[Table " + table.Key + "]");
                if (table.Value.Titles.Count > 0)
                    text.Add("COLUMNS=" + string.Join("\t", table.Value.Titles.Select(SceneDoc.Escape)));
                if (table.Value.Active >= 0)
                    text.Add(string.Format("ACTIVE={0},{1}", table.Value.Active, table.Value.Selected));
                foreach (Line line in table.Value.Lines)
                    text.Add("L=" + string.Join("\t", new[] { line.Cluster.ToString() }.Concat(line.Columns.Select(SceneDoc.Escape))));
                for (int rank = 0; rank < table.Value.Lines.Count; rank++)
                    text.AddRange(table.Value.Lines[rank].Items.Select(i => string.Format("I.{0}.{1}={2}", rank, (CatalogEnum.ItemInfo)i.Key, SceneDoc.Escape(i.Value))));
            }
            if (_appliCat.Count > 0)
                text.Add("[AppliCat]");
            text.AddRange(_appliCat.Select(a => a.Key + "=" + SceneDoc.Escape(a.Value)));
            text.Add("[Dico]");
            text.AddRange(_dico.Lines());
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(catalogFileName)));
            File.WriteAllLines(catalogFileName, text, new UTF8Encoding(false));
        }
        #endregion

        #region line addressing
        /// <summary>Rank in the table of a line given in a cluster (-1: the line rank is already in the table); -1 when there is no such line.</summary>
        private static int Absolute(Table table, int clusterRank, int lineRank)
        {
            if (clusterRank < 0)
                return lineRank >= 0 && lineRank < table.Lines.Count ? lineRank : -1;
            int first = table.Lines.FindIndex(l => l.Cluster == clusterRank);
            return first >= 0 && lineRank >= 0 && lineRank < table.Lines.Count - first && table.Lines[first + lineRank].Cluster == clusterRank ? first + lineRank : -1;
        }

        /// <summary>The rank of a table line as the caller addresses it (in the cluster, or in the table for cluster -1).</summary>
        private static int Relative(Table table, int clusterRank, int absolute)
        {
            return absolute < 0 || clusterRank < 0 ? absolute : absolute - table.Lines.FindIndex(l => l.Cluster == clusterRank);
        }

        private Line LineAt(CatalogEnum.TableId tableId, int clusterRank, int lineRank)
        {
            Table table = TableOf(tableId);
            int rank = Absolute(table, clusterRank, lineRank);
            return rank < 0 ? null : table.Lines[rank];
        }

        /// <summary>Where new lines of a cluster go: after its last line, else before the first line of a later cluster.</summary>
        private static int EndOfCluster(Table table, int clusterRank)
        {
            int last = table.Lines.FindLastIndex(l => l.Cluster <= clusterRank);
            return last + 1;
        }
        #endregion
    }
}
