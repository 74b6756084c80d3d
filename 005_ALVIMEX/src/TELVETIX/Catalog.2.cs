/*
 * Exposes a COM-visible catalog object that hands every call to one engine catalog held in a
 * single field. Each public method first writes the caller's session id into that engine object.
 * It then passes its arguments on, casting plain integers to the engine's enum types, and returns
 * the engine's answer unchanged, with booleans marshalled as one byte. The session id is shared
 * state that every call overwrites, so the engine always acts under the session given by the most
 * recent call. The nested enums give COM scripts readable names for the integer codes that the
 * methods accept.
 */
using System;
using System.Runtime.InteropServices;

namespace TELVETIX
{
    [ComVisible(true)]
    [Guid("FD8B1A33-9C10-461F-8559-EC7994559CA7")]
    public partial class Catalog : IDisposable
    {

        #region enums
        /// <summary>
        /// Unit codes for the Measurement argument of FileNew, where they are cast to the engine's
        /// unit type. The numbers do not follow declaration order: one-decimal millimetres is 8
        /// while one-decimal centimetres is 1.
        /// </summary>
        public enum CatalogUnitId
        {
            CATUNIT_MILLIMETRE = 0,
            CATUNIT_MILLIMETRE_ONEDEC = 8,
            CATUNIT_MILLIMETRE_TWODEC = 9,
            CATUNIT_CENTIMETRE_ONEDEC = 1,
            CATUNIT_INCHDECIMAL = 2,
            CATUNIT_INCHFRACT32 = 3,
            CATUNIT_INCHFRACT16 = 4,
            CATUNIT_INCHFRACT8 = 5,
        }

        /// <summary>
        /// Values for the CatalogType argument of FileNew, cast there to the engine's catalog type:
        /// 0 gives a normal catalog and 1 a base catalog.
        /// </summary>
        public enum CatalogType
        {
            CATTYPE_NORMAL = 0,
            CATTYPE_BASE = 1,
        }

        /// <summary>
        /// Table codes for the TableID argument of the Table methods. They carry the same numbers
        /// as CatalogTableId, so a script may use either spelling and the engine receives the same
        /// integer.
        /// </summary>
        public enum CatalogueTableId
        {
            CATALOGTABLE_CONSTANTS = 0,
            CATALOGTABLE_SECTIONS = 1,
            CATALOGTABLE_BLOCKS = 2,
            CATALOGTABLE_ARTICLES = 3,
            CATALOGTABLE_PRICES = 4,
            CATALOGTABLE_PURCHASEPRICES = 5,
            CATALOGTABLE_REFERENCES = 6,
            CATALOGTABLE_TEXTURES = 7,
            CATALOGTABLE_MODELS = 8,
            CATALOGTABLE_MODELFINISHES = 9,
            CATALOGTABLE_MODELHANDLES = 10,
            CATALOGTABLE_FAMILIES = 11,
            CATALOGTABLE_FAMILYFINISHES = 12,
            CATALOGTABLE_2DENTITIES = 13,
            CATALOGTABLE_2DPRIMITIVES = 14,
            CATALOGTABLE_3DENTITIES = 15,
            CATALOGTABLE_3DPRIMITIVES = 16,
            CATALOGTABLE_MODELFINISHTYPES = 17,
            CATALOGTABLE_FAMILYFINISHTYPES = 18,
            CATALOGTABLE_RESOURCES = 19,
            CATALOGTABLE_COMPLEMENTARYCAT = 20,
            /// <summary>
            /// From rank 21 on, this enum uses the APPLICAT names where CatalogTableId uses WIZARD
            /// names, but the numbers are the same.
            /// </summary>
            CATALOGTABLE_APPLICATS = 21,
            CATALOGTABLE_APPLICATCONTROLS = 22,
            CATALOGTABLE_APPLICATRULES = 23,
            CATALOGTABLE_APPLICATDATATYPES = 24,
            CATALOGTABLE_APPLICATDATA = 25,
        }

