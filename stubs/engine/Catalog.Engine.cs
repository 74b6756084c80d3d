/*
 * Stand-in for the host program's native side (not the host itself): the engine members of
 * ALVIMEX.SDK.Catalog. Each forwards to the session's CatalogDoc in the host model (EngineCall.Run),
 * which also writes the call and its result to the session's log when the session logs calls.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Catalog
    {
        public int AddArticle(string a0, string a1, int a2, int a3, int a4, int a5, int a6)
        {
            return EngineCall.Run(p, _sessionId, "AddArticle", s => s.Catalog.AddArticle(a0, a1, a2, a3, a4, a5, a6), a0, a1, a2, a3, a4, a5, a6);
        }

        public int AddBlock(string a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "AddBlock", s => s.Catalog.AddBlock(a0, a1, a2), a0, a1, a2);
        }

        public string AppliCatControlGetAttributInfo(int a0, int a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlGetAttributInfo", s => s.Catalog.AppliCatControlGetAttributInfo(a0, a1, a2), a0, a1, a2);
        }

        public string AppliCatControlGetStyleInfo(int a0, int a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlGetStyleInfo", s => s.Catalog.AppliCatControlGetStyleInfo(a0, a1, a2), a0, a1, a2);
        }

        public string AppliCatControlGetValueKeywordInfo(int a0, int a1, int a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlGetValueKeywordInfo", s => s.Catalog.AppliCatControlGetValueKeywordInfo(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public string AppliCatControlGetVariableInfo(int a0, int a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlGetVariableInfo", s => s.Catalog.AppliCatControlGetVariableInfo(a0, a1, a2), a0, a1, a2);
        }

        public bool AppliCatControlSetAttributInfo(int a0, int a1, string a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlSetAttributInfo", s => s.Catalog.AppliCatControlSetAttributInfo(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool AppliCatControlSetStyleInfo(int a0, int a1, string a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlSetStyleInfo", s => s.Catalog.AppliCatControlSetStyleInfo(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool AppliCatControlSetValueKeywordInfo(int a0, int a1, int a2, string a3, string a4)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlSetValueKeywordInfo", s => s.Catalog.AppliCatControlSetValueKeywordInfo(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public bool AppliCatControlSetVariableInfo(int a0, int a1, string a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatControlSetVariableInfo", s => s.Catalog.AppliCatControlSetVariableInfo(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public string AppliCatGetVariableInfo(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatGetVariableInfo", s => s.Catalog.AppliCatGetVariableInfo(a0, a1), a0, a1);
        }

        public bool AppliCatSetVariableInfo(int a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "AppliCatSetVariableInfo", s => s.Catalog.AppliCatSetVariableInfo(a0, a1, a2), a0, a1, a2);
        }

        public int DicoGetColumnsNb()
        {
            return EngineCall.Run(p, _sessionId, "DicoGetColumnsNb", s => s.Catalog.DicoGetColumnsNb());
        }

        public int DicoGetLinesNb()
        {
            return EngineCall.Run(p, _sessionId, "DicoGetLinesNb", s => s.Catalog.DicoGetLinesNb());
        }

        public string DicoGetString(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "DicoGetString", s => s.Catalog.DicoGetString(a0, a1), a0, a1);
        }

        public string DicoGetStringFromKey(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "DicoGetStringFromKey", s => s.Catalog.DicoGetStringFromKey(a0, a1), a0, a1);
        }

        public string DicoGetStringFromLineRank(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "DicoGetStringFromLineRank", s => s.Catalog.DicoGetStringFromLineRank(a0, a1), a0, a1);
        }

        public bool DicoInsertLine(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "DicoInsertLine", s => s.Catalog.DicoInsertLine(a0, a1), a0, a1);
        }

        public bool DicoSetString(int a0, int a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "DicoSetString", s => s.Catalog.DicoSetString(a0, a1, a2), a0, a1, a2);
        }

        public bool DicoSetStringFromKey(string a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "DicoSetStringFromKey", s => s.Catalog.DicoSetStringFromKey(a0, a1, a2), a0, a1, a2);
        }

        public bool DicoSetStringFromLineRank(int a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "DicoSetStringFromLineRank", s => s.Catalog.DicoSetStringFromLineRank(a0, a1, a2), a0, a1, a2);
        }

        public bool DicoUpdate()
        {
            return EngineCall.Run(p, _sessionId, "DicoUpdate", s => s.Catalog.DicoUpdate());
        }

        public bool FileExportFamilyFinishImage(int a0, int a1, int a2, int a3, int a4, string a5, int a6, int a7, int a8, int a9)
        {
            return EngineCall.Run(p, _sessionId, "FileExportFamilyFinishImage", s => s.Catalog.FileExportFamilyFinishImage(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9);
        }

        public bool FileExportImage(int a0, bool a1, SceneEnum.ViewMode a2, string a3, int a4, int a5, string a6, bool a7, int a8, int a9)
        {
            return EngineCall.Run(p, _sessionId, "FileExportImage", s => s.Catalog.FileExportImage(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9);
        }

        public bool FileExportModelFinishImage(int a0, int a1, int a2, int a3, int a4, string a5, int a6, int a7, int a8, int a9)
        {
            return EngineCall.Run(p, _sessionId, "FileExportModelFinishImage", s => s.Catalog.FileExportModelFinishImage(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9);
        }

        public bool FileExportModelImage(string a0, string a1, string a2, int a3, int a4, int a5, int a6)
        {
            return EngineCall.Run(p, _sessionId, "FileExportModelImage", s => s.Catalog.FileExportModelImage(a0, a1, a2, a3, a4, a5, a6), a0, a1, a2, a3, a4, a5, a6);
        }

        public bool FileExportPrices(string a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "FileExportPrices", s => s.Catalog.FileExportPrices(a0, a1), a0, a1);
        }

        public bool FileExportResource(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "FileExportResource", s => s.Catalog.FileExportResource(a0, a1), a0, a1);
        }

        public bool FileExportResourceFromName(string a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "FileExportResourceFromName", s => s.Catalog.FileExportResourceFromName(a0, a1), a0, a1);
        }

        public bool FileImport3D(string a0, string a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "FileImport3D", s => s.Catalog.FileImport3D(a0, a1, a2), a0, a1, a2);
        }

        public bool FileImportPrices(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileImportPrices", s => s.Catalog.FileImportPrices(a0), a0);
        }

        public bool FileImportResource(string a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "FileImportResource", s => s.Catalog.FileImportResource(a0, a1), a0, a1);
        }

        public bool FileLoad(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "FileLoad", s => s.Catalog.FileLoad(a0, a1), a0, a1);
        }

        public bool FileNew(string a0, CatalogEnum.UnitId a1, CatalogEnum.Type a2)
        {
            return EngineCall.Run(p, _sessionId, "FileNew", s => s.Catalog.FileNew(a0, a1, a2), a0, a1, a2);
        }

        public bool FileSave(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileSave", s => s.Catalog.FileSave(a0), a0);
        }

        public int GetActiveTable()
        {
            return EngineCall.Run(p, _sessionId, "GetActiveTable", s => s.Catalog.GetActiveTable());
        }

        public int GetClusterRankFromFamilyFinishType(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "GetClusterRankFromFamilyFinishType", s => s.Catalog.GetClusterRankFromFamilyFinishType(a0, a1), a0, a1);
        }

        public int GetClusterRankFromModelFinishType(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "GetClusterRankFromModelFinishType", s => s.Catalog.GetClusterRankFromModelFinishType(a0, a1), a0, a1);
        }

        public int GetClusterRankFromModelHandleType(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "GetClusterRankFromModelHandleType", s => s.Catalog.GetClusterRankFromModelHandleType(a0, a1), a0, a1);
        }

        public string GetInfo(CatalogEnum.InfoId a0)
        {
            return EngineCall.Run(p, _sessionId, "GetInfo", s => s.Catalog.GetInfo(a0), a0);
        }

        public bool IsLoaded()
        {
            return EngineCall.Run(p, _sessionId, "IsLoaded", s => s.Catalog.IsLoaded());
        }

        public int SetActiveTable(CatalogEnum.TableId a0)
        {
            return EngineCall.Run(p, _sessionId, "SetActiveTable", s => s.Catalog.SetActiveTable(a0), a0);
        }

        public bool SetInfo(string a0, CatalogEnum.InfoId a1)
        {
            return EngineCall.Run(p, _sessionId, "SetInfo", s => s.Catalog.SetInfo(a0, a1), a0, a1);
        }

        public int TableAddLines(CatalogEnum.TableId a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "TableAddLines", s => s.Catalog.TableAddLines(a0, a1, a2), a0, a1, a2);
        }

        public int TableDeleteLines(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "TableDeleteLines", s => s.Catalog.TableDeleteLines(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int TableGetActiveLineRank(CatalogEnum.TableId a0)
        {
            return EngineCall.Run(p, _sessionId, "TableGetActiveLineRank", s => s.Catalog.TableGetActiveLineRank(a0), a0);
        }

        public int TableGetClusterRankFromLineRank(CatalogEnum.TableId a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "TableGetClusterRankFromLineRank", s => s.Catalog.TableGetClusterRankFromLineRank(a0, a1), a0, a1);
        }

        public string TableGetColumnTitle(CatalogEnum.TableId a0, int a1, int a2, int a3, int a4)
        {
            return EngineCall.Run(p, _sessionId, "TableGetColumnTitle", s => s.Catalog.TableGetColumnTitle(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public int TableGetColumnsNb(CatalogEnum.TableId a0)
        {
            return EngineCall.Run(p, _sessionId, "TableGetColumnsNb", s => s.Catalog.TableGetColumnsNb(a0), a0);
        }

        public int TableGetFirstLineRankFromClusterRank(CatalogEnum.TableId a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "TableGetFirstLineRankFromClusterRank", s => s.Catalog.TableGetFirstLineRankFromClusterRank(a0, a1), a0, a1);
        }

        public string TableGetItemInfo(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "TableGetItemInfo", s => s.Catalog.TableGetItemInfo(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public string TableGetLine(CatalogEnum.TableId a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "TableGetLine", s => s.Catalog.TableGetLine(a0, a1, a2), a0, a1, a2);
        }

        public string TableGetLineInfo(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "TableGetLineInfo", s => s.Catalog.TableGetLineInfo(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int TableGetLineRankFromCode(CatalogEnum.TableId a0, int a1, int a2, string a3, bool a4)
        {
            return EngineCall.Run(p, _sessionId, "TableGetLineRankFromCode", s => s.Catalog.TableGetLineRankFromCode(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public int TableGetLineRankFromName(CatalogEnum.TableId a0, int a1, int a2, string a3, bool a4)
        {
            return EngineCall.Run(p, _sessionId, "TableGetLineRankFromName", s => s.Catalog.TableGetLineRankFromName(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public int TableGetLinesNb(CatalogEnum.TableId a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "TableGetLinesNb", s => s.Catalog.TableGetLinesNb(a0, a1), a0, a1);
        }

        public int TableInsertLines(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "TableInsertLines", s => s.Catalog.TableInsertLines(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int TableSelectionGetFirstLineRank()
        {
            return EngineCall.Run(p, _sessionId, "TableSelectionGetFirstLineRank", s => s.Catalog.TableSelectionGetFirstLineRank());
        }

        public int TableSelectionGetLinesNb()
        {
            return EngineCall.Run(p, _sessionId, "TableSelectionGetLinesNb", s => s.Catalog.TableSelectionGetLinesNb());
        }

        public bool TableSetItemInfo(CatalogEnum.TableId a0, int a1, int a2, string a3, int a4)
        {
            return EngineCall.Run(p, _sessionId, "TableSetItemInfo", s => s.Catalog.TableSetItemInfo(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public bool TableSetLineInfo(CatalogEnum.TableId a0, int a1, int a2, int a3, string a4)
        {
            return EngineCall.Run(p, _sessionId, "TableSetLineInfo", s => s.Catalog.TableSetLineInfo(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }
    }
}
