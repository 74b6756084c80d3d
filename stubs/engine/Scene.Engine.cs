/*
 * Stand-in for the host program's native side (not the host itself): the engine members of
 * ALVIMEX.SDK.Scene. Each forwards to the session's SceneDoc in the host model (EngineCall.Run),
 * which also writes the call and its result to the session's log when the session logs calls.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Scene
    {
        public bool AddViewPoint(string a0)
        {
            return EngineCall.Run(p, _sessionId, "AddViewPoint", s => s.Scene.AddViewPoint(a0), a0);
        }

        public bool DeleteViewPoint(int a0)
        {
            return EngineCall.Run(p, _sessionId, "DeleteViewPoint", s => s.Scene.DeleteViewPoint(a0), a0);
        }

        public int EditAddUndoState(int a0)
        {
            return EngineCall.Run(p, _sessionId, "EditAddUndoState", s => s.Scene.EditAddUndoState(a0), a0);
        }

        public bool EditCopyTable()
        {
            return EngineCall.Run(p, _sessionId, "EditCopyTable", s => s.Scene.EditCopyTable());
        }

        public bool EditDelete()
        {
            return EngineCall.Run(p, _sessionId, "EditDelete", s => s.Scene.EditDelete());
        }

        public bool EditDeleteActiveObjectAndSelectPrevious()
        {
            return EngineCall.Run(p, _sessionId, "EditDeleteActiveObjectAndSelectPrevious", s => s.Scene.EditDeleteActiveObjectAndSelectPrevious());
        }

        public string EditGetMagneticPoint(int a0, int a1, int a2, int a3, int a4)
        {
            return EngineCall.Run(p, _sessionId, "EditGetMagneticPoint", s => s.Scene.EditGetMagneticPoint(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public int EditGetPixelX(int a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "EditGetPixelX", s => s.Scene.EditGetPixelX(a0, a1, a2), a0, a1, a2);
        }

        public int EditGetPixelY(int a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "EditGetPixelY", s => s.Scene.EditGetPixelY(a0, a1, a2), a0, a1, a2);
        }

        public int EditGetSceneX(int a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "EditGetSceneX", s => s.Scene.EditGetSceneX(a0, a1, a2), a0, a1, a2);
        }

        public int EditGetSceneY(int a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "EditGetSceneY", s => s.Scene.EditGetSceneY(a0, a1, a2), a0, a1, a2);
        }

        public bool EditIsInTableView()
        {
            return EngineCall.Run(p, _sessionId, "EditIsInTableView", s => s.Scene.EditIsInTableView());
        }

        public bool EditIsRedoPossible()
        {
            return EngineCall.Run(p, _sessionId, "EditIsRedoPossible", s => s.Scene.EditIsRedoPossible());
        }

        public bool EditIsUndoPossible()
        {
            return EngineCall.Run(p, _sessionId, "EditIsUndoPossible", s => s.Scene.EditIsUndoPossible());
        }

        public bool EditLockUndo(bool a0)
        {
            return EngineCall.Run(p, _sessionId, "EditLockUndo", s => s.Scene.EditLockUndo(a0), a0);
        }

        public int EditPlaceDimensions(int a0, int a1, int a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceDimensions", s => s.Scene.EditPlaceDimensions(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int EditPlaceElevationSymbolFromObjectIdList(string a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceElevationSymbolFromObjectIdList", s => s.Scene.EditPlaceElevationSymbolFromObjectIdList(a0, a1, a2), a0, a1, a2);
        }

        public bool EditPlaceLinearObject(string a0, string a1, string a2, bool a3)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceLinearObject", s => s.Scene.EditPlaceLinearObject(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int EditPlaceObject(string a0, string a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, double a10, bool a11, bool a12, bool a13)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceObject", s => s.Scene.EditPlaceObject(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13);
        }

        public int EditPlaceObjectFromLine(string a0)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceObjectFromLine", s => s.Scene.EditPlaceObjectFromLine(a0), a0);
        }

        public int EditPlaceObjectPixel(string a0, string a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, int a10, int a11, double a12, bool a13, bool a14, bool a15)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceObjectPixel", s => s.Scene.EditPlaceObjectPixel(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15);
        }

        public int EditPlaceOpenObject(string a0, string a1, int a2, string a3, string a4, double a5, double a6, int a7, double a8, int a9)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceOpenObject", s => s.Scene.EditPlaceOpenObject(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9);
        }

        public int EditPlaceText(string a0, int a1, int a2, int a3, SceneEnum.ViewType a4, int a5, SceneEnum.TextPositionInHost a6, int a7, int a8, double a9, bool a10)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceText", s => s.Scene.EditPlaceText(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10);
        }

        public int EditPlaceWalls(int a0, int a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "EditPlaceWalls", s => s.Scene.EditPlaceWalls(a0, a1, a2), a0, a1, a2);
        }

        public bool EditRedo()
        {
            return EngineCall.Run(p, _sessionId, "EditRedo", s => s.Scene.EditRedo());
        }

        public bool EditRemoveUndoState(int a0)
        {
            return EngineCall.Run(p, _sessionId, "EditRemoveUndoState", s => s.Scene.EditRemoveUndoState(a0), a0);
        }

        public bool EditReplaceSelection(string a0, string a1, int a2, int a3, int a4, int a5, bool a6)
        {
            return EngineCall.Run(p, _sessionId, "EditReplaceSelection", s => s.Scene.EditReplaceSelection(a0, a1, a2, a3, a4, a5, a6), a0, a1, a2, a3, a4, a5, a6);
        }

        public bool EditResetUndo()
        {
            return EngineCall.Run(p, _sessionId, "EditResetUndo", s => s.Scene.EditResetUndo());
        }

        public bool EditReverseSelection()
        {
            return EngineCall.Run(p, _sessionId, "EditReverseSelection", s => s.Scene.EditReverseSelection());
        }

        public bool EditSelectAll()
        {
            return EngineCall.Run(p, _sessionId, "EditSelectAll", s => s.Scene.EditSelectAll());
        }

        public bool EditSelectFromRectangle(int a0, int a1, int a2, int a3, int a4, int a5, bool a6)
        {
            return EngineCall.Run(p, _sessionId, "EditSelectFromRectangle", s => s.Scene.EditSelectFromRectangle(a0, a1, a2, a3, a4, a5, a6), a0, a1, a2, a3, a4, a5, a6);
        }

        public bool EditUndo()
        {
            return EngineCall.Run(p, _sessionId, "EditUndo", s => s.Scene.EditUndo());
        }

        public string EstimateGetObjectList(string a0, int a1, bool a2)
        {
            return EngineCall.Run(p, _sessionId, "EstimateGetObjectList", s => s.Scene.EstimateGetObjectList(a0, a1, a2), a0, a1, a2);
        }

        public bool FileDelete(string a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "FileDelete", s => s.Scene.FileDelete(a0, a1), a0, a1);
        }

        public bool FileExport3D(string a0, bool a1, bool a2, bool a3, int a4, bool a5, int a6)
        {
            return EngineCall.Run(p, _sessionId, "FileExport3D", s => s.Scene.FileExport3D(a0, a1, a2, a3, a4, a5, a6), a0, a1, a2, a3, a4, a5, a6);
        }

        public bool FileExportActiveObjectImage(string a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "FileExportActiveObjectImage", s => s.Scene.FileExportActiveObjectImage(a0, a1, a2), a0, a1, a2);
        }

        public bool FileExportBOMList(string a0, SceneEnum.SceneExportType a1, string a2, bool a3, bool a4)
        {
            return EngineCall.Run(p, _sessionId, "FileExportBOMList", s => s.Scene.FileExportBOMList(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public bool FileExportCatalogBlockImages(string a0, string a1, int a2, bool a3, SceneEnum.ViewMode a4, string a5, int a6, int a7, string a8, bool a9, int a10, int a11)
        {
            return EngineCall.Run(p, _sessionId, "FileExportCatalogBlockImages", s => s.Scene.FileExportCatalogBlockImages(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11);
        }

        public bool FileExportCatalogImage(string a0, string a1, int a2, bool a3, SceneEnum.ViewMode a4, string a5, int a6, int a7, string a8, bool a9, int a10, int a11)
        {
            return EngineCall.Run(p, _sessionId, "FileExportCatalogImage", s => s.Scene.FileExportCatalogImage(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11);
        }

        public bool FileExportCatalogImageFromScript(string a0, string a1, int a2, int a3, int a4, int a5, bool a6, SceneEnum.ViewMode a7, string a8, int a9, int a10, string a11, bool a12, int a13, int a14)
        {
            return EngineCall.Run(p, _sessionId, "FileExportCatalogImageFromScript", s => s.Scene.FileExportCatalogImageFromScript(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14);
        }

        public bool FileExportCatalogOutlineImage(string a0, string a1, int a2, int a3, int a4, int a5, double a6, bool a7, string a8, int a9, int a10)
        {
            return EngineCall.Run(p, _sessionId, "FileExportCatalogOutlineImage", s => s.Scene.FileExportCatalogOutlineImage(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10);
        }

        public bool FileExportImage(string a0, int a1, int a2, string a3, bool a4, int a5, int a6)
        {
            return EngineCall.Run(p, _sessionId, "FileExportImage", s => s.Scene.FileExportImage(a0, a1, a2, a3, a4, a5, a6), a0, a1, a2, a3, a4, a5, a6);
        }

        public bool FileExportImageFromObjectIdList(string a0, SceneEnum.ViewMode a1, string a2, int a3, int a4, string a5, bool a6, int a7, int a8, bool a9, bool a10)
        {
            return EngineCall.Run(p, _sessionId, "FileExportImageFromObjectIdList", s => s.Scene.FileExportImageFromObjectIdList(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10);
        }

        public bool FileExportImageFromObjectIdListPart(string a0, string a1, SceneEnum.ViewMode a2, string a3, int a4, int a5, string a6, bool a7, int a8, int a9, bool a10, bool a11)
        {
            return EngineCall.Run(p, _sessionId, "FileExportImageFromObjectIdListPart", s => s.Scene.FileExportImageFromObjectIdListPart(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11);
        }

        public bool FileExportImageFromScript(string a0, string a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, double a10, bool a11, bool a12, SceneEnum.ViewMode a13, string a14, int a15, int a16, string a17, bool a18, int a19, int a20)
        {
            return EngineCall.Run(p, _sessionId, "FileExportImageFromScript", s => s.Scene.FileExportImageFromScript(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19, a20), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17, a18, a19, a20);
        }

        public bool FileExportManufacturingFiles(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileExportManufacturingFiles", s => s.Scene.FileExportManufacturingFiles(a0), a0);
        }

        public bool FileExportObjectsList(string a0, bool a1, bool a2)
        {
            return EngineCall.Run(p, _sessionId, "FileExportObjectsList", s => s.Scene.FileExportObjectsList(a0, a1, a2), a0, a1, a2);
        }

        public bool FileExportOrderFile(string a0, int a1, int a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "FileExportOrderFile", s => s.Scene.FileExportOrderFile(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool FileExportSelectionImage(string a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "FileExportSelectionImage", s => s.Scene.FileExportSelectionImage(a0, a1, a2), a0, a1, a2);
        }

        public bool FileExportSelectionOutlineImage(int a0, int a1, double a2, string a3, int a4, int a5)
        {
            return EngineCall.Run(p, _sessionId, "FileExportSelectionOutlineImage", s => s.Scene.FileExportSelectionOutlineImage(a0, a1, a2, a3, a4, a5), a0, a1, a2, a3, a4, a5);
        }

        public bool FileExportView(int a0, int a1, bool a2, SceneEnum.ViewMode a3, string a4, int a5, int a6, string a7, bool a8, int a9, int a10)
        {
            return EngineCall.Run(p, _sessionId, "FileExportView", s => s.Scene.FileExportView(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10);
        }

        public bool FileExportXML(string a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "FileExportXML", s => s.Scene.FileExportXML(a0, a1), a0, a1);
        }

        public string FileGetCatalogOutlinePoints(int a0, int a1, string a2, string a3, int a4, int a5, int a6, int a7, double a8, bool a9)
        {
            return EngineCall.Run(p, _sessionId, "FileGetCatalogOutlinePoints", s => s.Scene.FileGetCatalogOutlinePoints(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9);
        }

        public string FileGetSelectionOutlinePoints(int a0, int a1, int a2, int a3, double a4)
        {
            return EngineCall.Run(p, _sessionId, "FileGetSelectionOutlinePoints", s => s.Scene.FileGetSelectionOutlinePoints(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public string FileGetSelectionPoints(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "FileGetSelectionPoints", s => s.Scene.FileGetSelectionPoints(a0, a1), a0, a1);
        }

        public bool FileImportObjectsList(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileImportObjectsList", s => s.Scene.FileImportObjectsList(a0), a0);
        }

        public bool FileImportScene(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileImportScene", s => s.Scene.FileImportScene(a0), a0);
        }

        public bool FileLoad(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileLoad", s => s.Scene.FileLoad(a0), a0);
        }

        public bool FileLoad(string a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "FileLoad", s => s.Scene.FileLoad(a0, a1), a0, a1);
        }

        public bool FileLoadCatalog(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "FileLoadCatalog", s => s.Scene.FileLoadCatalog(a0, a1), a0, a1);
        }

        public bool FileLoadCatalogScene(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileLoadCatalogScene", s => s.Scene.FileLoadCatalogScene(a0), a0);
        }

        public bool FileNew(int a0, int a1, int a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "FileNew", s => s.Scene.FileNew(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public string FileRestore(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "FileRestore", s => s.Scene.FileRestore(a0, a1), a0, a1);
        }

        public bool FileSave(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileSave", s => s.Scene.FileSave(a0), a0);
        }

        public bool FileSaveCatalogScene(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileSaveCatalogScene", s => s.Scene.FileSaveCatalogScene(a0), a0);
        }

        public string GenericGetCatalogFileName(int a0)
        {
            return EngineCall.Run(p, _sessionId, "GenericGetCatalogFileName", s => s.Scene.GenericGetCatalogFileName(a0), a0);
        }

        public string GenericGetFinishesConfig(int a0)
        {
            return EngineCall.Run(p, _sessionId, "GenericGetFinishesConfig", s => s.Scene.GenericGetFinishesConfig(a0), a0);
        }

        public string GenericModifyFinishesConfig(int a0, string a1, int a2, int a3, bool a4)
        {
            return EngineCall.Run(p, _sessionId, "GenericModifyFinishesConfig", s => s.Scene.GenericModifyFinishesConfig(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public bool GenericSetCatalogFileName(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "GenericSetCatalogFileName", s => s.Scene.GenericSetCatalogFileName(a0, a1), a0, a1);
        }

        public bool GenericSetFinishesConfig(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "GenericSetFinishesConfig", s => s.Scene.GenericSetFinishesConfig(a0, a1), a0, a1);
        }

        public int GetActiveObject()
        {
            return EngineCall.Run(p, _sessionId, "GetActiveObject", s => s.Scene.GetActiveObject());
        }

        public int GetKeywordType(string a0)
        {
            return EngineCall.Run(p, _sessionId, "GetKeywordType", s => s.Scene.GetKeywordType(a0), a0);
        }

        public int GetPointedObject(int a0, int a1, int a2, int a3, int a4)
        {
            return EngineCall.Run(p, _sessionId, "GetPointedObject", s => s.Scene.GetPointedObject(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public int GetViewPointsNb()
        {
            return EngineCall.Run(p, _sessionId, "GetViewPointsNb", s => s.Scene.GetViewPointsNb());
        }

        public string HeadingGetInfo(int a0, SceneEnum.HeadingInfo a1)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetInfo", s => s.Scene.HeadingGetInfo(a0, a1), a0, a1);
        }

        public int HeadingGetObjectId(int a0, bool a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetObjectId", s => s.Scene.HeadingGetObjectId(a0, a1, a2), a0, a1, a2);
        }

        public string HeadingGetObjectIdList(int a0, SceneEnum.HeadingObjectIdList a1)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetObjectIdList", s => s.Scene.HeadingGetObjectIdList(a0, a1), a0, a1);
        }

        public int HeadingGetObjectOccurrencesNb(int a0, bool a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetObjectOccurrencesNb", s => s.Scene.HeadingGetObjectOccurrencesNb(a0, a1, a2), a0, a1, a2);
        }

        public int HeadingGetObjectsNb(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetObjectsNb", s => s.Scene.HeadingGetObjectsNb(a0, a1), a0, a1);
        }

        public int HeadingGetParentId(int a0, bool a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetParentId", s => s.Scene.HeadingGetParentId(a0, a1, a2), a0, a1, a2);
        }

        public int HeadingGetParentOccurrencesNb(int a0, bool a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetParentOccurrencesNb", s => s.Scene.HeadingGetParentOccurrencesNb(a0, a1, a2), a0, a1, a2);
        }

        public int HeadingGetParentsNb(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "HeadingGetParentsNb", s => s.Scene.HeadingGetParentsNb(a0, a1), a0, a1);
        }

        public bool HeadingSetInfo(int a0, string a1, SceneEnum.HeadingInfo a2)
        {
            return EngineCall.Run(p, _sessionId, "HeadingSetInfo", s => s.Scene.HeadingSetInfo(a0, a1, a2), a0, a1, a2);
        }

        public bool IsLoaded()
        {
            return EngineCall.Run(p, _sessionId, "IsLoaded", s => s.Scene.IsLoaded());
        }

        public bool LayersSetLoad(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "LayersSetLoad", s => s.Scene.LayersSetLoad(a0, a1), a0, a1);
        }

        public bool ModifyViewPoint(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ModifyViewPoint", s => s.Scene.ModifyViewPoint(a0, a1), a0, a1);
        }

        public bool ObjectExecuteElevationMagneticPointsPositioning(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectExecuteElevationMagneticPointsPositioning", s => s.Scene.ObjectExecuteElevationMagneticPointsPositioning(a0), a0);
        }

        public bool ObjectExportImage(int a0, bool a1, SceneEnum.ViewMode a2, string a3, int a4, int a5, string a6, bool a7, int a8, int a9)
        {
            return EngineCall.Run(p, _sessionId, "ObjectExportImage", s => s.Scene.ObjectExportImage(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9);
        }

        public int ObjectGetChildId(int a0, int a1, bool a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetChildId", s => s.Scene.ObjectGetChildId(a0, a1, a2), a0, a1, a2);
        }

        public int ObjectGetChildrenNb(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetChildrenNb", s => s.Scene.ObjectGetChildrenNb(a0, a1), a0, a1);
        }

        public string ObjectGetCustomInfo(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetCustomInfo", s => s.Scene.ObjectGetCustomInfo(a0, a1), a0, a1);
        }

        public double ObjectGetDistanceFromObject(int a0, bool a1, int a2, bool a3, SceneEnum.ViewType a4, int a5)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetDistanceFromObject", s => s.Scene.ObjectGetDistanceFromObject(a0, a1, a2, a3, a4, a5), a0, a1, a2, a3, a4, a5);
        }

        public int ObjectGetEventMask(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetEventMask", s => s.Scene.ObjectGetEventMask(a0), a0);
        }

        public string ObjectGetFinishCodeAndName(int a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetFinishCodeAndName", s => s.Scene.ObjectGetFinishCodeAndName(a0, a1, a2), a0, a1, a2);
        }

        public string ObjectGetFinishCodeForFinishType(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetFinishCodeForFinishType", s => s.Scene.ObjectGetFinishCodeForFinishType(a0, a1), a0, a1);
        }

        public string ObjectGetFinishesConfig(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetFinishesConfig", s => s.Scene.ObjectGetFinishesConfig(a0), a0);
        }

        public int ObjectGetHostId(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetHostId", s => s.Scene.ObjectGetHostId(a0), a0);
        }

        public int ObjectGetHostedId(int a0, int a1, bool a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetHostedId", s => s.Scene.ObjectGetHostedId(a0, a1, a2), a0, a1, a2);
        }

        public int ObjectGetHostedNb(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetHostedNb", s => s.Scene.ObjectGetHostedNb(a0, a1), a0, a1);
        }

        public string ObjectGetInfo(int a0, SceneEnum.ObjectInfo a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetInfo", s => s.Scene.ObjectGetInfo(a0, a1), a0, a1);
        }

        public int ObjectGetInfoAsLong(int a0, SceneEnum.ObjectInfo a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetInfoAsLong", s => s.Scene.ObjectGetInfoAsLong(a0, a1), a0, a1);
        }

        public string ObjectGetKeywordInfo(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetKeywordInfo", s => s.Scene.ObjectGetKeywordInfo(a0, a1), a0, a1);
        }

        public string ObjectGetLinearPlacementShape(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetLinearPlacementShape", s => s.Scene.ObjectGetLinearPlacementShape(a0, a1), a0, a1);
        }

        public string ObjectGetOverlappingObjectsList(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetOverlappingObjectsList", s => s.Scene.ObjectGetOverlappingObjectsList(a0, a1), a0, a1);
        }

        public int ObjectGetParentId(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetParentId", s => s.Scene.ObjectGetParentId(a0), a0);
        }

        public string ObjectGetScript(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetScript", s => s.Scene.ObjectGetScript(a0), a0);
        }

        public string ObjectGetShape(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetShape", s => s.Scene.ObjectGetShape(a0), a0);
        }

        public string ObjectGetSnappedIdList(int a0, int a1, int a2, bool a3, int a4, int a5)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetSnappedIdList", s => s.Scene.ObjectGetSnappedIdList(a0, a1, a2, a3, a4, a5), a0, a1, a2, a3, a4, a5);
        }

        public string ObjectGetVarString(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetVarString", s => s.Scene.ObjectGetVarString(a0), a0);
        }

        public string ObjectGetVarStringItem(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetVarStringItem", s => s.Scene.ObjectGetVarStringItem(a0, a1), a0, a1);
        }

        public int ObjectGetWallId(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetWallId", s => s.Scene.ObjectGetWallId(a0, a1), a0, a1);
        }

        public string ObjectGetXmlString(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetXmlString", s => s.Scene.ObjectGetXmlString(a0), a0);
        }

        public string ObjectGetXmlStringItem(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetXmlStringItem", s => s.Scene.ObjectGetXmlStringItem(a0, a1), a0, a1);
        }

        public int ObjectGetZoneId(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetZoneId", s => s.Scene.ObjectGetZoneId(a0), a0);
        }

        public int ObjectGetZoneMemberId(int a0, bool a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetZoneMemberId", s => s.Scene.ObjectGetZoneMemberId(a0, a1, a2), a0, a1, a2);
        }

        public int ObjectGetZoneMembersNb(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectGetZoneMembersNb", s => s.Scene.ObjectGetZoneMembersNb(a0, a1), a0, a1);
        }

        public string ObjectIncrementsToValue(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectIncrementsToValue", s => s.Scene.ObjectIncrementsToValue(a0, a1), a0, a1);
        }

        public bool ObjectIsAgainstWall(int a0, int a1, int a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectIsAgainstWall", s => s.Scene.ObjectIsAgainstWall(a0, a1, a2), a0, a1, a2);
        }

        public string ObjectModifyFinishesConfig(int a0, int a1, int a2, bool a3)
        {
            return EngineCall.Run(p, _sessionId, "ObjectModifyFinishesConfig", s => s.Scene.ObjectModifyFinishesConfig(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool ObjectRebuild(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectRebuild", s => s.Scene.ObjectRebuild(a0), a0);
        }

        public bool ObjectRestoreDescription(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectRestoreDescription", s => s.Scene.ObjectRestoreDescription(a0), a0);
        }

        public int ObjectSelect(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSelect", s => s.Scene.ObjectSelect(a0, a1), a0, a1);
        }

        public bool ObjectSetCustomInfo(int a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetCustomInfo", s => s.Scene.ObjectSetCustomInfo(a0, a1, a2), a0, a1, a2);
        }

        public int ObjectSetEventMask(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetEventMask", s => s.Scene.ObjectSetEventMask(a0, a1), a0, a1);
        }

        public bool ObjectSetFinishesConfig(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetFinishesConfig", s => s.Scene.ObjectSetFinishesConfig(a0, a1), a0, a1);
        }

        public bool ObjectSetInfo(int a0, string a1, SceneEnum.ObjectInfo a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetInfo", s => s.Scene.ObjectSetInfo(a0, a1, a2), a0, a1, a2);
        }

        public bool ObjectSetKeywordInfo(int a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetKeywordInfo", s => s.Scene.ObjectSetKeywordInfo(a0, a1, a2), a0, a1, a2);
        }

        public bool ObjectSetScript(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetScript", s => s.Scene.ObjectSetScript(a0, a1), a0, a1);
        }

        public bool ObjectSetShape(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetShape", s => s.Scene.ObjectSetShape(a0, a1), a0, a1);
        }

        public bool ObjectSetVarStringItem(int a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetVarStringItem", s => s.Scene.ObjectSetVarStringItem(a0, a1, a2), a0, a1, a2);
        }

        public bool ObjectSetXmlStringItem(int a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "ObjectSetXmlStringItem", s => s.Scene.ObjectSetXmlStringItem(a0, a1, a2), a0, a1, a2);
        }

        public bool ObjectUpdateAutomaticArticle(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectUpdateAutomaticArticle", s => s.Scene.ObjectUpdateAutomaticArticle(a0), a0);
        }

        public bool ObjectUpdatePrices(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectUpdatePrices", s => s.Scene.ObjectUpdatePrices(a0), a0);
        }

        public bool ObjectUpdateScript(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectUpdateScript", s => s.Scene.ObjectUpdateScript(a0, a1), a0, a1);
        }

        public int ObjectValueToIncrements(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectValueToIncrements", s => s.Scene.ObjectValueToIncrements(a0, a1), a0, a1);
        }

        public bool ObjectWizard(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ObjectWizard", s => s.Scene.ObjectWizard(a0), a0);
        }

        public string ObjectsAgainstWallGetList(int a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "ObjectsAgainstWallGetList", s => s.Scene.ObjectsAgainstWallGetList(a0, a1), a0, a1);
        }

        public bool SceneAddGeneric(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneAddGeneric", s => s.Scene.SceneAddGeneric(a0), a0);
        }

        public bool SceneAddShape(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneAddShape", s => s.Scene.SceneAddShape(a0), a0);
        }

        public bool SceneBuild()
        {
            return EngineCall.Run(p, _sessionId, "SceneBuild", s => s.Scene.SceneBuild());
        }

        public int SceneChangeCatalog(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneChangeCatalog", s => s.Scene.SceneChangeCatalog(a0, a1), a0, a1);
        }

        public bool SceneDeleteAllShapes()
        {
            return EngineCall.Run(p, _sessionId, "SceneDeleteAllShapes", s => s.Scene.SceneDeleteAllShapes());
        }

        public bool SceneDeleteGeneric(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneDeleteGeneric", s => s.Scene.SceneDeleteGeneric(a0), a0);
        }

        public bool SceneDeleteObjectIdList(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneDeleteObjectIdList", s => s.Scene.SceneDeleteObjectIdList(a0), a0);
        }

        public bool SceneDeleteShape(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneDeleteShape", s => s.Scene.SceneDeleteShape(a0), a0);
        }

        public int SceneGetActiveObjectId()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetActiveObjectId", s => s.Scene.SceneGetActiveObjectId());
        }

        public int SceneGetActiveShapeRank()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetActiveShapeRank", s => s.Scene.SceneGetActiveShapeRank());
        }

        public int SceneGetActiveZoneId()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetActiveZoneId", s => s.Scene.SceneGetActiveZoneId());
        }

        public string SceneGetCustomInfo(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetCustomInfo", s => s.Scene.SceneGetCustomInfo(a0), a0);
        }

        public int SceneGetEventMask()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetEventMask", s => s.Scene.SceneGetEventMask());
        }

        public int SceneGetGenericsNb()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetGenericsNb", s => s.Scene.SceneGetGenericsNb());
        }

        public int SceneGetHeadingsNb()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetHeadingsNb", s => s.Scene.SceneGetHeadingsNb());
        }

        public string SceneGetInfo(SceneEnum.SceneInfo a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetInfo", s => s.Scene.SceneGetInfo(a0), a0);
        }

        public string SceneGetKeywordInfo(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetKeywordInfo", s => s.Scene.SceneGetKeywordInfo(a0), a0);
        }

        public int SceneGetObjectId(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetObjectId", s => s.Scene.SceneGetObjectId(a0), a0);
        }

        public string SceneGetObjectIdList(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetObjectIdList", s => s.Scene.SceneGetObjectIdList(a0, a1), a0, a1);
        }

        public string SceneGetObjectInfoListFromIdList(string a0, string a1, string a2, string a3)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetObjectInfoListFromIdList", s => s.Scene.SceneGetObjectInfoListFromIdList(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int SceneGetObjectsNb()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetObjectsNb", s => s.Scene.SceneGetObjectsNb());
        }

        public string SceneGetScript(bool a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetScript", s => s.Scene.SceneGetScript(a0), a0);
        }

        public string SceneGetShape(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetShape", s => s.Scene.SceneGetShape(a0), a0);
        }

        public int SceneGetShapesNb()
        {
            return EngineCall.Run(p, _sessionId, "SceneGetShapesNb", s => s.Scene.SceneGetShapesNb());
        }

        public string SceneGetSubObjectIdList(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetSubObjectIdList", s => s.Scene.SceneGetSubObjectIdList(a0, a1), a0, a1);
        }

        public int SceneGetZoneId(string a0, int a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetZoneId", s => s.Scene.SceneGetZoneId(a0, a1), a0, a1);
        }

        public int SceneGetZonesNb(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneGetZonesNb", s => s.Scene.SceneGetZonesNb(a0), a0);
        }

        public string SceneIncrementsToValue(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneIncrementsToValue", s => s.Scene.SceneIncrementsToValue(a0), a0);
        }

        public bool SceneInsertGeneric(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneInsertGeneric", s => s.Scene.SceneInsertGeneric(a0, a1), a0, a1);
        }

        public bool SceneRenumber(string a0, int a1, bool a2)
        {
            return EngineCall.Run(p, _sessionId, "SceneRenumber", s => s.Scene.SceneRenumber(a0, a1, a2), a0, a1, a2);
        }

        public bool SceneSetActiveShapeRank(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetActiveShapeRank", s => s.Scene.SceneSetActiveShapeRank(a0), a0);
        }

        public bool SceneSetCustomInfo(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetCustomInfo", s => s.Scene.SceneSetCustomInfo(a0, a1), a0, a1);
        }

        public SceneEnum.ObjectEventMask SceneSetEventMask(SceneEnum.ObjectEventMask a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetEventMask", s => s.Scene.SceneSetEventMask(a0), a0);
        }

        public bool SceneSetInfo(string a0, SceneEnum.SceneInfo a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetInfo", s => s.Scene.SceneSetInfo(a0, a1), a0, a1);
        }

        public bool SceneSetKeywordInfo(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetKeywordInfo", s => s.Scene.SceneSetKeywordInfo(a0, a1), a0, a1);
        }

        public bool SceneSetObjectInfoListToIdList(string a0, string a1, bool a2, bool a3)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetObjectInfoListToIdList", s => s.Scene.SceneSetObjectInfoListToIdList(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool SceneSetReference(int a0, int a1, int a2, double a3)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetReference", s => s.Scene.SceneSetReference(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool SceneSetReferenceFromObject(int a0, bool a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetReferenceFromObject", s => s.Scene.SceneSetReferenceFromObject(a0, a1), a0, a1);
        }

        public bool SceneSetShape(int a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneSetShape", s => s.Scene.SceneSetShape(a0, a1), a0, a1);
        }

        public string SceneSortObjectIdList(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "SceneSortObjectIdList", s => s.Scene.SceneSortObjectIdList(a0, a1), a0, a1);
        }

        public bool SceneUpdateHeadings()
        {
            return EngineCall.Run(p, _sessionId, "SceneUpdateHeadings", s => s.Scene.SceneUpdateHeadings());
        }

        public bool SceneUpdatePrices()
        {
            return EngineCall.Run(p, _sessionId, "SceneUpdatePrices", s => s.Scene.SceneUpdatePrices());
        }

        public int SceneValueToIncrements(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SceneValueToIncrements", s => s.Scene.SceneValueToIncrements(a0), a0);
        }

        public bool SelectionClose()
        {
            return EngineCall.Run(p, _sessionId, "SelectionClose", s => s.Scene.SelectionClose());
        }

        public bool SelectionDimension()
        {
            return EngineCall.Run(p, _sessionId, "SelectionDimension", s => s.Scene.SelectionDimension());
        }

        public string SelectionGetList()
        {
            return EngineCall.Run(p, _sessionId, "SelectionGetList", s => s.Scene.SelectionGetList());
        }

        public int SelectionGetObjectId(int a0)
        {
            return EngineCall.Run(p, _sessionId, "SelectionGetObjectId", s => s.Scene.SelectionGetObjectId(a0), a0);
        }

        public int SelectionGetObjectsNb()
        {
            return EngineCall.Run(p, _sessionId, "SelectionGetObjectsNb", s => s.Scene.SelectionGetObjectsNb());
        }

        public bool SelectionHide()
        {
            return EngineCall.Run(p, _sessionId, "SelectionHide", s => s.Scene.SelectionHide());
        }

        public bool SelectionMove(int a0, int a1, int a2, double a3, double a4, double a5, int a6, int a7, int a8, double a9, double a10, double a11, double a12, bool a13, bool a14)
        {
            return EngineCall.Run(p, _sessionId, "SelectionMove", s => s.Scene.SelectionMove(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14);
        }

        public bool SelectionOpen()
        {
            return EngineCall.Run(p, _sessionId, "SelectionOpen", s => s.Scene.SelectionOpen());
        }

        public bool SelectionPixelMove(int a0, int a1, int a2, int a3, double a4, int a5, int a6, double a7, double a8, bool a9, bool a10)
        {
            return EngineCall.Run(p, _sessionId, "SelectionPixelMove", s => s.Scene.SelectionPixelMove(a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10), a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10);
        }

        public bool SelectionRotate(double a0, double a1, double a2)
        {
            return EngineCall.Run(p, _sessionId, "SelectionRotate", s => s.Scene.SelectionRotate(a0, a1, a2), a0, a1, a2);
        }

        public bool SelectionSetList(string a0)
        {
            return EngineCall.Run(p, _sessionId, "SelectionSetList", s => s.Scene.SelectionSetList(a0), a0);
        }

        public bool SelectionShow()
        {
            return EngineCall.Run(p, _sessionId, "SelectionShow", s => s.Scene.SelectionShow());
        }

        public int SupplierGetObjectId(string a0, int a1, bool a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "SupplierGetObjectId", s => s.Scene.SupplierGetObjectId(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public int SupplierGetObjectsNb(string a0, int a1, bool a2)
        {
            return EngineCall.Run(p, _sessionId, "SupplierGetObjectsNb", s => s.Scene.SupplierGetObjectsNb(a0, a1, a2), a0, a1, a2);
        }

        public string ViewGet2DBounds()
        {
            return EngineCall.Run(p, _sessionId, "ViewGet2DBounds", s => s.Scene.ViewGet2DBounds());
        }

        public SceneEnum.ViewMode ViewGetMode()
        {
            return EngineCall.Run(p, _sessionId, "ViewGetMode", s => s.Scene.ViewGetMode());
        }

        public int ViewGetObserverHAngle()
        {
            return EngineCall.Run(p, _sessionId, "ViewGetObserverHAngle", s => s.Scene.ViewGetObserverHAngle());
        }

        public int ViewGetObserverVAngle()
        {
            return EngineCall.Run(p, _sessionId, "ViewGetObserverVAngle", s => s.Scene.ViewGetObserverVAngle());
        }

        public int ViewGetObserverX()
        {
            return EngineCall.Run(p, _sessionId, "ViewGetObserverX", s => s.Scene.ViewGetObserverX());
        }

        public int ViewGetObserverY()
        {
            return EngineCall.Run(p, _sessionId, "ViewGetObserverY", s => s.Scene.ViewGetObserverY());
        }

        public int ViewGetObserverZ()
        {
            return EngineCall.Run(p, _sessionId, "ViewGetObserverZ", s => s.Scene.ViewGetObserverZ());
        }

        public string ViewPointGetInfo(int a0, ALVIMEX.SDK.SceneEnum.ViewPointInfo a1)
        {
            return EngineCall.Run(p, _sessionId, "ViewPointGetInfo", s => s.Scene.ViewPointGetInfo(a0, a1), a0, a1);
        }

        public bool ViewPointSetInfo(int a0, string a1, ALVIMEX.SDK.SceneEnum.ViewPointInfo a2)
        {
            return EngineCall.Run(p, _sessionId, "ViewPointSetInfo", s => s.Scene.ViewPointSetInfo(a0, a1, a2), a0, a1, a2);
        }

        public bool ViewRefresh()
        {
            return EngineCall.Run(p, _sessionId, "ViewRefresh", s => s.Scene.ViewRefresh());
        }

        public bool ViewSetMode(SceneEnum.ViewMode a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetMode", s => s.Scene.ViewSetMode(a0), a0);
        }

        public bool ViewSetObserverFromObjectIdList(string a0, int a1, int a2, int a3)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverFromObjectIdList", s => s.Scene.ViewSetObserverFromObjectIdList(a0, a1, a2, a3), a0, a1, a2, a3);
        }

        public bool ViewSetObserverHAngle(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverHAngle", s => s.Scene.ViewSetObserverHAngle(a0), a0);
        }

        public bool ViewSetObserverInitial()
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverInitial", s => s.Scene.ViewSetObserverInitial());
        }

        public bool ViewSetObserverVAngle(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverVAngle", s => s.Scene.ViewSetObserverVAngle(a0), a0);
        }

        public bool ViewSetObserverViewPoint(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverViewPoint", s => s.Scene.ViewSetObserverViewPoint(a0), a0);
        }

        public bool ViewSetObserverX(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverX", s => s.Scene.ViewSetObserverX(a0), a0);
        }

        public bool ViewSetObserverY(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverY", s => s.Scene.ViewSetObserverY(a0), a0);
        }

        public bool ViewSetObserverZ(int a0)
        {
            return EngineCall.Run(p, _sessionId, "ViewSetObserverZ", s => s.Scene.ViewSetObserverZ(a0), a0);
        }

        public bool ZoomAdjusted()
        {
            return EngineCall.Run(p, _sessionId, "ZoomAdjusted", s => s.Scene.ZoomAdjusted());
        }

        public bool ZoomEnlarge(int a0, int a1, int a2, int a3, int a4, int a5)
        {
            return EngineCall.Run(p, _sessionId, "ZoomEnlarge", s => s.Scene.ZoomEnlarge(a0, a1, a2, a3, a4, a5), a0, a1, a2, a3, a4, a5);
        }

        public bool ZoomFromPoint(int a0, int a1, int a2, int a3, int a4)
        {
            return EngineCall.Run(p, _sessionId, "ZoomFromPoint", s => s.Scene.ZoomFromPoint(a0, a1, a2, a3, a4), a0, a1, a2, a3, a4);
        }

        public bool ZoomInitial()
        {
            return EngineCall.Run(p, _sessionId, "ZoomInitial", s => s.Scene.ZoomInitial());
        }

        public bool ZoomMove(int a0, int a1, int a2, int a3, int a4, int a5)
        {
            return EngineCall.Run(p, _sessionId, "ZoomMove", s => s.Scene.ZoomMove(a0, a1, a2, a3, a4, a5), a0, a1, a2, a3, a4, a5);
        }

        public bool ZoomPixel()
        {
            return EngineCall.Run(p, _sessionId, "ZoomPixel", s => s.Scene.ZoomPixel());
        }

        public bool ZoomPrevious()
        {
            return EngineCall.Run(p, _sessionId, "ZoomPrevious", s => s.Scene.ZoomPrevious());
        }

        public bool ZoomReduce()
        {
            return EngineCall.Run(p, _sessionId, "ZoomReduce", s => s.Scene.ZoomReduce());
        }
    }
}
