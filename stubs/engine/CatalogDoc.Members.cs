/*
 * Stand-in for the host program's native side (not the host itself): the members of the catalog
 * that ALVIMEX.SDK.Catalog forwards to, over the tables, infos, wizard infos and dico of CatalogDoc.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ALVIMEX.SDK
{
    public partial class CatalogDoc
    {
        private CatalogEnum.TableId _activeTable = CatalogEnum.TableId.CONSTANTS;

        #region files and infos
        public bool IsLoaded()
        {
            return _loaded;
        }

        /// <summary>Starts a new catalog, from a base catalog file when one is named.</summary>
        public bool FileNew(string baseCatalogFileName, CatalogEnum.UnitId measurement, CatalogEnum.Type catalogType)
        {
            if (!string.IsNullOrEmpty(baseCatalogFileName))
            {
                if (!Read(baseCatalogFileName))
                    return false;
                _infos[CatalogEnum.InfoId.BASECATALOG.ToString()] = _fileName;
                _infos.Remove(CatalogEnum.InfoId.PASSWORD.ToString());
            }
            else
                Clear();
            _infos[CatalogEnum.InfoId.UNITRANK.ToString()] = ((int)measurement).ToString();
            _infos[CatalogEnum.InfoId.TYPERANK.ToString()] = ((int)catalogType).ToString();
            _infos[CatalogEnum.InfoId.CREATIONDATE.ToString()] = DateTime.Now.ToString("yyyyMMdd");
            _fileName = string.Empty;
            _loaded = true;
            return true;
        }

        /// <summary>Opens a catalog file; an empty name closes the catalog. A catalog with a password opens only with it.</summary>
        public bool FileLoad(string catalogFileName, string password)
        {
            string own;
            if (!Read(catalogFileName))
            {
                Clear();
                return false;
            }
            if (_infos.TryGetValue(CatalogEnum.InfoId.PASSWORD.ToString(), out own) && own.Length > 0 && own != password)
            {
                Clear();
                return false;
            }
            return true;
        }

        public bool FileSave(string catalogFileName)
        {
            if (!_loaded || string.IsNullOrEmpty(catalogFileName))
                return false;
            _infos[CatalogEnum.InfoId.MODIFICATIONDATE.ToString()] = DateTime.Now.ToString("yyyyMMdd");
            _infos[CatalogEnum.InfoId.MODIFICATIONTIME.ToString()] = DateTime.Now.ToString("HHmmss");
            Write(catalogFileName);
            _fileName = Path.GetFullPath(catalogFileName);
            return true;
        }

        /// <summary>An info of the catalog; the file names come from the open file, the password is never given out.</summary>
        public string GetInfo(CatalogEnum.InfoId infoType)
        {
            string value;
            if (infoType == CatalogEnum.InfoId.FILENAMEWITHPATH)
                return _fileName;
            if (infoType == CatalogEnum.InfoId.FILENAME)
                return Path.GetFileName(_fileName);
            return infoType != CatalogEnum.InfoId.PASSWORD && _infos.TryGetValue(infoType.ToString(), out value) ? value : string.Empty;
        }

        public bool SetInfo(string infoValue, CatalogEnum.InfoId infoType)
        {
            if (!_loaded || infoType == CatalogEnum.InfoId.FILENAME || infoType == CatalogEnum.InfoId.FILENAMEWITHPATH || !Enum.IsDefined(typeof(CatalogEnum.InfoId), infoType))
                return false;
            _infos[infoType.ToString()] = infoValue ?? string.Empty;
            return true;
        }
        #endregion

        #region tables
        public int GetActiveTable()
        {
            return (int)_activeTable;
        }

        /// <summary>Makes a table the active one; answers the table active before.</summary>
        public int SetActiveTable(CatalogEnum.TableId tableId)
        {
            if (!Enum.IsDefined(typeof(CatalogEnum.TableId), tableId))
                return -1;
            CatalogEnum.TableId before = _activeTable;
            _activeTable = tableId;
            return (int)before;
        }

        public int TableGetActiveLineRank(CatalogEnum.TableId tableId)
        {
            Table table = TableOf(tableId);
            return table.Active < table.Lines.Count ? table.Active : -1;
        }

        public int TableSelectionGetFirstLineRank()
        {
            return TableGetActiveLineRank(_activeTable);
        }

        public int TableSelectionGetLinesNb()
        {
            Table table = TableOf(_activeTable);
            return TableGetActiveLineRank(_activeTable) < 0 ? 0 : Math.Min(Math.Max(table.Selected, 1), table.Lines.Count - table.Active);
        }

        /// <summary>Inserts lines in a cluster (at its end when lineRank is past it); the new lines become the selection. Answers the first one's rank.</summary>
        private int Insert(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int nbLines)
        {
            Table table = TableOf(tableId);
            if (!_loaded || nbLines <= 0 || !Enum.IsDefined(typeof(CatalogEnum.TableId), tableId))
                return -1;
            int cluster = clusterRank >= 0 ? clusterRank : table.Lines.Count == 0 ? 0 : table.Lines[Math.Max(0, Math.Min(lineRank, table.Lines.Count) - 1)].Cluster;
            int at = Absolute(table, clusterRank, lineRank);
            if (at < 0)
                at = clusterRank < 0 ? table.Lines.Count : EndOfCluster(table, cluster);
            else if (clusterRank < 0)
                cluster = table.Lines[at].Cluster;
            for (int i = 0; i < nbLines; i++)
                table.Lines.Insert(at, new Line { Cluster = cluster });
            table.Active = at;
            table.Selected = nbLines;
            return Relative(table, clusterRank, at);
        }

        public int TableAddLines(CatalogEnum.TableId tableId, int clusterRank, int nbLines)
        {
            return Insert(tableId, clusterRank, int.MaxValue, nbLines);
        }

        public int TableInsertLines(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int nbLines)
        {
            return Insert(tableId, clusterRank, lineRank, nbLines);
        }

        /// <summary>Deletes lines from a line on (within its cluster when one is given); answers how many went.</summary>
        public int TableDeleteLines(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int nbLines)
        {
            Table table = TableOf(tableId);
            int at = Absolute(table, clusterRank, lineRank), deleted = 0;
            while (at >= 0 && deleted < nbLines && at < table.Lines.Count && (clusterRank < 0 || table.Lines[at].Cluster == clusterRank))
            {
                table.Lines.RemoveAt(at);
                deleted++;
            }
            if (deleted > 0 && table.Active >= table.Lines.Count)
                table.Active = table.Lines.Count - 1;
            return deleted;
        }

        public string TableGetLineInfo(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int infoColumnRank)
        {
            Line line = LineAt(tableId, clusterRank, lineRank);
            return line != null && infoColumnRank >= 0 && infoColumnRank < line.Columns.Count ? line.Columns[infoColumnRank] : string.Empty;
        }

        public bool TableSetLineInfo(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int infoColumnRank, string infoValue)
        {
            Line line = LineAt(tableId, clusterRank, lineRank);
            if (line == null || infoColumnRank < 0)
                return false;
            while (line.Columns.Count <= infoColumnRank)
                line.Columns.Add(string.Empty);
            line.Columns[infoColumnRank] = infoValue ?? string.Empty;
            return true;
        }

        /// <summary>A whole line: its columns separated by tabs.</summary>
        public string TableGetLine(CatalogEnum.TableId tableId, int clusterRank, int lineRank)
        {
            Line line = LineAt(tableId, clusterRank, lineRank);
            return line == null ? string.Empty : string.Join("\t", line.Columns);
        }

        public string TableGetItemInfo(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int infoType)
        {
            Line line = LineAt(tableId, clusterRank, lineRank);
            string value;
            return line != null && line.Items.TryGetValue(infoType, out value) ? value : string.Empty;
        }

        public bool TableSetItemInfo(CatalogEnum.TableId tableId, int clusterRank, int lineRank, string infoValue, int infoType)
        {
            Line line = LineAt(tableId, clusterRank, lineRank);
            if (line == null || !Enum.IsDefined(typeof(CatalogEnum.ItemInfo), infoType))
                return false;
            line.Items[infoType] = infoValue ?? string.Empty;
            return true;
        }

        /// <summary>The first line from LineRank on (backwards when BackScan) that passes the test; -1 when none.</summary>
        private int Search(CatalogEnum.TableId tableId, int clusterRank, int lineRank, bool backScan, Func<Line, bool> test)
        {
            Table table = TableOf(tableId);
            int count = TableGetLinesNb(tableId, clusterRank);
            for (int rank = Math.Max(0, Math.Min(lineRank, count - 1)); rank >= 0 && rank < count; rank += backScan ? -1 : 1)
                if (test(table.Lines[Absolute(table, clusterRank, rank)]))
                    return rank;
            return -1;
        }

        public int TableGetLineRankFromCode(CatalogEnum.TableId tableId, int clusterRank, int lineRank, string code, bool backScan)
        {
            return Search(tableId, clusterRank, lineRank, backScan, l => l.Columns.Count > 0 && string.Equals(l.Columns[0], code, StringComparison.OrdinalIgnoreCase));
        }

        public int TableGetLineRankFromName(CatalogEnum.TableId tableId, int clusterRank, int lineRank, string name, bool backScan)
        {
            return Search(tableId, clusterRank, lineRank, backScan, l => l.Items.TryGetValue((int)CatalogEnum.ItemInfo.NAME, out string own) && string.Equals(own, name, StringComparison.OrdinalIgnoreCase));
        }

        public int TableGetLinesNb(CatalogEnum.TableId tableId, int clusterRank)
        {
            Table table = TableOf(tableId);
            return clusterRank < 0 ? table.Lines.Count : table.Lines.Count(l => l.Cluster == clusterRank);
        }

        public int TableGetClusterRankFromLineRank(CatalogEnum.TableId tableId, int lineRank)
        {
            Line line = LineAt(tableId, -1, lineRank);
            return line == null ? -1 : line.Cluster;
        }

        public int TableGetFirstLineRankFromClusterRank(CatalogEnum.TableId tableId, int clusterRank)
        {
            return clusterRank < 0 ? -1 : TableOf(tableId).Lines.FindIndex(l => l.Cluster == clusterRank);
        }

        public int TableGetColumnsNb(CatalogEnum.TableId tableId)
        {
            Table table = TableOf(tableId);
            return Math.Max(table.Titles.Count, table.Lines.Select(l => l.Columns.Count).DefaultIfEmpty(0).Max());
        }

        /// <summary>The title of column ColumnRank (of the ColumnNb columns asked for, when ColumnNb is given).</summary>
        public string TableGetColumnTitle(CatalogEnum.TableId tableId, int clusterRank, int lineRank, int columnNb, int columnRank)
        {
            Table table = TableOf(tableId);
            return columnRank >= 0 && columnRank < table.Titles.Count && (columnNb <= 0 || columnRank < columnNb) ? table.Titles[columnRank] : string.Empty;
        }

        /// <summary>Adds a block [code, script] to the section of that code; answers its rank in BLOCKS, -1 when the section is unknown or the code taken.</summary>
        public int AddBlock(string sectionCode, string blockCode, string blockScript)
        {
            int section = TableGetLineRankFromCode(CatalogEnum.TableId.SECTIONS, -1, 0, sectionCode, false);
            if (section < 0 || string.IsNullOrEmpty(blockCode) || TableGetLineRankFromCode(CatalogEnum.TableId.BLOCKS, -1, 0, blockCode, false) >= 0)
                return -1;
            return AddLine(CatalogEnum.TableId.BLOCKS, section, blockCode, blockScript ?? string.Empty);
        }

        /// <summary>Adds an article [reference, handing, width, depth, height, price] to a block; answers its rank in ARTICLES.</summary>
        public int AddArticle(string blockCode, string reference, int handing, int width, int depth, int height, int price)
        {
            int block = TableGetLineRankFromCode(CatalogEnum.TableId.BLOCKS, -1, 0, blockCode, false);
            if (block < 0 || string.IsNullOrEmpty(reference) || width < 0 || depth < 0 || height < 0)
                return -1;
            return AddLine(CatalogEnum.TableId.ARTICLES, block, reference, handing.ToString(), width.ToString(), depth.ToString(), height.ToString(), price.ToString());
        }

        private int AddLine(CatalogEnum.TableId tableId, int cluster, params string[] columns)
        {
            int rank = TableAddLines(tableId, cluster, 1);
            if (rank < 0)
                return -1;
            for (int i = 0; i < columns.Length; i++)
                TableSetLineInfo(tableId, cluster, rank, i, columns[i]);
            return TableGetFirstLineRankFromClusterRank(tableId, cluster) + rank;
        }

        /// <summary>Rank in the table of the line of a cluster whose code is the type: the cluster of the finishes (or handles) of that type.</summary>
        private int TypeRank(CatalogEnum.TableId tableId, int ownerRank, string type)
        {
            int rank = ownerRank < 0 ? -1 : TableGetLineRankFromCode(tableId, ownerRank, 0, type, false);
            return rank < 0 ? -1 : TableGetFirstLineRankFromClusterRank(tableId, ownerRank) + rank;
        }

        public int GetClusterRankFromModelFinishType(int modelRank, string finishType) { return TypeRank(CatalogEnum.TableId.MODELFINISHTYPES, modelRank, finishType); }
        public int GetClusterRankFromModelHandleType(int modelRank, string handleType) { return TypeRank(CatalogEnum.TableId.MODELHANDLES, modelRank, handleType); }
        public int GetClusterRankFromFamilyFinishType(int familyRank, string finishType) { return TypeRank(CatalogEnum.TableId.FAMILYFINISHTYPES, familyRank, finishType); }
        #endregion

        #region wizards (AppliCat)
        /// <summary>Key of a wizard info: "wizard.VAR.name", "wizard.control.ATTR|STYLE|VAR.name", "wizard.control.option.KEYWORD.name".</summary>
        private static string AppliCatKey(string kind, string name, params int[] ranks)
        {
            return ranks.Any(r => r < 0) || string.IsNullOrEmpty(name) ? null : string.Join(".", ranks) + "." + kind + "." + name;
        }

        private string AppliCatGet(string key)
        {
            string value;
            return key != null && _appliCat.TryGetValue(key, out value) ? value : string.Empty;
        }

        private bool AppliCatSet(string key, string value)
        {
            if (key == null || !_loaded)
                return false;
            _appliCat[key] = value ?? string.Empty;
            return true;
        }

        public string AppliCatGetVariableInfo(int appliCatRank, string variableName) { return AppliCatGet(AppliCatKey("VAR", variableName, appliCatRank)); }
        public bool AppliCatSetVariableInfo(int appliCatRank, string value, string variableName) { return AppliCatSet(AppliCatKey("VAR", variableName, appliCatRank), value); }
        public string AppliCatControlGetValueKeywordInfo(int appliCatRank, int controlRank, int optionRank, string keyword) { return AppliCatGet(AppliCatKey("KEYWORD", keyword, appliCatRank, controlRank, optionRank)); }
        public bool AppliCatControlSetValueKeywordInfo(int appliCatRank, int controlRank, int optionRank, string value, string keyword) { return AppliCatSet(AppliCatKey("KEYWORD", keyword, appliCatRank, controlRank, optionRank), value); }
        public string AppliCatControlGetAttributInfo(int appliCatRank, int controlRank, string attributName) { return AppliCatGet(AppliCatKey("ATTR", attributName, appliCatRank, controlRank)); }
        public bool AppliCatControlSetAttributInfo(int appliCatRank, int controlRank, string value, string attributName) { return AppliCatSet(AppliCatKey("ATTR", attributName, appliCatRank, controlRank), value); }
        public string AppliCatControlGetStyleInfo(int appliCatRank, int controlRank, string styleName) { return AppliCatGet(AppliCatKey("STYLE", styleName, appliCatRank, controlRank)); }
        public bool AppliCatControlSetStyleInfo(int appliCatRank, int controlRank, string value, string styleName) { return AppliCatSet(AppliCatKey("STYLE", styleName, appliCatRank, controlRank), value); }
        public string AppliCatControlGetVariableInfo(int appliCatRank, int controlRank, string variableName) { return AppliCatGet(AppliCatKey("VAR", variableName, appliCatRank, controlRank)); }
        public bool AppliCatControlSetVariableInfo(int appliCatRank, int controlRank, string value, string variableName) { return AppliCatSet(AppliCatKey("VAR", variableName, appliCatRank, controlRank), value); }
        #endregion

        #region exports and imports
        /// <summary>Image of the article at that rank of ARTICLES (its width, depth and height).</summary>
        public bool FileExportImage(int articleRank, bool opened, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            Line line = LineAt(CatalogEnum.TableId.ARTICLES, -1, articleRank);
            double[] size = line == null ? null : new[] { 2, 3, 4 }.Select(c => double.TryParse(c < line.Columns.Count ? line.Columns[c] : null, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0).ToArray();
            return SceneDoc.ArticlePicture(size, viewMode, imageFileName, xRes, yRes, null, transparent, jpegQuality, antiAliasing);
        }

        /// <summary>One square per finish of the list, side by side (the lists pair finish types with finishes).</summary>
        public bool FileExportModelImage(string finishTypesList, string finishesList, string imageFileName, int xRes, int yRes, int jpegQuality, int antiAliasing)
        {
            string[] types = (finishTypesList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), finishes = (finishesList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (types.Length == 0 || types.Length != finishes.Length)
                return false;
            List<List<double[]>> squares = Enumerable.Range(0, finishes.Length).Select(i => SceneDoc.Box(i * 10 + 1, 1, 8, 8, 0)).ToList();
            return SceneDoc.WriteImage(imageFileName, xRes, yRes, null, false, jpegQuality, antiAliasing, squares, new List<List<double[]>>(), new double[] { 0, 0, finishes.Length * 10, 10 });
        }

        private bool FinishImage(CatalogEnum.TableId tableId, int finishTypeRank, int finishRank, int width, int depth, string imageFileName, int xRes, int yRes, int jpegQuality, int antiAliasing)
        {
            return LineAt(tableId, finishTypeRank, finishRank) != null && SceneDoc.ArticlePicture(new double[] { width, depth, 0 }, SceneEnum.ViewMode.TOP, imageFileName, xRes, yRes, null, false, jpegQuality, antiAliasing);
        }

        public bool FileExportFamilyFinishImage(int finishTypeRank, int finishRank, int textureRank, int width, int depth, string imageFileName, int xRes, int yRes, int jpegQuality, int antiAliasing)
        {
            return FinishImage(CatalogEnum.TableId.FAMILYFINISHES, finishTypeRank, finishRank, width, depth, imageFileName, xRes, yRes, jpegQuality, antiAliasing);
        }

        public bool FileExportModelFinishImage(int finishTypeRank, int finishRank, int textureRank, int width, int depth, string imageFileName, int xRes, int yRes, int jpegQuality, int antiAliasing)
        {
            return FinishImage(CatalogEnum.TableId.MODELFINISHES, finishTypeRank, finishRank, width, depth, imageFileName, xRes, yRes, jpegQuality, antiAliasing);
        }

        /// <summary>Prices file: one line per article, "REF\tPRICE" (WithBlockName: "BLOCK\tREF\tPRICE").</summary>
        public bool FileExportPrices(string pricesFileName, bool withBlockName)
        {
            Table articles = TableOf(CatalogEnum.TableId.ARTICLES);
            if (!_loaded || string.IsNullOrEmpty(pricesFileName))
                return false;
            File.WriteAllLines(pricesFileName, articles.Lines.Select(l => (withBlockName ? TableGetLineInfo(CatalogEnum.TableId.BLOCKS, -1, l.Cluster, 0) + "\t" : string.Empty)
                + (l.Columns.Count > 0 ? l.Columns[0] : string.Empty) + "\t" + (l.Columns.Count > 5 ? l.Columns[5] : string.Empty)), new UTF8Encoding(false));
            return true;
        }

        /// <summary>Reads a prices file back: the last column is the price of the article whose reference is in the column before.</summary>
        public bool FileImportPrices(string pricesFileName)
        {
            if (!_loaded || string.IsNullOrEmpty(pricesFileName) || !File.Exists(pricesFileName))
                return false;
            foreach (string[] cells in File.ReadAllLines(pricesFileName).Select(l => l.Split('\t')).Where(c => c.Length >= 2))
            {
                int line = TableGetLineRankFromCode(CatalogEnum.TableId.ARTICLES, -1, 0, cells[cells.Length - 2], false);
                if (line >= 0)
                    TableSetLineInfo(CatalogEnum.TableId.ARTICLES, -1, line, 5, cells[cells.Length - 1]);
            }
            return true;
        }

        private static bool ExportResource(Line line, string resourceFileName, bool ifNewerOnly)
        {
            DateTime stamp = DateTime.MinValue;
            if (line == null || line.Columns.Count < 2 || string.IsNullOrEmpty(resourceFileName))
                return false;
            bool dated = line.Columns.Count > 2 && DateTime.TryParse(line.Columns[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out stamp);
            if (ifNewerOnly && dated && File.Exists(resourceFileName) && File.GetLastWriteTimeUtc(resourceFileName) >= stamp)
                return true;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(resourceFileName)));
            File.WriteAllBytes(resourceFileName, Convert.FromBase64String(line.Columns[1]));
            if (dated)
                File.SetLastWriteTimeUtc(resourceFileName, stamp);
            return true;
        }

        public bool FileExportResource(int lineRank, string resourceFileName)
        {
            return ExportResource(LineAt(CatalogEnum.TableId.RESOURCES, -1, lineRank), resourceFileName, false);
        }

        /// <summary>Writes the resource named as the file (its name without folder); IfNewerOnly keeps a file at least as recent.</summary>
        public bool FileExportResourceFromName(string resourceFileName, bool ifNewerOnly)
        {
            int line = TableGetLineRankFromCode(CatalogEnum.TableId.RESOURCES, -1, 0, Path.GetFileName(resourceFileName ?? string.Empty), false);
            return ExportResource(LineAt(CatalogEnum.TableId.RESOURCES, -1, line), resourceFileName, ifNewerOnly);
        }

        /// <summary>Stores a file as a resource (replacing the one of that name unless IfNewerOnly and the stored one is as recent).</summary>
        public bool FileImportResource(string resourceFileName, bool ifNewerOnly)
        {
            if (!_loaded || string.IsNullOrEmpty(resourceFileName) || !File.Exists(resourceFileName))
                return false;
            string name = Path.GetFileName(resourceFileName);
            int line = TableGetLineRankFromCode(CatalogEnum.TableId.RESOURCES, -1, 0, name, false);
            if (line < 0)
                line = AddLine(CatalogEnum.TableId.RESOURCES, 0, name);
            DateTime stored, stamp = File.GetLastWriteTimeUtc(resourceFileName);
            if (ifNewerOnly && DateTime.TryParse(TableGetLineInfo(CatalogEnum.TableId.RESOURCES, -1, line, 2), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out stored) && stored >= stamp)
                return true;
            TableSetLineInfo(CatalogEnum.TableId.RESOURCES, -1, line, 1, Convert.ToBase64String(File.ReadAllBytes(resourceFileName)));
            return TableSetLineInfo(CatalogEnum.TableId.RESOURCES, -1, line, 2, stamp.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>Adds a 3D file as an entity [name, file name, content in base64] of _3DENTITIES.</summary>
        public bool FileImport3D(string fileName, string entityName, int userDataPointer)
        {
            if (!_loaded || string.IsNullOrEmpty(entityName) || string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return false;
            return AddLine(CatalogEnum.TableId._3DENTITIES, 0, entityName, Path.GetFileName(fileName), Convert.ToBase64String(File.ReadAllBytes(fileName))) >= 0;
        }
        #endregion

        #region dico of the catalog
        public int DicoGetLinesNb() { return _dico.GetLinesNb(); }
        public int DicoGetColumnsNb() { return _dico.GetColumnsNb(); }
        public string DicoGetString(int lineRank, int columnRank) { return _dico.GetString(lineRank, columnRank); }
        public bool DicoSetString(int lineRank, int columnRank, string text) { return _dico.SetString(lineRank, columnRank, text); }
        public bool DicoInsertLine(string ident, string keyString) { return _dico.InsertLine(ident, keyString); }
        public string DicoGetStringFromKey(string keyString, string languageCode) { return _dico.GetStringFromKey(keyString, languageCode); }
        public bool DicoSetStringFromKey(string keyString, string languageCode, string text) { return _dico.SetStringFromKey(keyString, languageCode, text); }
        public string DicoGetStringFromLineRank(int lineRank, string languageCode) { return _dico.LanguageColumn(languageCode) > 0 ? _dico.GetString(lineRank, _dico.LanguageColumn(languageCode)) : string.Empty; }
        public bool DicoSetStringFromLineRank(int lineRank, string languageCode, string text) { return _dico.LanguageColumn(languageCode) > 0 && _dico.SetString(lineRank, _dico.LanguageColumn(languageCode), text); }

        /// <summary>Adds to the catalog's dico a line for each name of the catalog's lines that it lacks.</summary>
        public bool DicoUpdate()
        {
            if (!_loaded)
                return false;
            foreach (string name in _tables.Values.SelectMany(t => t.Lines).Select(l => l.Items.TryGetValue((int)CatalogEnum.ItemInfo.NAME, out string n) ? n : null).Where(n => !string.IsNullOrEmpty(n)).Distinct())
                _dico.InsertLine(string.Empty, name);
            return true;
        }
        #endregion
    }
}