        /// <summary>
        /// Second naming of the same table codes. For example, CATTABLE_ARTICLES and
        /// CATALOGTABLE_ARTICLES both send 3 to the engine when passed as TableID.
        /// </summary>
        public enum CatalogTableId
        {
            CATTABLE_CONSTANTS = 0,
            CATTABLE_SECTIONS = 1,
            CATTABLE_BLOCKS = 2,
            CATTABLE_ARTICLES = 3,
            CATTABLE_PRICES = 4,
            CATTABLE_PURCHASEPRICES = 5,
            CATTABLE_REFERENCES = 6,
            CATTABLE_TEXTURES = 7,
            CATTABLE_MODELS = 8,
            CATTABLE_MODELFINISHES = 9,
            CATTABLE_MODELHANDLES = 10,
            CATTABLE_FAMILIES = 11,
            CATTABLE_FAMILYFINISHES = 12,
            CATTABLE_2DENTITIES = 13,
            CATTABLE_2DPRIMITIVES = 14,
            CATTABLE_3DENTITIES = 15,
            CATTABLE_3DPRIMITIVES = 16,
            CATTABLE_MODELFINISHTYPES = 17,
            CATTABLE_FAMILYFINISHTYPES = 18,
            CATTABLE_RESOURCES = 19,
            CATTABLE_COMPLEMENTARYCAT = 20,
            CATTABLE_WIZARDS = 21,
            CATTABLE_WIZARDCONTROLS = 22,
            CATTABLE_WIZARDRULES = 23,
            CATTABLE_WIZARDDATATYPES = 24,
            CATTABLE_WIZARDDATA = 25,
        }

        /// <summary>
        /// Codes for the InfoType argument of GetInfo and SetInfo, cast there to the engine's info
        /// id. The values are sparse and unordered, such as 0 for the name and 2008 for the base
        /// catalog.
        /// </summary>
        public enum CatalogInfoId
        {
            CATINFO_FILENAME = 28,
            /// <summary>
            /// This class does not filter codes marked ONLY READ. SetInfo passes them on and
            /// returns whatever result the engine reports.
            /// </summary>
            CATINFO_FILENAMEWITHPATH = 29, // ONLY READ

            CATINFO_NAME = 0,
            CATINFO_CODE = 1,
            CATINFO_CURRENCY = 2,
            CATINFO_PASSWORD = 10,
            CATINFO_TYPERANK = 5, // ONLY READ
            CATINFO_TYPE = 6, // ONLY READ
            CATINFO_SUBTYPERANK = 7, // ONLY READ
            CATINFO_SUBTYPE = 8, // ONLY READ
            CATINFO_BASECATALOG = 2008, // ONLY READ
            CATINFO_LANGUAGE = 17, // ONLY READ
            CATINFO_UNITRANK = 14, // ONLY READ
            CATINFO_UNIT = 15, // ONLY READ
            CATINFO_PRICETYPE = 18, // ONLY READ
            CATINFO_VATINCLUDED = 1008, // ONLY READ
            CATINFO_VATRATE = 9,
            CATINFO_CREATIONDATE = 19, // ONLY READ
            CATINFO_CREATIONTIME = 25, // ONLY READ
            CATINFO_MODIFICATIONDATE = 20, // ONLY READ
            CATINFO_MODIFICATIONTIME = 26, // ONLY READ
            CATINFO_STARTVALIDITYDATE = 21,
            /// <summary>
            /// Codes marked Boolean still travel as strings, because GetInfo returns and SetInfo
            /// takes the value only as a string.
            /// </summary>
            CATINFO_STARTVALIDITYDATE_ON = 2010, // Boolean
            CATINFO_ENDVALIDITYDATE = 22,
            CATINFO_ENDVALIDITYDATE_ON = 2011, // Boolean
            CATINFO_SELLINGPRICESWOPW = 3003, // Boolean
            CATINFO_XML = 24, // ONLY READ
            CATINFO_ISCOMPLEMENTARYCATALOG = 1007, // Boolean
            CATINFO_ISBASECATALOG = 2012, // Boolean
            CATINFO_ASSCODE = 27, // ONLY READ
            CATINFO_BASECATALOGDATE = 30, // ONLY READ
            CATINFO_BASECATALOGTIME = 31, // ONLY READ
            CATINFO_WEBCATALOG_URL = 32,
            CATINFO_WEBFINISHES_URL = 33,
        }

