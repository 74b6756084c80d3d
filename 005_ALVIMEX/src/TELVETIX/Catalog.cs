/*
 * Exposes a catalog engine to COM clients through one class. Every public method takes a session
 * id, stores it on a single shared inner ALVIMEX.SDK.Catalog, then forwards the remaining
 * arguments to the inner method of the same name and returns its result unchanged or lightly
 * converted. Because the session id lives on that one inner object, each call re-selects it before
 * doing any work, and only the inner catalog's own state carries over between calls. Integer
 * arguments from COM are cast straight to SDK enum types, boolean results are marshaled as single
 * bytes, the nested enums give names to integer codes, and Dispose releases the inner catalog.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ALVIMEX.SDK;

namespace TELVETIX
{
    /// <summary>
    /// Registered for COM under a fixed class id, so clients and registry entries find this class
    /// by that id; changing the Guid value would leave existing registrations pointing at nothing.
    /// The only instance state is the _catalog field, and every method reads and writes it.
    /// </summary>
    [ComVisible(true)]
    [Guid("FD8B1A33-9C10-461F-8559-EC7994559CA7")]
    public class Catalog :IDisposable
    {
        /// <summary>
        /// The one inner catalog that every method delegates to; readonly means it can only be
        /// assigned during construction, while its SessionId property is overwritten at the start
        /// of every call. Dispose releases it through IDisposable.
        /// </summary>
        private readonly ALVIMEX.SDK.Catalog _catalog = new ALVIMEX.SDK.Catalog();

        /// <summary>
        /// Starts a new catalog from a base catalog file. Measurement and CatalogType arrive as
        /// plain ints and are cast to CatalogEnum.UnitId and CatalogEnum.Type; a C# enum cast never
        /// checks range, so an undefined number such as 99 reaches the SDK unchanged. The U1 return
        /// attribute makes COM see a one-byte result, 1 for true and 0 for false, instead of the
        /// default wider boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileNew(Int64 SessionId, string BaseCatalogFileName, int Measurement, int CatalogType)
        {
            // Must come before the forwarded call: the inner catalog is shared by every caller of
            // this object, and the call runs under whatever SessionId it holds at that moment.
            // Swapping these two lines would run the work under the session left by the previous
            // call. Every method below repeats this step for the same reason.
            _catalog.SessionId = SessionId;
            return _catalog.FileNew(BaseCatalogFileName, (CatalogEnum.UnitId)Measurement, (CatalogEnum.Type)CatalogType);
        }

        /// <summary>
        /// Loads a catalog file and passes the password through exactly as given; this layer
        /// reports the outcome only as the boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileLoad(Int64 SessionId, string CatalogFileName, string Password)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileLoad(CatalogFileName, Password);
        }

        /// <summary>
        /// Nothing in this class catches exceptions, so an exception thrown by the inner save
        /// escapes to the COM caller as a failure HRESULT, not as a false return.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileSave(Int64 SessionId, string CatalogFileName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileSave(CatalogFileName);
        }

        /// <summary>
        /// Renders one article, chosen by ArticleRank, to an image file. Opened is an int turned
        /// into a bool by Convert.ToBoolean, so 0 gives false and any other value, such as 1 or -1,
        /// gives true. ViewMode is cast unchecked to SceneEnum.ViewMode. Transparent crosses COM as
        /// one byte, matching its U1 attribute. The colour string, resolution, JPEG quality and
        /// anti-aliasing pass through untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportImage(Int64 SessionId,
                                    int ArticleRank,
                                    int Opened,
                                    int ViewMode,
                                    string ImageFileName,
                                    int XRes,
                                    int YRes,
                                    string BackGroundColor,
                                    [MarshalAs(UnmanagedType.U1)] bool Transparent,
                                    int JPEGQuality,
                                    int AntiAliasing)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportImage(ArticleRank, Convert.ToBoolean(Opened), (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
        }
 
        /// <summary>
        /// Exports a model image described by two strings, a finish-type list and a finish list;
        /// this layer does not parse either one and hands both straight to the inner catalog, along
        /// with the resolution and quality settings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportModelImage(Int64 SessionId,
                                         string FinishTypesList,
                                         string FinishesList,
                                         string ImageFileName,
                                         Int32 XRes,
                                         Int32 YRes,
                                         Int32 JPEGQuality,
                                         Int32 AntiAliasing)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportModelImage(FinishTypesList, FinishesList, ImageFileName, XRes, YRes, JPEGQuality, AntiAliasing);
        }

        /// <summary>
        /// Exports a family finish image selected by three ranks (finish type, finish, texture)
        /// plus a width and depth. None of the ints is range-checked here; each one is forwarded as
        /// received.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportFamilyFinishImage(Int64 SessionId,
                                                int FinishTypeRank,
                                                int FinishRank,
                                                int TextureRank,
                                                Int32 Width,
                                                Int32 Depth,
                                                string ImageFileName,
                                                Int32 XRes,
                                                Int32 YRes,
                                                Int32 JPEGQuality,
                                                Int32 AntiAliasing)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportFamilyFinishImage(FinishTypeRank, FinishRank, TextureRank, Width, Depth, ImageFileName, XRes, YRes, JPEGQuality, AntiAliasing);
        }

        /// <summary>
        /// Has the same argument shape as FileExportFamilyFinishImage but forwards to the
        /// model-finish export, so the same ranks are interpreted by that inner method instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportModelFinishImage(Int64 SessionId,
                                               int FinishTypeRank,
                                               int FinishRank,
                                               int TextureRank,
                                               Int32 Width,
                                               Int32 Depth,
                                               string ImageFileName,
                                               Int32 XRes,
                                               Int32 YRes,
                                               Int32 JPEGQuality,
                                               Int32 AntiAliasing)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportModelFinishImage(FinishTypeRank, FinishRank, TextureRank, Width, Depth, ImageFileName, XRes, YRes, JPEGQuality, AntiAliasing);
        }

        /// <summary>
        /// Writes the resource selected by LineRank to ResourceFileName; no table id is passed, so
        /// the line rank alone picks the source.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportResource(Int64 SessionId,
                                       int LineRank,
                                       string ResourceFileName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportResource(LineRank, ResourceFileName);
        }

        /// <summary>
        /// WithBlockName is a one-byte COM boolean passed straight through. This export and
        /// FileImportPrices below both take a prices file name and report only success or failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportPrices(Int64 SessionId,
                                     string PricesFileName,
                                     [MarshalAs(UnmanagedType.U1)] bool WithBlockName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportPrices(PricesFileName, WithBlockName);
        }

        /// <summary>
        /// Reads prices back from a file. Like every method here, it acts on whichever catalog the
        /// given session selects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileImportPrices(Int64 SessionId,
                                     string PricesFileName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileImportPrices(PricesFileName);
        }

        /// <summary>
        /// Unlike FileExportResource, no rank is passed; ResourceFileName alone names the resource,
        /// and IfNewerOnly is forwarded unchanged as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileExportResourceFromName(Int64 SessionId,
                                               string ResourceFileName,
                                               [MarshalAs(UnmanagedType.U1)] bool IfNewerOnly)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileExportResourceFromName(ResourceFileName, IfNewerOnly);
        }

        /// <summary>
        /// Mirrors FileExportResourceFromName in the import direction, with the same file-name and
        /// IfNewerOnly arguments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileImportResource(Int64 SessionId,
                                       string ResourceFileName,
                                       [MarshalAs(UnmanagedType.U1)] bool IfNewerOnly)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileImportResource(ResourceFileName, IfNewerOnly);
        }

        /// <summary>
        /// The only file method that returns an int. The inner boolean is folded by the conditional
        /// into exactly 1 or 0, so a caller never sees any other value. UserDataPointer is a 32-bit
        /// integer passed through as is.
        /// </summary>
        public int FileImport3D(Int64 SessionId,
                                string FileName,
                                string EntityName,
                                Int32 UserDataPointer)
        {
            _catalog.SessionId = SessionId;
            return _catalog.FileImport3D(FileName, EntityName, UserDataPointer) ? 1 : 0;
        }

        /// <summary>
        /// Reads one catalog property by number. InfoType is cast to CatalogEnum.InfoId without a
        /// check; a caller can pass a member of the nested CatalogInfoId enum cast to int.
        /// </summary>
        public string GetInfo(Int64 SessionId,
                               Int32 InfoType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.GetInfo((CatalogEnum.InfoId)InfoType);
        }

        /// <summary>
        /// The value comes before the info type, the same order the inner SetInfo takes; because
        /// one is a string and the other an Int32, a late-bound caller that swaps them gets a type
        /// mismatch instead of a silent wrong write.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetInfo(Int64 SessionId,
                            string InfoValue,
                            Int32 InfoType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.SetInfo(InfoValue, (CatalogEnum.InfoId)InfoType);
        }

        /// <summary>
        /// Adds NbLines lines to cluster ClusterRank of table TableID. TableID is cast unchecked to
        /// CatalogEnum.TableId, and the inner int result is returned unchanged; this layer gives it
        /// no meaning of its own.
        /// </summary>
        public int TableAddLines(Int64 SessionId,
                                 int TableID,
                                 int ClusterRank,
                                 int NbLines)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableAddLines((CatalogEnum.TableId)TableID, ClusterRank, NbLines);
        }

        /// <summary>
        /// Like TableAddLines but with an extra LineRank argument placed before the count.
        /// TableDeleteLines below takes the identical argument order: table, cluster, line, count.
        /// </summary>
        public int TableInsertLines(Int64 SessionId,
                                    int TableID,
                                    int ClusterRank,
                                    int LineRank,
                                    int NbLines)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableInsertLines((CatalogEnum.TableId)TableID, ClusterRank, LineRank, NbLines);
        }

        /// <summary>
        /// Removes NbLines lines using the same table, cluster and line coordinates as
        /// TableInsertLines; the int result is returned as the inner catalog gives it.
        /// </summary>
        public int TableDeleteLines(Int64 SessionId,
                                    int TableID,
                                    int ClusterRank,
                                    int LineRank,
                                    int NbLines)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableDeleteLines((CatalogEnum.TableId)TableID, ClusterRank, LineRank, NbLines);
        }

        /// <summary>
        /// Reads a single column of one line as a string. InfoColumnRank picks the column, and
        /// TableSetLineInfo below takes the same four coordinates followed by the new value.
        /// </summary>
        public String TableGetLineInfo(Int64 SessionId,
                                      int TableID,
                                      int ClusterRank,
                                      int LineRank,
                                      int InfoColumnRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetLineInfo((CatalogEnum.TableId)TableID, ClusterRank, LineRank, InfoColumnRank);
        }

        /// <summary>
        /// Writes InfoValue into one column of one line. The value comes last here, unlike SetInfo
        /// and TableSetItemInfo, where the value precedes the type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TableSetLineInfo(Int64 SessionId,
                                     int TableID,
                                     int ClusterRank,
                                     int LineRank,
                                     int InfoColumnRank,
                                     string InfoValue)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableSetLineInfo((CatalogEnum.TableId)TableID, ClusterRank, LineRank, InfoColumnRank, InfoValue);
        }

        /// <summary>
        /// Returns a whole line as one string, addressed by table, cluster and line rank, with no
        /// column argument.
        /// </summary>
        public String TableGetLine(Int64 SessionId,
                                  int TableID,
                                  int ClusterRank,
                                  int LineRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetLine((CatalogEnum.TableId)TableID, ClusterRank, LineRank);
        }

        /// <summary>
        /// Looks up a line rank by code. The cluster rank, line rank and BackScan flag are
        /// forwarded untouched, and BackScan crosses COM as one byte because of its U1 attribute.
        /// </summary>
        public int TableGetLineRankFromCode(Int64 SessionId,
                                           int TableID,
                                           int ClusterRank,
                                           int LineRank,
                                           string Code,
                                           [MarshalAs(UnmanagedType.U1)] bool BackScan)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetLineRankFromCode((CatalogEnum.TableId)TableID, ClusterRank, LineRank, Code, BackScan);
        }

        /// <summary>
        /// Same shape as TableGetLineRankFromCode, but the lookup key is a name instead of a code.
        /// </summary>
        public int TableGetLineRankFromName(Int64 SessionId,
                                            int TableID,
                                            int ClusterRank,
                                            int LineRank,
                                            string Name,
                                            [MarshalAs(UnmanagedType.U1)] bool BackScan)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetLineRankFromName((CatalogEnum.TableId)TableID, ClusterRank, LineRank, Name, BackScan);
        }

        /// <summary>
        /// Counts lines for one table and cluster; the count is whatever the inner catalog returns
        /// for the current session.
        /// </summary>
        public int TableGetLinesNb(Int64 SessionId,
                                   int TableID,
                                   int ClusterRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetLinesNb((CatalogEnum.TableId)TableID, ClusterRank);
        }

        /// <summary>
        /// Converts a line rank into its cluster rank; TableGetFirstLineRankFromClusterRank below
        /// goes the other way. Both forward their ints with no checks.
        /// </summary>
        public int TableGetClusterRankFromLineRank(Int64 SessionId,
                                                   int TableID,
                                                   int LineRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetClusterRankFromLineRank((CatalogEnum.TableId)TableID, LineRank);
        }

        /// <summary>
        /// Given a cluster, returns the rank of its first line, the reverse of
        /// TableGetClusterRankFromLineRank.
        /// </summary>
        public int TableGetFirstLineRankFromClusterRank(Int64 SessionId,
                                                        int TableID,
                                                        int ClusterRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetFirstLineRankFromClusterRank((CatalogEnum.TableId)TableID, ClusterRank);
        }

        /// <summary>
        /// Takes only a table id, with no cluster or line, so the column count is per table.
        /// </summary>
        public int TableGetColumnsNb(Int64 SessionId,
                                     int TableID)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetColumnsNb((CatalogEnum.TableId)TableID);
        }

        /// <summary>
        /// Forwards both ColumnNb and ColumnRank, together with the table, cluster and line, to
        /// fetch one column title.
        /// </summary>
        public String TableGetColumnTitle(Int64 SessionId,
                                         int TableID,
                                         int ClusterRank,
                                         int LineRank,
                                         int ColumnNb,
                                         int ColumnRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetColumnTitle((CatalogEnum.TableId)TableID, ClusterRank, LineRank, ColumnNb, ColumnRank);
        }

        /// <summary>
        /// Reads the active line of the given table; the table id goes through the same unchecked
        /// cast as the other table methods.
        /// </summary>
        public int TableGetActiveLineRank(Int64 SessionId,
                                          int TableID)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetActiveLineRank((CatalogEnum.TableId)TableID);
        }

        /// <summary>
        /// Takes no table id: the session id is the only selector, so the result depends on
        /// whatever selection the inner catalog holds for that session.
        /// </summary>
        public int TableSelectionGetFirstLineRank(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableSelectionGetFirstLineRank();
        }

        /// <summary>
        /// Pairs with TableSelectionGetFirstLineRank to describe the current selection as a first
        /// rank and a line count.
        /// </summary>
        public int TableSelectionGetLinesNb(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableSelectionGetLinesNb();
        }

        /// <summary>
        /// Returns the active table as a plain int, where SetActiveTable below takes one and casts
        /// it to CatalogEnum.TableId.
        /// </summary>
        public int GetActiveTable(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.GetActiveTable();
        }

        /// <summary>
        /// Changes the active table for the session and returns the inner int result unchanged.
        /// </summary>
        public int SetActiveTable(Int64 SessionId,
                                  int TableID)
        {
            _catalog.SessionId = SessionId;
            return _catalog.SetActiveTable((CatalogEnum.TableId)TableID);
        }

        /// <summary>
        /// Because SessionId is set first, the answer describes the session passed in, not the one
        /// used by an earlier call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLoaded(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.IsLoaded();
        }

        /// <summary>
        /// InfoType stays an int and is forwarded without a cast, unlike TableID; the nested
        /// CatalogItemInfo enum gives names for numbers of this kind.
        /// </summary>
        public string TableGetItemInfo(Int64 SessionId,
                                       int TableID,
                                       int ClusterRank,
                                       int LineRank,
                                       int InfoType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableGetItemInfo((CatalogEnum.TableId)TableID, ClusterRank, LineRank, InfoType);
        }

        /// <summary>
        /// The value comes before the info type, matching SetInfo. InfoType again travels as a bare
        /// int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TableSetItemInfo(Int64 SessionId,
                                     int TableID,
                                     int ClusterRank,
                                     int LineRank,
                                     string InfoValue,
                                     int InfoType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.TableSetItemInfo((CatalogEnum.TableId)TableID, ClusterRank, LineRank, InfoValue, InfoType);
        }

        /// <summary>
        /// Reads a variable of the wizard at AppliCatRank by name. The AppliCat getters all take a
        /// name or keyword last and return a string.
        /// </summary>
        public string AppliCatGetVariableInfo(Int64 SessionId,
                                              int AppliCatRank,
                                              string VariableName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatGetVariableInfo(AppliCatRank, VariableName);
        }

        /// <summary>
        /// All AppliCat setters put Value just before the name or keyword, so each getter and
        /// setter pair differs only by that inserted argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatSetVariableInfo(Int64 SessionId,
                                            int AppliCatRank,
                                            string Value,
                                            string VariableName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatSetVariableInfo(AppliCatRank, Value, VariableName);
        }

        /// <summary>
        /// Addresses one option of one control of one wizard by three ranks, then reads the entry
        /// for Keyword.
        /// </summary>
        public string AppliCatControlGetValueKeywordInfo(Int64 SessionId,
                                                         int AppliCatRank,
                                                         int ControlRank,
                                                         int OptionRank,
                                                         string Keyword)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlGetValueKeywordInfo(AppliCatRank, ControlRank, OptionRank, Keyword);
        }

        /// <summary>
        /// Writes Value for Keyword at the same three ranks used by
        /// AppliCatControlGetValueKeywordInfo.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetValueKeywordInfo(Int64 SessionId,
                                                       int AppliCatRank,
                                                       int ControlRank,
                                                       int OptionRank,
                                                       string Value,
                                                       string Keyword)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlSetValueKeywordInfo(AppliCatRank, ControlRank, OptionRank, Value, Keyword);
        }

        /// <summary>
        /// Reads a named attribute of one wizard control; the attribute name is passed through as
        /// spelled.
        /// </summary>
        public string AppliCatControlGetAttributInfo(Int64 SessionId,
                                                     int AppliCatRank,
                                                     int ControlRank,
                                                     string AttributName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlGetAttributInfo(AppliCatRank, ControlRank, AttributName);
        }

        /// <summary>
        /// Setter counterpart of AppliCatControlGetAttributInfo, with Value inserted before the
        /// attribute name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetAttributInfo(Int64 SessionId,
                                                   int AppliCatRank,
                                                   int ControlRank,
                                                   string Value,
                                                   string AttributName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlSetAttributInfo(AppliCatRank, ControlRank, Value, AttributName);
        }

        /// <summary>
        /// Reads a named style entry of one wizard control, addressed by wizard rank and control
        /// rank.
        /// </summary>
        public string AppliCatControlGetStyleInfo(Int64 SessionId,
                                                  int AppliCatRank,
                                                  int ControlRank,
                                                  string StyleName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlGetStyleInfo(AppliCatRank, ControlRank, StyleName);
        }

        /// <summary>
        /// Writes a style entry, using the same two ranks as the getter, with Value before
        /// StyleName.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetStyleInfo(Int64 SessionId,
                                                int AppliCatRank,
                                                int ControlRank,
                                                string Value,
                                                string StyleName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlSetStyleInfo(AppliCatRank, ControlRank, Value, StyleName);
        }

        /// <summary>
        /// Control-level variable read; unlike AppliCatGetVariableInfo, it takes a ControlRank as
        /// well as the wizard rank.
        /// </summary>
        public string AppliCatControlGetVariableInfo(Int64 SessionId,
                                                     int AppliCatRank,
                                                     int ControlRank,
                                                     string VariableName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlGetVariableInfo(AppliCatRank, ControlRank, VariableName);
        }

        /// <summary>
        /// Control-level variable write, with Value before VariableName like the other AppliCat
        /// setters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AppliCatControlSetVariableInfo(Int64 SessionId,
                                                   int AppliCatRank,
                                                   int ControlRank,
                                                   string Value,
                                                   string VariableName)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AppliCatControlSetVariableInfo(AppliCatRank, ControlRank, Value, VariableName);
        }

        /// <summary>
        /// Turns a model rank and a finish-type string into a cluster rank, returned unchanged from
        /// the inner catalog.
        /// </summary>
        public int GetClusterRankFromModelFinishType(Int64 SessionId,
                                                     int ModelRank,
                                                     string FinishType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.GetClusterRankFromModelFinishType(ModelRank, FinishType);
        }

        /// <summary>
        /// Same lookup as GetClusterRankFromModelFinishType, keyed by a handle-type string instead
        /// of a finish type.
        /// </summary>
        public int GetClusterRankFromModelHandleType(Int64 SessionId,
                                                     int ModelRank,
                                                     string HandleType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.GetClusterRankFromModelHandleType(ModelRank, HandleType);
        }

        /// <summary>
        /// Keyed by a family rank instead of a model rank; the finish-type string is forwarded
        /// untouched.
        /// </summary>
        public int GetClusterRankFromFamilyFinishType(Int64 SessionId,
                                                      int FamilyRank,
                                                      string FinishType)
        {
            _catalog.SessionId = SessionId;
            return _catalog.GetClusterRankFromFamilyFinishType(FamilyRank, FinishType);
        }

        /// <summary>
        /// Adds a block with its script under a section code and returns the inner int result as
        /// is.
        /// </summary>
        public int AddBlock(Int64 SessionId,
                            string SectionCode,
                            string BlockCode,
                            string BlockScript)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AddBlock(SectionCode, BlockCode, BlockScript);
        }

        /// <summary>
        /// Dimensions and price are plain ints; Handing is forwarded as an int with no enum cast,
        /// unlike the table and info ids elsewhere.
        /// </summary>
        public int AddArticle(Int64 SessionId,
                              string BlockCode,
                              string Reference,
                              int Handing,
                              int Width,
                              int Depth,
                              int Height,
                              int Price)
        {
            _catalog.SessionId = SessionId;
            return _catalog.AddArticle(BlockCode, Reference, Handing, Width, Depth, Height, Price);
        }

        /// <summary>
        /// Returns only success or failure from the inner dictionary update.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoUpdate(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoUpdate();
        }

        /// <summary>
        /// Line count of the translation dictionary; together with DicoGetColumnsNb it gives the
        /// bounds for DicoGetString and DicoSetString.
        /// </summary>
        public int DicoGetLinesNb(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoGetLinesNb();
        }

        public int DicoGetColumnsNb(Int64 SessionId)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoGetColumnsNb();
        }

        /// <summary>
        /// Inserts a dictionary line identified by Ident and KeyString, both forwarded as given.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoInsertLine(Int64 SessionId,
                                   string Ident,
                                   string KeyString)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoInsertLine(Ident, KeyString);
        }

        /// <summary>
        /// Addresses a dictionary cell by line and column rank. The FromLineRank and FromKey
        /// variants below replace the column with a language code, and the line rank with a key.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoSetString(Int64 SessionId,
                                  int LineRank,
                                  int ColumnRank,
                                  string Text)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoSetString(LineRank, ColumnRank, Text);
        }

        /// <summary>
        /// Reads back a cell written by DicoSetString, using the same line and column ranks.
        /// </summary>
        public string DicoGetString(Int64 SessionId,
                                   int LineRank,
                                   int ColumnRank)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoGetString(LineRank, ColumnRank);
        }

        /// <summary>
        /// Same line addressing as DicoSetString, but the column is chosen by LanguageCode instead
        /// of a rank.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoSetStringFromLineRank(Int64 SessionId,
                                              int LineRank,
                                              string LanguageCode,
                                              string Text)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoSetStringFromLineRank(LineRank, LanguageCode, Text);
        }

        /// <summary>
        /// Reads by line rank and language code, the counterpart of DicoSetStringFromLineRank.
        /// </summary>
        public string DicoGetStringFromLineRank(Int64 SessionId,
                                               int LineRank,
                                               string LanguageCode)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoGetStringFromLineRank(LineRank, LanguageCode);
        }

        /// <summary>
        /// Addresses the line by KeyString instead of by rank, so a caller needs no prior lookup of
        /// the line number.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DicoSetStringFromKey(Int64 SessionId,
                                         string KeyString,
                                         string LanguageCode,
                                         string Text)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoSetStringFromKey(KeyString, LanguageCode, Text);
        }

        /// <summary>
        /// Reads by key and language code, mirroring DicoSetStringFromKey.
        /// </summary>
        public string DicoGetStringFromKey(Int64 SessionId,
                                          string KeyString,
                                          string LanguageCode)
        {
            _catalog.SessionId = SessionId;
            return _catalog.DicoGetStringFromKey(KeyString, LanguageCode);
        }   
        public void bwx()
        {
        }

        /// <summary>
        /// Numbered consecutively from 1 to 20 with no member for 0, so
        /// default(AppliCatControlInfoRank) is not a named value.
        /// </summary>
        public enum AppliCatControlInfoRank
        {
            APCTCTRLINFORANK_MASK = 1,
            APCTCTRLINFORANK_GROUPNUMBER = 2,
            APCTCTRLINFORANK_TYPE = 3,
            APCTCTRLINFORANK_CODE = 4,
            APCTCTRLINFORANK_TEXT = 5,
            APCTCTRLINFORANK_VALUE = 6,
            APCTCTRLINFORANK_ATTRIBUTS = 7,
            APCTCTRLINFORANK_STYLE = 8,
            APCTCTRLINFORANK_VARIABLES = 9,
            APCTCTRLINFORANK_ACTIONS = 10,
            APCTCTRLINFORANK_LEFTPERCENTS = 11,
            APCTCTRLINFORANK_LEFTPIXELS = 12,
            APCTCTRLINFORANK_TOPPERCENTS = 13,
            APCTCTRLINFORANK_TOPPIXELS = 14,
            APCTCTRLINFORANK_WIDTHPERCENTS = 15,
            APCTCTRLINFORANK_WIDTHPIXELS = 16,
            APCTCTRLINFORANK_HEIGHTPERCENTS = 17,
            APCTCTRLINFORANK_HEIGHTPIXELS = 18,
            APCTCTRLINFORANK_GRAYED = 19,
            APCTCTRLINFORANK_HIDDEN = 20
        }

        /// <summary>
        /// Its only member has the value 0, which is also the enum's default.
        /// </summary>
        public enum CatalogClusterRankType
        {
            CLUSTER_FROM_ITEM = 0
        }

        /// <summary>
        /// Declared out of numeric order and with gaps (0 to 33, then values in the 1000s, 2000s
        /// and 3003). Enum.GetValues returns members sorted by value, not in declaration order, so
        /// code iterating this enum sees CATINFO_NAME first.
        /// </summary>
        public enum CatalogInfoId
        {
            CATINFO_FILENAME = 28,
            CATINFO_FILENAMEWITHPATH = 29,
            CATINFO_NAME = 0,
            CATINFO_CODE = 1,
            CATINFO_CURRENCY = 2,
            CATINFO_PASSWORD = 10,
            CATINFO_TYPERANK = 5,
            CATINFO_TYPE = 6,
            CATINFO_SUBTYPERANK = 7,
            CATINFO_SUBTYPE = 8,
            CATINFO_BASECATALOG = 2008,
            CATINFO_LANGUAGE = 17,
            CATINFO_UNITRANK = 14,
            CATINFO_UNIT = 15,
            CATINFO_PRICETYPE = 18,
            CATINFO_VATINCLUDED = 1008,
            CATINFO_VATRATE = 9,
            CATINFO_CREATIONDATE = 19,
            CATINFO_CREATIONTIME = 25,
            CATINFO_MODIFICATIONDATE = 20,
            CATINFO_MODIFICATIONTIME = 26,
            CATINFO_STARTVALIDITYDATE = 21,
            CATINFO_STARTVALIDITYDATE_ON = 2010,
            CATINFO_ENDVALIDITYDATE = 22,
            CATINFO_ENDVALIDITYDATE_ON = 2011,
            CATINFO_SELLINGPRICESWOPW = 3003,
            CATINFO_XML = 24,
            CATINFO_ISCOMPLEMENTARYCATALOG = 1007,
            CATINFO_ISBASECATALOG = 2012,
            CATINFO_ASSCODE = 27,
            CATINFO_BASECATALOGDATE = 30,
            CATINFO_BASECATALOGTIME = 31,
            CATINFO_WEBCATALOG_URL = 32,
            CATINFO_WEBFINISHES_URL = 33
        }

        /// <summary>
        /// Values run from 0 to 8 with no gaps; the item methods above take these as the bare
        /// InfoType int.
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
            ITEMINFO_HAS3DENTITY = 8
        }

        /// <summary>
        /// Covers table numbers 0 to 25 and matches CatalogueTableId value for value, with the
        /// wizard names here standing where CatalogueTableId uses its applicat names.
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
            CATTABLE_WIZARDDATA = 25
        }

        /// <summary>
        /// Shares its name with FileNew's CatalogType parameter, which takes a plain int rather
        /// than this enum.
        /// </summary>
        public enum CatalogType
        {
            CATTYPE_NORMAL = 0,
            CATTYPE_BASE = 1
        }

        /// <summary>
        /// Declared out of numeric order: the two extra millimetre entries are 8 and 9, after the
        /// inch entries 2 to 5, so sorting by value interleaves them differently from the
        /// declaration.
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
            CATUNIT_INCHFRACT8 = 5
        }

        /// <summary>
        /// Same numbers as CatalogTableId under different names, so either enum cast to int gives
        /// the same TableID.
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
            CATALOGTABLE_APPLICATS = 21,
            CATALOGTABLE_APPLICATCONTROLS = 22,
            CATALOGTABLE_APPLICATRULES = 23,
            CATALOGTABLE_APPLICATDATATYPES = 24,
            CATALOGTABLE_APPLICATDATA = 25
        }

        #region IDisposable members

        /// <summary>
        /// Standard dispose pattern: only the disposing true path releases the inner catalog, and
        /// the cast reaches Dispose through the interface even if the SDK type implements it
        /// explicitly.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases the inner object only when called from Dispose(), not from a finalizer
            // path, where other managed objects may already be gone.
            if (disposing)
            {
                ((IDisposable)_catalog).Dispose();  //Cleanup of managed resources
            }
        }

        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization. This class declares no finalizer,
        /// so SuppressFinalize only affects a subclass that adds one.
        /// </summary>
        public void Dispose()  //Implement IDisposable
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
