/*
 * Stand-in for the host program's native side (not the host itself): CatalogDoc members not yet written.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class CatalogDoc
    {
        public int AddArticle(string a0, string a1, int a2, int a3, int a4, int a5, int a6)
        {
            throw new NotImplementedException("CatalogDoc.AddArticle");
        }

        public int AddBlock(string a0, string a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.AddBlock");
        }

        public string AppliCatControlGetAttributInfo(int a0, int a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlGetAttributInfo");
        }

        public string AppliCatControlGetStyleInfo(int a0, int a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlGetStyleInfo");
        }

        public string AppliCatControlGetValueKeywordInfo(int a0, int a1, int a2, string a3)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlGetValueKeywordInfo");
        }

        public string AppliCatControlGetVariableInfo(int a0, int a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlGetVariableInfo");
        }

        public bool AppliCatControlSetAttributInfo(int a0, int a1, string a2, string a3)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlSetAttributInfo");
        }

        public bool AppliCatControlSetStyleInfo(int a0, int a1, string a2, string a3)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlSetStyleInfo");
        }

        public bool AppliCatControlSetValueKeywordInfo(int a0, int a1, int a2, string a3, string a4)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlSetValueKeywordInfo");
        }

        public bool AppliCatControlSetVariableInfo(int a0, int a1, string a2, string a3)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatControlSetVariableInfo");
        }

        public string AppliCatGetVariableInfo(int a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatGetVariableInfo");
        }

        public bool AppliCatSetVariableInfo(int a0, string a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.AppliCatSetVariableInfo");
        }

        public int DicoGetColumnsNb()
        {
            throw new NotImplementedException("CatalogDoc.DicoGetColumnsNb");
        }

        public int DicoGetLinesNb()
        {
            throw new NotImplementedException("CatalogDoc.DicoGetLinesNb");
        }

        public string DicoGetString(int a0, int a1)
        {
            throw new NotImplementedException("CatalogDoc.DicoGetString");
        }

        public string DicoGetStringFromKey(string a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.DicoGetStringFromKey");
        }

        public string DicoGetStringFromLineRank(int a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.DicoGetStringFromLineRank");
        }

        public bool DicoInsertLine(string a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.DicoInsertLine");
        }

        public bool DicoSetString(int a0, int a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.DicoSetString");
        }

        public bool DicoSetStringFromKey(string a0, string a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.DicoSetStringFromKey");
        }

        public bool DicoSetStringFromLineRank(int a0, string a1, string a2)
        {
            throw new NotImplementedException("CatalogDoc.DicoSetStringFromLineRank");
        }

        public bool DicoUpdate()
        {
            throw new NotImplementedException("CatalogDoc.DicoUpdate");
        }

        public bool FileExportFamilyFinishImage(int a0, int a1, int a2, int a3, int a4, string a5, int a6, int a7, int a8, int a9)
        {
            throw new NotImplementedException("CatalogDoc.FileExportFamilyFinishImage");
        }

        public bool FileExportImage(int a0, bool a1, SceneEnum.ViewMode a2, string a3, int a4, int a5, string a6, bool a7, int a8, int a9)
        {
            throw new NotImplementedException("CatalogDoc.FileExportImage");
        }

        public bool FileExportModelFinishImage(int a0, int a1, int a2, int a3, int a4, string a5, int a6, int a7, int a8, int a9)
        {
            throw new NotImplementedException("CatalogDoc.FileExportModelFinishImage");
        }

        public bool FileExportModelImage(string a0, string a1, string a2, int a3, int a4, int a5, int a6)
        {
            throw new NotImplementedException("CatalogDoc.FileExportModelImage");
        }

        public bool FileExportPrices(string a0, bool a1)
        {
            throw new NotImplementedException("CatalogDoc.FileExportPrices");
        }

        public bool FileExportResource(int a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.FileExportResource");
        }

        public bool FileExportResourceFromName(string a0, bool a1)
        {
            throw new NotImplementedException("CatalogDoc.FileExportResourceFromName");
        }

        public bool FileImport3D(string a0, string a1, int a2)
        {
            throw new NotImplementedException("CatalogDoc.FileImport3D");
        }

        public bool FileImportPrices(string a0)
        {
            throw new NotImplementedException("CatalogDoc.FileImportPrices");
        }

        public bool FileImportResource(string a0, bool a1)
        {
            throw new NotImplementedException("CatalogDoc.FileImportResource");
        }

        public bool FileLoad(string a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.FileLoad");
        }

        public bool FileNew(string a0, CatalogEnum.UnitId a1, CatalogEnum.Type a2)
        {
            throw new NotImplementedException("CatalogDoc.FileNew");
        }

        public bool FileSave(string a0)
        {
            throw new NotImplementedException("CatalogDoc.FileSave");
        }

        public int GetActiveTable()
        {
            throw new NotImplementedException("CatalogDoc.GetActiveTable");
        }

        public int GetClusterRankFromFamilyFinishType(int a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.GetClusterRankFromFamilyFinishType");
        }

        public int GetClusterRankFromModelFinishType(int a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.GetClusterRankFromModelFinishType");
        }

        public int GetClusterRankFromModelHandleType(int a0, string a1)
        {
            throw new NotImplementedException("CatalogDoc.GetClusterRankFromModelHandleType");
        }

        public string GetInfo(CatalogEnum.InfoId a0)
        {
            throw new NotImplementedException("CatalogDoc.GetInfo");
        }

        public bool IsLoaded()
        {
            throw new NotImplementedException("CatalogDoc.IsLoaded");
        }

        public int SetActiveTable(CatalogEnum.TableId a0)
        {
            throw new NotImplementedException("CatalogDoc.SetActiveTable");
        }

        public bool SetInfo(string a0, CatalogEnum.InfoId a1)
        {
            throw new NotImplementedException("CatalogDoc.SetInfo");
        }

        public int TableAddLines(CatalogEnum.TableId a0, int a1, int a2)
        {
            throw new NotImplementedException("CatalogDoc.TableAddLines");
        }

        public int TableDeleteLines(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            throw new NotImplementedException("CatalogDoc.TableDeleteLines");
        }

        public int TableGetActiveLineRank(CatalogEnum.TableId a0)
        {
            throw new NotImplementedException("CatalogDoc.TableGetActiveLineRank");
        }

        public int TableGetClusterRankFromLineRank(CatalogEnum.TableId a0, int a1)
        {
            throw new NotImplementedException("CatalogDoc.TableGetClusterRankFromLineRank");
        }

        public string TableGetColumnTitle(CatalogEnum.TableId a0, int a1, int a2, int a3, int a4)
        {
            throw new NotImplementedException("CatalogDoc.TableGetColumnTitle");
        }

        public int TableGetColumnsNb(CatalogEnum.TableId a0)
        {
            throw new NotImplementedException("CatalogDoc.TableGetColumnsNb");
        }

        public int TableGetFirstLineRankFromClusterRank(CatalogEnum.TableId a0, int a1)
        {
            throw new NotImplementedException("CatalogDoc.TableGetFirstLineRankFromClusterRank");
        }

        public string TableGetItemInfo(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            throw new NotImplementedException("CatalogDoc.TableGetItemInfo");
        }

        public string TableGetLine(CatalogEnum.TableId a0, int a1, int a2)
        {
            throw new NotImplementedException("CatalogDoc.TableGetLine");
        }

        public string TableGetLineInfo(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            throw new NotImplementedException("CatalogDoc.TableGetLineInfo");
        }

        public int TableGetLineRankFromCode(CatalogEnum.TableId a0, int a1, int a2, string a3, bool a4)
        {
            throw new NotImplementedException("CatalogDoc.TableGetLineRankFromCode");
        }

        public int TableGetLineRankFromName(CatalogEnum.TableId a0, int a1, int a2, string a3, bool a4)
        {
            throw new NotImplementedException("CatalogDoc.TableGetLineRankFromName");
        }

        public int TableGetLinesNb(CatalogEnum.TableId a0, int a1)
        {
            throw new NotImplementedException("CatalogDoc.TableGetLinesNb");
        }

        public int TableInsertLines(CatalogEnum.TableId a0, int a1, int a2, int a3)
        {
            throw new NotImplementedException("CatalogDoc.TableInsertLines");
        }

        public int TableSelectionGetFirstLineRank()
        {
            throw new NotImplementedException("CatalogDoc.TableSelectionGetFirstLineRank");
        }

        public int TableSelectionGetLinesNb()
        {
            throw new NotImplementedException("CatalogDoc.TableSelectionGetLinesNb");
        }

        public bool TableSetItemInfo(CatalogEnum.TableId a0, int a1, int a2, string a3, int a4)
        {
            throw new NotImplementedException("CatalogDoc.TableSetItemInfo");
        }

        public bool TableSetLineInfo(CatalogEnum.TableId a0, int a1, int a2, int a3, string a4)
        {
            throw new NotImplementedException("CatalogDoc.TableSetLineInfo");
        }
    }
}