        /// <summary>
        /// A single named cluster rank, 0, that scripts can pass wherever a ClusterRank integer is
        /// taken.
        /// </summary>
        public enum CatalogClusterRankType
        {
            CLUSTER_FROM_ITEM = 0,
        };

        /// <summary>
        /// Wizard control info ranks, all marked read-only. No method in this class takes this enum
        /// as a parameter type, so scripts pass its numbers as plain integers.
        /// </summary>
        public enum AppliCatControlInfoRank
        {
            APCTCTRLINFORANK_MASK = 1, // ONLY READ
            APCTCTRLINFORANK_GROUPNUMBER = 2, // ONLY READ
            APCTCTRLINFORANK_TYPE = 3, // ONLY READ
            APCTCTRLINFORANK_CODE = 4, // ONLY READ
            APCTCTRLINFORANK_TEXT = 5, // ONLY READ
            APCTCTRLINFORANK_VALUE = 6, // ONLY READ
            APCTCTRLINFORANK_ATTRIBUTS = 7, // ONLY READ
            APCTCTRLINFORANK_STYLE = 8, // ONLY READ
            APCTCTRLINFORANK_VARIABLES = 9, // ONLY READ
            APCTCTRLINFORANK_ACTIONS = 10, // ONLY READ
            APCTCTRLINFORANK_LEFTPERCENTS = 11, // ONLY READ
            APCTCTRLINFORANK_LEFTPIXELS = 12, // ONLY READ
            APCTCTRLINFORANK_TOPPERCENTS = 13, // ONLY READ
            APCTCTRLINFORANK_TOPPIXELS = 14, // ONLY READ
            APCTCTRLINFORANK_WIDTHPERCENTS = 15, // ONLY READ
            APCTCTRLINFORANK_WIDTHPIXELS = 16, // ONLY READ
            APCTCTRLINFORANK_HEIGHTPERCENTS = 17, // ONLY READ
            APCTCTRLINFORANK_HEIGHTPIXELS = 18, // ONLY READ
            APCTCTRLINFORANK_GRAYED = 19, // ONLY READ
            APCTCTRLINFORANK_HIDDEN = 20, // ONLY READ
        }

        /// <summary>
        /// Item info codes for the InfoType argument of TableGetItemInfo and TableSetItemInfo.
        /// Those methods pass the integer on without casting it, so, for example, 3 reaches the
        /// engine as the script request.
        /// </summary>
        public enum CatalogItemInfo
        {
            ITEMINFO_NAME = 0,
            ITEMINFO_CODE = 1,
            ITEMINFO_DESCRIPTION = 2,
            ITEMINFO_SCRIPT = 3,
            ITEMINFO_XML = 4,
            ITEMINFO_2DENTITYRANK = 5,
            ITEMINFO_3DENTITYRANK = 6,
            ITEMINFO_HAS2DENTITY = 7,
            ITEMINFO_HAS3DENTITY = 8,
        }
        #endregion

        /// <summary>
        /// Engine catalog that every method delegates to. Being readonly, it stays the same object
        /// for the wrapper's whole life, and sessions are switched only by setting its SessionId
        /// before each call.
        /// </summary>
        private readonly ALVIMEX.SDK.Catalog _catalog;

        /// <summary>
        /// Runs the disposing overload with true. It then calls GC.SuppressFinalize so the runtime
        /// skips finalizing an object whose cleanup has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The U1 attribute sends the bool across COM as a single byte, 1 for true and 0 for false,
        /// as on every boolean method here. Measurement and CatalogType are cast without range
        /// checks, so Measurement 2 reaches the engine as the decimal inch unit listed in
        /// CatalogUnitId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileNew(int SessionId, string BaseCatalogFileName, int Measurement, int CatalogType)
        {
            // Setting the session first matters because the engine object is shared by all
            // callers; without this line the call would run under whichever session the previous
            // call set.
            this._catalog.SessionId = SessionId;
            return this._catalog.FileNew(
                BaseCatalogFileName,
              (ALVIMEX.SDK.CatalogEnum.UnitId)Measurement,
              (ALVIMEX.SDK.CatalogEnum.Type)CatalogType);
        }

