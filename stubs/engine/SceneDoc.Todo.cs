/*
 * Stand-in for the host program's native side (not the host itself): SceneDoc members not yet written.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class SceneDoc
    {
        public bool AddViewPoint(string a0)
        {
            throw new NotImplementedException("SceneDoc.AddViewPoint");
        }

        public bool DeleteViewPoint(int a0)
        {
            throw new NotImplementedException("SceneDoc.DeleteViewPoint");
        }

        public int EditAddUndoState(int a0)
        {
            throw new NotImplementedException("SceneDoc.EditAddUndoState");
        }

        public bool EditCopyTable()
        {
            throw new NotImplementedException("SceneDoc.EditCopyTable");
        }

        public bool EditDelete()
        {
            throw new NotImplementedException("SceneDoc.EditDelete");
        }

        public bool EditDeleteActiveObjectAndSelectPrevious()
        {
            throw new NotImplementedException("SceneDoc.EditDeleteActiveObjectAndSelectPrevious");
        }

        public string EditGetMagneticPoint(int a0, int a1, int a2, int a3, int a4)
        {
            throw new NotImplementedException("SceneDoc.EditGetMagneticPoint");
        }

        public int EditGetPixelX(int a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.EditGetPixelX");
        }

        public int EditGetPixelY(int a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.EditGetPixelY");
        }

        public int EditGetSceneX(int a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.EditGetSceneX");
        }

        public int EditGetSceneY(int a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.EditGetSceneY");
        }

        public bool EditIsInTableView()
        {
            throw new NotImplementedException("SceneDoc.EditIsInTableView");
        }

        public bool EditIsRedoPossible()
        {
            throw new NotImplementedException("SceneDoc.EditIsRedoPossible");
        }

        public bool EditIsUndoPossible()
        {
            throw new NotImplementedException("SceneDoc.EditIsUndoPossible");
        }

        public bool EditLockUndo(bool a0)
        {
            throw new NotImplementedException("SceneDoc.EditLockUndo");
        }

        public int EditPlaceDimensions(int a0, int a1, int a2, string a3)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceDimensions");
        }

        public int EditPlaceElevationSymbolFromObjectIdList(string a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceElevationSymbolFromObjectIdList");
        }

        public bool EditPlaceLinearObject(string a0, string a1, string a2, bool a3)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceLinearObject");
        }

        public int EditPlaceObject(string a0, string a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, double a10, bool a11, bool a12, bool a13)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceObject");
        }

        public int EditPlaceObjectFromLine(string a0)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceObjectFromLine");
        }

        public int EditPlaceObjectPixel(string a0, string a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, int a10, int a11, double a12, bool a13, bool a14, bool a15)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceObjectPixel");
        }

        public int EditPlaceOpenObject(string a0, string a1, int a2, string a3, string a4, double a5, double a6, int a7, double a8, int a9)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceOpenObject");
        }

        public int EditPlaceText(string a0, int a1, int a2, int a3, SceneEnum.ViewType a4, int a5, SceneEnum.TextPositionInHost a6, int a7, int a8, double a9, bool a10)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceText");
        }

        public int EditPlaceWalls(int a0, int a1, string a2)
        {
            throw new NotImplementedException("SceneDoc.EditPlaceWalls");
        }

        public bool EditRedo()
        {
            throw new NotImplementedException("SceneDoc.EditRedo");
        }

        public bool EditRemoveUndoState(int a0)
        {
            throw new NotImplementedException("SceneDoc.EditRemoveUndoState");
        }

        public bool EditReplaceSelection(string a0, string a1, int a2, int a3, int a4, int a5, bool a6)
        {
            throw new NotImplementedException("SceneDoc.EditReplaceSelection");
        }

        public bool EditResetUndo()
        {
            throw new NotImplementedException("SceneDoc.EditResetUndo");
        }

        public bool EditReverseSelection()
        {
            throw new NotImplementedException("SceneDoc.EditReverseSelection");
        }

        public bool EditSelectAll()
        {
            throw new NotImplementedException("SceneDoc.EditSelectAll");
        }

        public bool EditSelectFromRectangle(int a0, int a1, int a2, int a3, int a4, int a5, bool a6)
        {
            throw new NotImplementedException("SceneDoc.EditSelectFromRectangle");
        }

        public bool EditUndo()
        {
            throw new NotImplementedException("SceneDoc.EditUndo");
        }

        public string EstimateGetObjectList(string a0, int a1, bool a2)
        {
            throw new NotImplementedException("SceneDoc.EstimateGetObjectList");
        }

        public bool FileDelete(string a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.FileDelete");
        }

        public bool FileExport3D(string a0, bool a1, bool a2, bool a3, int a4, bool a5, int a6)
        {
            throw new NotImplementedException("SceneDoc.FileExport3D");
        }

        public bool FileExportActiveObjectImage(string a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.FileExportActiveObjectImage");
        }

        public bool FileExportBOMList(string a0, SceneEnum.SceneExportType a1, string a2, bool a3, bool a4)
        {
            throw new NotImplementedException("SceneDoc.FileExportBOMList");
        }

        public bool FileExportCatalogBlockImages(string a0, string a1, int a2, bool a3, SceneEnum.ViewMode a4, string a5, int a6, int a7, string a8, bool a9, int a10, int a11)
        {
            throw new NotImplementedException("SceneDoc.FileExportCatalogBlockImages");
        }

        public bool FileExportCatalogImage(string a0, string a1, int a2, bool a3, SceneEnum.ViewMode a4, string a5, int a6, int a7, string a8, bool a9, int a10, int a11)
        {
            throw new NotImplementedException("SceneDoc.FileExportCatalogImage");
        }

        public bool FileExportCatalogImageFromScript(string a0, string a1, int a2, int a3, int a4, int a5, bool a6, SceneEnum.ViewMode a7, string a8, int a9, int a10, string a11, bool a12, int a13, int a14)
        {
            throw new NotImplementedException("SceneDoc.FileExportCatalogImageFromScript");
        }

        public bool FileExportCatalogOutlineImage(string a0, string a1, int a2, int a3, int a4, int a5, double a6, bool a7, string a8, int a9, int a10)
        {
            throw new NotImplementedException("SceneDoc.FileExportCatalogOutlineImage");
        }

        public bool FileExportImage(string a0, int a1, int a2, string a3, bool a4, int a5, int a6)
        {
            throw new NotImplementedException("SceneDoc.FileExportImage");
        }

        public bool FileExportImageFromObjectIdList(string a0, SceneEnum.ViewMode a1, string a2, int a3, int a4, string a5, bool a6, int a7, int a8, bool a9, bool a10)
        {
            throw new NotImplementedException("SceneDoc.FileExportImageFromObjectIdList");
        }

        public bool FileExportImageFromObjectIdListPart(string a0, string a1, SceneEnum.ViewMode a2, string a3, int a4, int a5, string a6, bool a7, int a8, int a9, bool a10, bool a11)
        {
            throw new NotImplementedException("SceneDoc.FileExportImageFromObjectIdListPart");
        }

        public bool FileExportImageFromScript(string a0, string a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9, double a10, bool a11, bool a12, SceneEnum.ViewMode a13, string a14, int a15, int a16, string a17, bool a18, int a19, int a20)
        {
            throw new NotImplementedException("SceneDoc.FileExportImageFromScript");
        }

        public bool FileExportManufacturingFiles(string a0)
        {
            throw new NotImplementedException("SceneDoc.FileExportManufacturingFiles");
        }

        public bool FileExportObjectsList(string a0, bool a1, bool a2)
        {
            throw new NotImplementedException("SceneDoc.FileExportObjectsList");
        }

        public bool FileExportOrderFile(string a0, int a1, int a2, string a3)
        {
            throw new NotImplementedException("SceneDoc.FileExportOrderFile");
        }

        public bool FileExportSelectionImage(string a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.FileExportSelectionImage");
        }

        public bool FileExportSelectionOutlineImage(int a0, int a1, double a2, string a3, int a4, int a5)
        {
            throw new NotImplementedException("SceneDoc.FileExportSelectionOutlineImage");
        }

        public bool FileExportView(int a0, int a1, bool a2, SceneEnum.ViewMode a3, string a4, int a5, int a6, string a7, bool a8, int a9, int a10)
        {
            throw new NotImplementedException("SceneDoc.FileExportView");
        }

        public bool FileExportXML(string a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.FileExportXML");
        }

        public string FileGetCatalogOutlinePoints(int a0, int a1, string a2, string a3, int a4, int a5, int a6, int a7, double a8, bool a9)
        {
            throw new NotImplementedException("SceneDoc.FileGetCatalogOutlinePoints");
        }

        public string FileGetSelectionOutlinePoints(int a0, int a1, int a2, int a3, double a4)
        {
            throw new NotImplementedException("SceneDoc.FileGetSelectionOutlinePoints");
        }

        public string FileGetSelectionPoints(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.FileGetSelectionPoints");
        }

        public bool FileImportObjectsList(string a0)
        {
            throw new NotImplementedException("SceneDoc.FileImportObjectsList");
        }

        public bool FileImportScene(string a0)
        {
            throw new NotImplementedException("SceneDoc.FileImportScene");
        }

        public bool FileLoad(string a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.FileLoad");
        }

        public bool FileLoadCatalog(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.FileLoadCatalog");
        }

        public bool FileLoadCatalogScene(string a0)
        {
            throw new NotImplementedException("SceneDoc.FileLoadCatalogScene");
        }

        public bool FileNew(int a0, int a1, int a2, int a3)
        {
            throw new NotImplementedException("SceneDoc.FileNew");
        }

        public string FileRestore(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.FileRestore");
        }

        public bool FileSaveCatalogScene(string a0)
        {
            throw new NotImplementedException("SceneDoc.FileSaveCatalogScene");
        }

        public string GenericGetCatalogFileName(int a0)
        {
            throw new NotImplementedException("SceneDoc.GenericGetCatalogFileName");
        }

        public string GenericGetFinishesConfig(int a0)
        {
            throw new NotImplementedException("SceneDoc.GenericGetFinishesConfig");
        }

        public string GenericModifyFinishesConfig(int a0, string a1, int a2, int a3, bool a4)
        {
            throw new NotImplementedException("SceneDoc.GenericModifyFinishesConfig");
        }

        public bool GenericSetCatalogFileName(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.GenericSetCatalogFileName");
        }

        public bool GenericSetFinishesConfig(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.GenericSetFinishesConfig");
        }

        public int GetKeywordType(string a0)
        {
            throw new NotImplementedException("SceneDoc.GetKeywordType");
        }

        public int GetPointedObject(int a0, int a1, int a2, int a3, int a4)
        {
            throw new NotImplementedException("SceneDoc.GetPointedObject");
        }

        public int GetViewPointsNb()
        {
            throw new NotImplementedException("SceneDoc.GetViewPointsNb");
        }

        public string HeadingGetInfo(int a0, SceneEnum.HeadingInfo a1)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetInfo");
        }

        public int HeadingGetObjectId(int a0, bool a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetObjectId");
        }

        public string HeadingGetObjectIdList(int a0, SceneEnum.HeadingObjectIdList a1)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetObjectIdList");
        }

        public int HeadingGetObjectOccurrencesNb(int a0, bool a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetObjectOccurrencesNb");
        }

        public int HeadingGetObjectsNb(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetObjectsNb");
        }

        public int HeadingGetParentId(int a0, bool a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetParentId");
        }

        public int HeadingGetParentOccurrencesNb(int a0, bool a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetParentOccurrencesNb");
        }

        public int HeadingGetParentsNb(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.HeadingGetParentsNb");
        }

        public bool HeadingSetInfo(int a0, string a1, SceneEnum.HeadingInfo a2)
        {
            throw new NotImplementedException("SceneDoc.HeadingSetInfo");
        }

        public bool LayersSetLoad(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.LayersSetLoad");
        }

        public bool ModifyViewPoint(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ModifyViewPoint");
        }

        public bool ObjectExecuteElevationMagneticPointsPositioning(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectExecuteElevationMagneticPointsPositioning");
        }

        public bool ObjectExportImage(int a0, bool a1, SceneEnum.ViewMode a2, string a3, int a4, int a5, string a6, bool a7, int a8, int a9)
        {
            throw new NotImplementedException("SceneDoc.ObjectExportImage");
        }

        public int ObjectGetChildId(int a0, int a1, bool a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetChildId");
        }

        public int ObjectGetChildrenNb(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetChildrenNb");
        }

        public string ObjectGetCustomInfo(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetCustomInfo");
        }

        public double ObjectGetDistanceFromObject(int a0, bool a1, int a2, bool a3, SceneEnum.ViewType a4, int a5)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetDistanceFromObject");
        }

        public int ObjectGetEventMask(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetEventMask");
        }

        public string ObjectGetFinishCodeAndName(int a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetFinishCodeAndName");
        }

        public string ObjectGetFinishCodeForFinishType(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetFinishCodeForFinishType");
        }

        public string ObjectGetFinishesConfig(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetFinishesConfig");
        }

        public int ObjectGetHostId(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetHostId");
        }

        public int ObjectGetHostedId(int a0, int a1, bool a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetHostedId");
        }

        public int ObjectGetHostedNb(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetHostedNb");
        }

        public int ObjectGetInfoAsLong(int a0, SceneEnum.ObjectInfo a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetInfoAsLong");
        }

        public string ObjectGetKeywordInfo(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetKeywordInfo");
        }

        public string ObjectGetLinearPlacementShape(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetLinearPlacementShape");
        }

        public string ObjectGetOverlappingObjectsList(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetOverlappingObjectsList");
        }

        public int ObjectGetParentId(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetParentId");
        }

        public string ObjectGetScript(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetScript");
        }

        public string ObjectGetShape(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetShape");
        }

        public string ObjectGetSnappedIdList(int a0, int a1, int a2, bool a3, int a4, int a5)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetSnappedIdList");
        }

        public string ObjectGetVarString(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetVarString");
        }

        public string ObjectGetVarStringItem(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetVarStringItem");
        }

        public int ObjectGetWallId(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetWallId");
        }

        public string ObjectGetXmlString(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetXmlString");
        }

        public string ObjectGetXmlStringItem(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetXmlStringItem");
        }

        public int ObjectGetZoneId(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetZoneId");
        }

        public int ObjectGetZoneMemberId(int a0, bool a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetZoneMemberId");
        }

        public int ObjectGetZoneMembersNb(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectGetZoneMembersNb");
        }

        public string ObjectIncrementsToValue(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectIncrementsToValue");
        }

        public bool ObjectIsAgainstWall(int a0, int a1, int a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectIsAgainstWall");
        }

        public string ObjectModifyFinishesConfig(int a0, int a1, int a2, bool a3)
        {
            throw new NotImplementedException("SceneDoc.ObjectModifyFinishesConfig");
        }

        public bool ObjectRebuild(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectRebuild");
        }

        public bool ObjectRestoreDescription(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectRestoreDescription");
        }

        public int ObjectSelect(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectSelect");
        }

        public bool ObjectSetCustomInfo(int a0, string a1, string a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetCustomInfo");
        }

        public int ObjectSetEventMask(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetEventMask");
        }

        public bool ObjectSetFinishesConfig(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetFinishesConfig");
        }

        public bool ObjectSetKeywordInfo(int a0, string a1, string a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetKeywordInfo");
        }

        public bool ObjectSetScript(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetScript");
        }

        public bool ObjectSetShape(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetShape");
        }

        public bool ObjectSetVarStringItem(int a0, string a1, string a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetVarStringItem");
        }

        public bool ObjectSetXmlStringItem(int a0, string a1, string a2)
        {
            throw new NotImplementedException("SceneDoc.ObjectSetXmlStringItem");
        }

        public bool ObjectUpdateAutomaticArticle(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectUpdateAutomaticArticle");
        }

        public bool ObjectUpdatePrices(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectUpdatePrices");
        }

        public bool ObjectUpdateScript(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectUpdateScript");
        }

        public int ObjectValueToIncrements(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectValueToIncrements");
        }

        public bool ObjectWizard(int a0)
        {
            throw new NotImplementedException("SceneDoc.ObjectWizard");
        }

        public string ObjectsAgainstWallGetList(int a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.ObjectsAgainstWallGetList");
        }

        public bool SceneAddGeneric(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneAddGeneric");
        }

        public bool SceneAddShape(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneAddShape");
        }

        public bool SceneBuild()
        {
            throw new NotImplementedException("SceneDoc.SceneBuild");
        }

        public int SceneChangeCatalog(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneChangeCatalog");
        }

        public bool SceneDeleteAllShapes()
        {
            throw new NotImplementedException("SceneDoc.SceneDeleteAllShapes");
        }

        public bool SceneDeleteGeneric(int a0)
        {
            throw new NotImplementedException("SceneDoc.SceneDeleteGeneric");
        }

        public bool SceneDeleteObjectIdList(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneDeleteObjectIdList");
        }

        public bool SceneDeleteShape(int a0)
        {
            throw new NotImplementedException("SceneDoc.SceneDeleteShape");
        }

        public int SceneGetActiveObjectId()
        {
            throw new NotImplementedException("SceneDoc.SceneGetActiveObjectId");
        }

        public int SceneGetActiveShapeRank()
        {
            throw new NotImplementedException("SceneDoc.SceneGetActiveShapeRank");
        }

        public int SceneGetActiveZoneId()
        {
            throw new NotImplementedException("SceneDoc.SceneGetActiveZoneId");
        }

        public string SceneGetCustomInfo(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetCustomInfo");
        }

        public int SceneGetEventMask()
        {
            throw new NotImplementedException("SceneDoc.SceneGetEventMask");
        }

        public int SceneGetGenericsNb()
        {
            throw new NotImplementedException("SceneDoc.SceneGetGenericsNb");
        }

        public int SceneGetHeadingsNb()
        {
            throw new NotImplementedException("SceneDoc.SceneGetHeadingsNb");
        }

        public string SceneGetInfo(SceneEnum.SceneInfo a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetInfo");
        }

        public string SceneGetKeywordInfo(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetKeywordInfo");
        }

        public int SceneGetObjectId(int a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetObjectId");
        }

        public string SceneGetObjectIdList(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneGetObjectIdList");
        }

        public string SceneGetObjectInfoListFromIdList(string a0, string a1, string a2, string a3)
        {
            throw new NotImplementedException("SceneDoc.SceneGetObjectInfoListFromIdList");
        }

        public int SceneGetObjectsNb()
        {
            throw new NotImplementedException("SceneDoc.SceneGetObjectsNb");
        }

        public string SceneGetScript(bool a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetScript");
        }

        public string SceneGetShape(int a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetShape");
        }

        public int SceneGetShapesNb()
        {
            throw new NotImplementedException("SceneDoc.SceneGetShapesNb");
        }

        public string SceneGetSubObjectIdList(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneGetSubObjectIdList");
        }

        public int SceneGetZoneId(string a0, int a1)
        {
            throw new NotImplementedException("SceneDoc.SceneGetZoneId");
        }

        public int SceneGetZonesNb(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneGetZonesNb");
        }

        public string SceneIncrementsToValue(int a0)
        {
            throw new NotImplementedException("SceneDoc.SceneIncrementsToValue");
        }

        public bool SceneInsertGeneric(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneInsertGeneric");
        }

        public bool SceneRenumber(string a0, int a1, bool a2)
        {
            throw new NotImplementedException("SceneDoc.SceneRenumber");
        }

        public bool SceneSetActiveShapeRank(int a0)
        {
            throw new NotImplementedException("SceneDoc.SceneSetActiveShapeRank");
        }

        public bool SceneSetCustomInfo(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneSetCustomInfo");
        }

        public SceneEnum.ObjectEventMask SceneSetEventMask(SceneEnum.ObjectEventMask a0)
        {
            throw new NotImplementedException("SceneDoc.SceneSetEventMask");
        }

        public bool SceneSetInfo(string a0, SceneEnum.SceneInfo a1)
        {
            throw new NotImplementedException("SceneDoc.SceneSetInfo");
        }

        public bool SceneSetKeywordInfo(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneSetKeywordInfo");
        }

        public bool SceneSetObjectInfoListToIdList(string a0, string a1, bool a2, bool a3)
        {
            throw new NotImplementedException("SceneDoc.SceneSetObjectInfoListToIdList");
        }

        public bool SceneSetReference(int a0, int a1, int a2, double a3)
        {
            throw new NotImplementedException("SceneDoc.SceneSetReference");
        }

        public bool SceneSetReferenceFromObject(int a0, bool a1)
        {
            throw new NotImplementedException("SceneDoc.SceneSetReferenceFromObject");
        }

        public bool SceneSetShape(int a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneSetShape");
        }

        public string SceneSortObjectIdList(string a0, string a1)
        {
            throw new NotImplementedException("SceneDoc.SceneSortObjectIdList");
        }

        public bool SceneUpdateHeadings()
        {
            throw new NotImplementedException("SceneDoc.SceneUpdateHeadings");
        }

        public bool SceneUpdatePrices()
        {
            throw new NotImplementedException("SceneDoc.SceneUpdatePrices");
        }

        public int SceneValueToIncrements(string a0)
        {
            throw new NotImplementedException("SceneDoc.SceneValueToIncrements");
        }

        public bool SelectionClose()
        {
            throw new NotImplementedException("SceneDoc.SelectionClose");
        }

        public bool SelectionDimension()
        {
            throw new NotImplementedException("SceneDoc.SelectionDimension");
        }

        public string SelectionGetList()
        {
            throw new NotImplementedException("SceneDoc.SelectionGetList");
        }

        public int SelectionGetObjectId(int a0)
        {
            throw new NotImplementedException("SceneDoc.SelectionGetObjectId");
        }

        public int SelectionGetObjectsNb()
        {
            throw new NotImplementedException("SceneDoc.SelectionGetObjectsNb");
        }

        public bool SelectionHide()
        {
            throw new NotImplementedException("SceneDoc.SelectionHide");
        }

        public bool SelectionMove(int a0, int a1, int a2, double a3, double a4, double a5, int a6, int a7, int a8, double a9, double a10, double a11, double a12, bool a13, bool a14)
        {
            throw new NotImplementedException("SceneDoc.SelectionMove");
        }

        public bool SelectionOpen()
        {
            throw new NotImplementedException("SceneDoc.SelectionOpen");
        }

        public bool SelectionPixelMove(int a0, int a1, int a2, int a3, double a4, int a5, int a6, double a7, double a8, bool a9, bool a10)
        {
            throw new NotImplementedException("SceneDoc.SelectionPixelMove");
        }

        public bool SelectionRotate(double a0, double a1, double a2)
        {
            throw new NotImplementedException("SceneDoc.SelectionRotate");
        }

        public bool SelectionSetList(string a0)
        {
            throw new NotImplementedException("SceneDoc.SelectionSetList");
        }

        public bool SelectionShow()
        {
            throw new NotImplementedException("SceneDoc.SelectionShow");
        }

        public int SupplierGetObjectId(string a0, int a1, bool a2, int a3)
        {
            throw new NotImplementedException("SceneDoc.SupplierGetObjectId");
        }

        public int SupplierGetObjectsNb(string a0, int a1, bool a2)
        {
            throw new NotImplementedException("SceneDoc.SupplierGetObjectsNb");
        }

        public string ViewGet2DBounds()
        {
            throw new NotImplementedException("SceneDoc.ViewGet2DBounds");
        }

        public SceneEnum.ViewMode ViewGetMode()
        {
            throw new NotImplementedException("SceneDoc.ViewGetMode");
        }

        public int ViewGetObserverHAngle()
        {
            throw new NotImplementedException("SceneDoc.ViewGetObserverHAngle");
        }

        public int ViewGetObserverVAngle()
        {
            throw new NotImplementedException("SceneDoc.ViewGetObserverVAngle");
        }

        public int ViewGetObserverX()
        {
            throw new NotImplementedException("SceneDoc.ViewGetObserverX");
        }

        public int ViewGetObserverY()
        {
            throw new NotImplementedException("SceneDoc.ViewGetObserverY");
        }

        public int ViewGetObserverZ()
        {
            throw new NotImplementedException("SceneDoc.ViewGetObserverZ");
        }

        public string ViewPointGetInfo(int a0, ALVIMEX.SDK.SceneEnum.ViewPointInfo a1)
        {
            throw new NotImplementedException("SceneDoc.ViewPointGetInfo");
        }

        public bool ViewPointSetInfo(int a0, string a1, ALVIMEX.SDK.SceneEnum.ViewPointInfo a2)
        {
            throw new NotImplementedException("SceneDoc.ViewPointSetInfo");
        }

        public bool ViewRefresh()
        {
            throw new NotImplementedException("SceneDoc.ViewRefresh");
        }

        public bool ViewSetMode(SceneEnum.ViewMode a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetMode");
        }

        public bool ViewSetObserverFromObjectIdList(string a0, int a1, int a2, int a3)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverFromObjectIdList");
        }

        public bool ViewSetObserverHAngle(int a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverHAngle");
        }

        public bool ViewSetObserverInitial()
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverInitial");
        }

        public bool ViewSetObserverVAngle(int a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverVAngle");
        }

        public bool ViewSetObserverViewPoint(int a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverViewPoint");
        }

        public bool ViewSetObserverX(int a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverX");
        }

        public bool ViewSetObserverY(int a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverY");
        }

        public bool ViewSetObserverZ(int a0)
        {
            throw new NotImplementedException("SceneDoc.ViewSetObserverZ");
        }

        public bool ZoomAdjusted()
        {
            throw new NotImplementedException("SceneDoc.ZoomAdjusted");
        }

        public bool ZoomEnlarge(int a0, int a1, int a2, int a3, int a4, int a5)
        {
            throw new NotImplementedException("SceneDoc.ZoomEnlarge");
        }

        public bool ZoomFromPoint(int a0, int a1, int a2, int a3, int a4)
        {
            throw new NotImplementedException("SceneDoc.ZoomFromPoint");
        }

        public bool ZoomInitial()
        {
            throw new NotImplementedException("SceneDoc.ZoomInitial");
        }

        public bool ZoomMove(int a0, int a1, int a2, int a3, int a4, int a5)
        {
            throw new NotImplementedException("SceneDoc.ZoomMove");
        }

        public bool ZoomPixel()
        {
            throw new NotImplementedException("SceneDoc.ZoomPixel");
        }

        public bool ZoomPrevious()
        {
            throw new NotImplementedException("SceneDoc.ZoomPrevious");
        }

        public bool ZoomReduce()
        {
            throw new NotImplementedException("SceneDoc.ZoomReduce");
        }
    }
}