        /// <summary>
        /// Passes the file name and password to the engine under the given session and returns the
        /// engine's success flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileLoad(int SessionId, string CatalogFileName, string Password)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileLoad(
              CatalogFileName,
              Password);
        }

        /// <summary>
        /// Saves under the given file name for this session; the returned flag is the engine's own
        /// result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileSave(int SessionId, string CatalogFileName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileSave(CatalogFileName);
        }


        /// <summary>
        /// Opened arrives as an int and goes through Convert.ToBoolean, so 0 gives false and any
        /// other value, such as 1 or -1, gives true. ViewMode is cast to the engine's scene view
        /// enum without a check, while Transparent already arrives as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportImage(int SessionId, int ArticleRank, int Opened, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, [MarshalAs(UnmanagedType.U1)] bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportImage(
                ArticleRank,
                Convert.ToBoolean(Opened),
                (ALVIMEX.SDK.SceneEnum.ViewMode)ViewMode,
                ImageFileName,
                XRes,
                YRes,
                BackGroundColor,
                Transparent,
                JPEGQuality,
                AntiAliasing);
        }

        /// <summary>
        /// The finish types and finishes lists are passed on as two strings; this class does not
        /// split or parse them. Resolution, JPEG quality and anti-aliasing are forwarded as given.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportModelImage(int SessionId, string FinishTypesList, string FinishesList, string ImageFileName, int XRes, int YRes, int JPEGQuality, int AntiAliasing)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportModelImage(
                FinishTypesList,
                FinishesList,
                ImageFileName,
                XRes,
                YRes,
                JPEGQuality,
                AntiAliasing);
        }

        /// <summary>
        /// Every rank and size is passed to the engine in the same order as received.
        /// FileExportModelFinishImage takes an identical argument list, so the two differ only in
        /// which engine call they make.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportFamilyFinishImage(
            int SessionId,
            int FinishTypeRank,
            int FinishRank,
            int TextureRank,
            int Width,
            int Depth,
            string ImageFileName,
            int XRes,
            int YRes,
            int JPEGQuality,
            int AntiAliasing)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportFamilyFinishImage(
                FinishTypeRank,
                FinishRank,
                TextureRank,
                Width,
                Depth,
                ImageFileName,
                XRes,
                YRes,
                JPEGQuality,
                AntiAliasing);
        }

        /// <summary>
        /// Counterpart of FileExportFamilyFinishImage for model finishes, with the same arguments
        /// in the same order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportModelFinishImage(
                int SessionId,
                int FinishTypeRank,
                int FinishRank,
                int TextureRank,
                int Width,
                int Depth,
                string ImageFileName,
                int XRes,
                int YRes,
                int JPEGQuality,
                int AntiAliasing)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportModelFinishImage(
                FinishTypeRank,
                FinishRank,
                TextureRank,
                Width,
                Depth,
                ImageFileName,
                XRes,
                YRes,
                JPEGQuality,
                AntiAliasing);
        }

        /// <summary>
        /// Selects the resource by its line rank. FileExportResourceFromName selects one by file
        /// name instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportResource(int SessionId, int LineRank, string ResourceFileName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportResource(LineRank, ResourceFileName);
        }

        /// <summary>
        /// WithBlockName arrives as a one-byte bool and is passed straight to the engine with the
        /// target file name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportPrices(int SessionId, string PricesFileName, [MarshalAs(UnmanagedType.U1)] bool WithBlockName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportPrices(
                PricesFileName,
                WithBlockName);
        }

        /// <summary>
        /// Reads prices from the named file under the given session, the reverse direction of
        /// FileExportPrices.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileImportPrices(int SessionId, string PricesFileName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileImportPrices(PricesFileName);
        }

        /// <summary>
        /// IfNewerOnly is passed unchanged here and in FileImportResource, so export and import
        /// share the same flag meaning on the engine side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportResourceFromName(int SessionId, string ResourceFileName, [MarshalAs(UnmanagedType.U1)] bool IfNewerOnly)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileExportResourceFromName(
                ResourceFileName,
                IfNewerOnly);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileImportResource(int SessionId, string ResourceFileName, [MarshalAs(UnmanagedType.U1)] bool IfNewerOnly)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileImportResource(
                ResourceFileName,
                IfNewerOnly);
        }

        /// <summary>
        /// Unlike the other file methods, this one returns an int. The engine's bool becomes 1 for
        /// success and 0 for failure, so COM scripts receive a number rather than a marshalled
        /// bool. UserDataPointer is forwarded as a plain int value.
        /// </summary>
        public int FileImport3D(int SessionId, string FileName, string EntityName, int UserDataPointer)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.FileImport3D(
                FileName,
                EntityName,
                UserDataPointer) ? 1 : 0;
        }

        /// <summary>
        /// Returns the engine's string for one info code; for example, InfoType 1 is cast to the
        /// code listed as CATINFO_CODE.
        /// </summary>
        public string GetInfo(int SessionId, int InfoType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.GetInfo((ALVIMEX.SDK.CatalogEnum.InfoId)InfoType);
        }

        /// <summary>
        /// The value comes before the info code here. Setting the VAT rate is therefore
        /// SetInfo(session, value, 9), not the other way round.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetInfo(int SessionId, string InfoValue, int InfoType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.SetInfo(InfoValue, (ALVIMEX.SDK.CatalogEnum.InfoId)InfoType);
        }

        /// <summary>
        /// TableID is cast to the engine's table id, and the int result comes straight from the
        /// engine. TableAddLines takes no LineRank, whereas TableInsertLines and TableDeleteLines
        /// take one extra LineRank before NbLines.
        /// </summary>
        public int TableAddLines(int SessionId, int TableID, int ClusterRank, int NbLines)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableAddLines((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, NbLines);
        }

        public int TableInsertLines(int SessionId, int TableID, int ClusterRank, int LineRank, int NbLines)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableInsertLines((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank, NbLines);
        }

        public int TableDeleteLines(int SessionId, int TableID, int ClusterRank, int LineRank, int NbLines)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableDeleteLines((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank, NbLines);
        }

        /// <summary>
        /// Reads one column of one line as text, addressed by table, cluster, line and column rank.
        /// TableSetLineInfo writes the same address and takes the value last.
        /// </summary>
        public string TableGetLineInfo(int SessionId, int TableID, int ClusterRank, int LineRank, int InfoColumnRank)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetLineInfo((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank, InfoColumnRank);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool TableSetLineInfo(int SessionId, int TableID, int ClusterRank, int LineRank, int InfoColumnRank, string InfoValue)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableSetLineInfo((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank, InfoColumnRank, InfoValue);
        }

        /// <summary>
        /// Returns a whole line as a single string, with no column rank involved.
        /// </summary>
        public string TableGetLine(int SessionId, int TableID, int ClusterRank, int LineRank)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetLine((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank);
        }

        /// <summary>
        /// LineRank and BackScan are forwarded unchanged, and the returned rank is the engine's own
        /// answer. TableGetLineRankFromName differs only in matching a name instead of a code.
        /// </summary>
        public int TableGetLineRankFromCode(int SessionId, int TableID, int ClusterRank, int LineRank, string Code, [MarshalAs(UnmanagedType.U1)] bool BackScan)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetLineRankFromCode((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank, Code, BackScan);
        }

        public int TableGetLineRankFromName(int SessionId, int TableID, int ClusterRank, int LineRank, string Name, [MarshalAs(UnmanagedType.U1)] bool BackScan)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetLineRankFromName((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank, LineRank, Name, BackScan);
        }

        /// <summary>
        /// Line count for one cluster of a table. The two calls after it map between cluster ranks
        /// and line ranks using the same TableID cast.
        /// </summary>
        public int TableGetLinesNb(int SessionId, int TableID, int ClusterRank)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetLinesNb((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank);
        }

        public int TableGetClusterRankFromLineRank(int SessionId, int TableID, int LineRank)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetClusterRankFromLineRank((ALVIMEX.SDK.CatalogEnum.TableId)TableID, LineRank);
        }

        public int TableGetFirstLineRankFromClusterRank(int SessionId, int TableID, int ClusterRank)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetFirstLineRankFromClusterRank((ALVIMEX.SDK.CatalogEnum.TableId)TableID, ClusterRank);
        }

        /// <summary>
        /// The column count is asked per table only, without a cluster. TableGetColumnTitle, by
        /// contrast, also takes cluster, line, column count and column rank.
        /// </summary>
        public int TableGetColumnsNb(int SessionId, int TableID)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetColumnsNb((ALVIMEX.SDK.CatalogEnum.TableId)TableID);
        }

        public string TableGetColumnTitle(int SessionId, int TableID, int ClusterRank, int LineRank, int ColumnNb, int ColumnRank)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetColumnTitle((ALVIMEX.SDK.CatalogEnum.TableId)TableID,
              ClusterRank,
              LineRank,
              ColumnNb,
              ColumnRank);
        }

        /// <summary>
        /// Takes a table id and returns the engine's active line rank for that table.
        /// </summary>
        public int TableGetActiveLineRank(int SessionId, int TableID)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetActiveLineRank((ALVIMEX.SDK.CatalogEnum.TableId)TableID);
        }

        /// <summary>
        /// This call and TableSelectionGetLinesNb take no table id. Their result depends only on
        /// state held inside the engine for the current session.
        /// </summary>
        public int TableSelectionGetFirstLineRank(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableSelectionGetFirstLineRank();
        }

        public int TableSelectionGetLinesNb(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableSelectionGetLinesNb();
        }

        /// <summary>
        /// Returns the engine's active table as a plain int. SetActiveTable casts its argument to
        /// the engine's table id and returns the engine's int result.
        /// </summary>
        public int GetActiveTable(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.GetActiveTable();
        }

        public int SetActiveTable(int SessionId, int TableID)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.SetActiveTable((ALVIMEX.SDK.CatalogEnum.TableId)TableID);
        }

        /// <summary>
        /// Returns the engine's loaded flag for the given session as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLoaded(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.IsLoaded();
        }

        /// <summary>
        /// Unlike GetInfo, InfoType is passed on as a plain int without a cast, so CatalogItemInfo
        /// numbers go through exactly as given.
        /// </summary>
        public string TableGetItemInfo(int SessionId, int TableID, int ClusterRank, int LineRank, int InfoType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableGetItemInfo((ALVIMEX.SDK.CatalogEnum.TableId)TableID,
              ClusterRank,
              LineRank,
              InfoType);
        }

        /// <summary>
        /// Same addressing as TableGetItemInfo, with the new value placed before the info code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TableSetItemInfo(int SessionId, int TableID, int ClusterRank, int LineRank, string InfoValue, int InfoType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.TableSetItemInfo((ALVIMEX.SDK.CatalogEnum.TableId)TableID,
                ClusterRank,
                LineRank,
                InfoValue,
                InfoType);
        }

        /// <summary>
        /// Reads a wizard variable by wizard rank and variable name. The setter below puts the
        /// value before the name, as do all AppliCat setters in this class.
        /// </summary>
        public string AppliCatGetVariableInfo(int SessionId, int AppliCatRank, string VariableName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatGetVariableInfo(AppliCatRank, VariableName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatSetVariableInfo(int SessionId, int AppliCatRank, string Value, string VariableName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatSetVariableInfo(AppliCatRank, Value, VariableName);
        }

        /// <summary>
        /// Addresses one option of one control inside one wizard by three ranks, then selects the
        /// setting by keyword.
        /// </summary>
        public string AppliCatControlGetValueKeywordInfo(int SessionId, int AppliCatRank, int ControlRank, int OptionRank, string Keyword)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlGetValueKeywordInfo(
                AppliCatRank,
                ControlRank,
                OptionRank,
                Keyword);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetValueKeywordInfo(int SessionId, int AppliCatRank, int ControlRank, int OptionRank, string Value, string Keyword)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlSetValueKeywordInfo(
                AppliCatRank,
                ControlRank,
                OptionRank,
                Value,
                Keyword);
        }

        /// <summary>
        /// The attribute, style and variable accessors that follow share one pattern: the getter
        /// takes the name last, and the setter inserts the value just before that name.
        /// </summary>
        public string AppliCatControlGetAttributInfo(int SessionId, int AppliCatRank, int ControlRank, string AttributName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlGetAttributInfo(AppliCatRank, ControlRank, AttributName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetAttributInfo(int SessionId, int AppliCatRank, int ControlRank, string Value, string AttributName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlSetAttributInfo(
                AppliCatRank,
                ControlRank,
                Value,
                AttributName);
        }

        public string AppliCatControlGetStyleInfo(int SessionId, int AppliCatRank, int ControlRank, string StyleName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlGetStyleInfo(AppliCatRank, ControlRank, StyleName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetStyleInfo(int SessionId, int AppliCatRank, int ControlRank, string Value, string StyleName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlSetStyleInfo(
                AppliCatRank,
                ControlRank,
                Value,
                StyleName);
        }

        public string AppliCatControlGetVariableInfo(int SessionId, int AppliCatRank, int ControlRank, string VariableName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlGetVariableInfo(AppliCatRank, ControlRank, VariableName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetVariableInfo(int SessionId, int AppliCatRank, int ControlRank, string Value, string VariableName)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AppliCatControlSetVariableInfo(
                AppliCatRank,
                ControlRank,
                Value,
                VariableName);
        }

        /// <summary>
        /// Returns the engine's int cluster rank for a model rank and a finish type string. The
        /// handle-type and family-finish lookups below work the same way.
        /// </summary>
        public int GetClusterRankFromModelFinishType(int SessionId, int ModelRank, string FinishType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.GetClusterRankFromModelFinishType(ModelRank, FinishType);
        }

        public int GetClusterRankFromModelHandleType(int SessionId, int ModelRank, string HandleType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.GetClusterRankFromModelHandleType(ModelRank, HandleType);
        }

        public int GetClusterRankFromFamilyFinishType(int SessionId, int FamilyRank, string FinishType)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.GetClusterRankFromFamilyFinishType(FamilyRank, FinishType);
        }

        /// <summary>
        /// Passes section code, block code and block script to the engine and returns its int
        /// result.
        /// </summary>
        public int AddBlock(int SessionId, string SectionCode, string BlockCode, string BlockScript)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AddBlock(SectionCode, BlockCode, BlockScript);
        }

        /// <summary>
        /// Handing, dimensions and price are all forwarded as integers. Because Price is an int, a
        /// fractional price cannot be passed through this method.
        /// </summary>
        public int AddArticle(int SessionId, string BlockCode, string Reference, int Handing, int Width, int Depth, int Height, int Price)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.AddArticle(BlockCode,
                Reference,
                Handing,
                Width,
                Depth,
                Height,
                Price);
        }

        /// <summary>
        /// Returns the engine's success flag for the dictionary update under the given session.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoUpdate(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoUpdate();
        }

        /// <summary>
        /// Line and column counts give the bounds for the rank-based DicoGetString and
        /// DicoSetString calls.
        /// </summary>
        public int DicoGetLinesNb(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return _catalog.DicoGetLinesNb();
        }

        public int DicoGetColumnsNb(int SessionId)
        {
            this._catalog.SessionId = SessionId;
            return _catalog.DicoGetColumnsNb();
        }

        /// <summary>
        /// Adds a dictionary entry built from an identifier and a key string, returning the
        /// engine's flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoInsertLine(int SessionId, string Ident, string KeyString)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoInsertLine(Ident, KeyString);
        }

        /// <summary>
        /// Positional write by line and column rank; DicoGetString reads the same position.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoSetString(int SessionId, int LineRank, int ColumnRank, string Text)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoSetString(LineRank, ColumnRank, Text);
        }

        public string DicoGetString(int SessionId, int LineRank, int ColumnRank)
        {
            this._catalog.SessionId = SessionId;
            return _catalog.DicoGetString(LineRank, ColumnRank);
        }

        /// <summary>
        /// Addresses the text by line rank and language code instead of a column rank.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoSetStringFromLineRank(int SessionId, int LineRank, string LanguageCode, string Text)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoSetStringFromLineRank(LineRank, LanguageCode, Text);
        }

        public string DicoGetStringFromLineRank(int SessionId, int LineRank, string LanguageCode)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoGetStringFromLineRank(LineRank, LanguageCode);
        }

        /// <summary>
        /// Addresses the text by key string and language code, so no rank is needed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoSetStringFromKey(int SessionId, string KeyString, string LanguageCode, string Text)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoSetStringFromKey(KeyString, LanguageCode, Text);
        }

        public string DicoGetStringFromKey(int SessionId, string KeyString, string LanguageCode)
        {
            this._catalog.SessionId = SessionId;
            return this._catalog.DicoGetStringFromKey(KeyString, LanguageCode);
        }

        public void bel()
        {
        }
    }
}
