/*
 * Exposes a COM-visible scene API in which each public method takes a session id and writes it
 * into the one SDK scene object the instance holds. It then forwards the remaining arguments to
 * the SDK method of the same name and hands back its result. The session id lives on that shared
 * inner object and is not passed per call, so every method must assign it before forwarding, and
 * the last id written stays on the object after the call returns. Arguments that arrive as plain
 * ints are turned into SDK types on the way in: flags go through Convert.ToBoolean and codes are
 * cast to enums from ALVIMEX.SDK.SceneEnum. A few bool results are turned back into 1 or 0 on the
 * way out. Disposing the wrapper disposes the inner scene, and the nested enums at the end give
 * names to integer code sets.
 */
namespace TELVETIX
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using ALVIMEX.SDK;
    using ALVIMEX.SDK.SceneEnum;

    /// <summary>
    /// The fixed Guid is the class identifier that COM registration records for this type, so
    /// changing it stops existing registrations and clients that create the object by that
    /// identifier from finding it. With ComVisible set and no ClassInterface attribute, COM clients
    /// reach the public methods through late-bound IDispatch by name. Inside this class the simple
    /// name Scene means the wrapper itself, so the SDK type is always written with its full
    /// namespace.
    /// </summary>
    [ComVisible(true), Guid("74B033F6-8E3F-4B19-89DE-F426E04027C2")]
    public class Scene : IDisposable
    {
        /// <summary>
        /// The single SDK scene that every method forwards to. It is created together with the
        /// wrapper and, being readonly, is never replaced, so all sessions a caller names share
        /// this one object. That sharing is why each method writes SessionId into it before
        /// anything else. The full name ALVIMEX.SDK.Scene is required here because an unqualified
        /// Scene would bind to this wrapper class.
        /// </summary>
        private readonly ALVIMEX.SDK.Scene _scene = new ALVIMEX.SDK.Scene();

        /// <summary>
        /// Measurement, Width, Depth and WallsHeight are forwarded unchanged and in the order they
        /// arrive, so a caller must supply them in exactly the order the SDK FileNew expects; the
        /// wrapper cannot catch two ints swapped.
        /// </summary>
        public bool FileNew(int SessionId, int Measurement, int Width, int Depth, int WallsHeight)
        {
            // This assignment has to come before the forward. If a call for session 3 follows one
            // for session 7 and this line were skipped, the new scene would be created for session
            // 7, the id still left on the shared object.
            _scene.SessionId = SessionId;
            return _scene.FileNew(Measurement, Width, Depth, WallsHeight);
        }

        /// <summary>
        /// The two FileLoad overloads differ only in Dialog. COM has no overloading, so when the
        /// type library is exported one of them is published to COM callers under a decorated name
        /// such as FileLoad_2.
        /// </summary>
        public bool FileLoad(int SessionId, string SceneFileName, bool Dialog)
        {
            _scene.SessionId = SessionId;
            return _scene.FileLoad(SceneFileName, Dialog);
        }

        /// <summary>
        /// Forwards only the file name, so whether a dialog appears is decided by the SDK's own
        /// single-argument FileLoad, not by this wrapper.
        /// </summary>
        public bool FileLoad(int SessionId, string SceneFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileLoad(SceneFileName);
        }

        /// <summary>
        /// The SDK's bool comes back untouched. The wrapper adds no checks of its own, so a false
        /// result, or an exception raised for a bad path, comes straight from the SDK.
        /// </summary>
        public bool FileSave(int SessionId, string SceneFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileSave(SceneFileName);
        }

        /// <summary>
        /// The catalog file name is passed exactly as given. No path is normalized and no file is
        /// checked here, so an empty or null name reaches the SDK as is.
        /// </summary>
        public bool FileLoadCatalogScene(int SessionId, string CatalogFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileLoadCatalogScene(CatalogFileName);
        }

        public bool FileSaveCatalogScene(int SessionId, string SceneFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileSaveCatalogScene(SceneFileName);
        }

        /// <summary>
        /// The int is cast to the SDK ViewMode with no range check, and C# accepts any value,
        /// including one with no named member: 99 arrives at the SDK as (ViewMode)99. The full SDK
        /// enum name is spelled out because the unqualified ViewMode would bind to the nested enum
        /// of this class.
        /// </summary>
        public bool ViewSetMode(int SessionId, int ViewMode)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetMode((ALVIMEX.SDK.SceneEnum.ViewMode)ViewMode);
        }

        /// <summary>
        /// Casting the SDK enum back to int yields the same number ViewSetMode casts from, so a
        /// mode read here can be handed back to ViewSetMode unchanged.
        /// </summary>
        public int ViewGetMode(int SessionId)
        {
            _scene.SessionId = SessionId;
            return (int)_scene.ViewGetMode();
        }

        /// <summary>
        /// The four observer-angle accessors pass plain ints in both directions with no conversion
        /// or clamping. A negative or very large angle therefore reaches the SDK exactly as the
        /// caller wrote it.
        /// </summary>
        public int ViewGetObserverHAngle(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewGetObserverHAngle();
        }

        public int ViewGetObserverVAngle(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewGetObserverVAngle();
        }

        public bool ViewSetObserverHAngle(int SessionId, int Angle)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverHAngle(Angle);
        }

        public bool ViewSetObserverVAngle(int SessionId, int Angle)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverVAngle(Angle);
        }

        /// <summary>
        /// Observer position is read and written one axis at a time. Moving the observer to a new
        /// point takes three separate set calls, each forwarded on its own and each re-sending the
        /// session id.
        /// </summary>
        public int ViewGetObserverX(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewGetObserverX();
        }

        public int ViewGetObserverY(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewGetObserverY();
        }

        public int ViewGetObserverZ(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewGetObserverZ();
        }

        public bool ViewSetObserverX(int SessionId, int Value)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverX(Value);
        }

        public bool ViewSetObserverY(int SessionId, int Value)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverY(Value);
        }

        public bool ViewSetObserverZ(int SessionId, int Value)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverZ(Value);
        }

        /// <summary>
        /// Takes nothing but the session, so the position it restores is defined entirely inside
        /// the SDK.
        /// </summary>
        public bool ViewSetObserverInitial(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverInitial();
        }

        /// <summary>
        /// ObjectIdList is one string passed through untouched; its format is parsed by the SDK,
        /// not here. The same holds for every list-typed string parameter in this class. The two
        /// angles and AngleOfView follow in the order they arrive.
        /// </summary>
        public bool ViewSetObserverFromObjectIdList(int SessionId, string ObjectIdList, int HAngle, int VAngle, int AngleOfView)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverFromObjectIdList(ObjectIdList, HAngle, VAngle, AngleOfView);
        }

        /// <summary>
        /// ViewPointRank is forwarded without being compared against GetViewPointsNb, so an
        /// out-of-range rank is left for the SDK to reject.
        /// </summary>
        public bool ViewSetObserverViewPoint(int SessionId, int ViewPointRank)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewSetObserverViewPoint(ViewPointRank);
        }

        public bool ViewRefresh(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewRefresh();
        }

        /// <summary>
        /// Returns the SDK's string as is. The wrapper does not parse the bounds, so callers must
        /// split the text themselves.
        /// </summary>
        public string ViewGet2DBounds(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewGet2DBounds();
        }

        /// <summary>
        /// Every call in the zoom group that uses pixels also receives ImageResX and ImageResY
        /// alongside them. The wrapper stores no image size between calls, so each call must repeat
        /// it.
        /// </summary>
        public bool ZoomEnlarge(int SessionId, int ImageResX, int ImageResY, int PixelX1, int PixelY1, int PixelX2, int PixelY2)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomEnlarge(ImageResX, ImageResY, PixelX1, PixelY1, PixelX2, PixelY2);
        }

        /// <summary>
        /// ZoomReduce, ZoomInitial, ZoomAdjusted and ZoomPrevious take only the session. Any zoom
        /// history that ZoomPrevious steps back through is therefore kept inside the SDK object,
        /// because the wrapper's only field is the inner scene.
        /// </summary>
        public bool ZoomReduce(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomReduce();
        }

        public bool ZoomInitial(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomInitial();
        }

        public bool ZoomAdjusted(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomAdjusted();
        }

        public bool ZoomPrevious(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomPrevious();
        }

        /// <summary>
        /// ZoomPercentage is a plain int and is not range-checked here, so 0 or a negative
        /// percentage is forwarded unchanged.
        /// </summary>
        public bool ZoomFromPoint(int SessionId, int ImageResX, int ImageResY, int PixelX, int PixelY, int ZoomPercentage)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomFromPoint(ImageResX, ImageResY, PixelX, PixelY, ZoomPercentage);
        }

        /// <summary>
        /// Start and end pixels are forwarded as four separate ints in start-then-end order.
        /// Swapping the pairs would hand the SDK the reverse movement without any error here.
        /// </summary>
        public bool ZoomMove(int SessionId, int ImageResX, int ImageResY, int StartPixelX, int StartPixelY, int EndPixelX, int EndPixelY)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomMove(ImageResX, ImageResY, StartPixelX, StartPixelY, EndPixelX, EndPixelY);
        }

        public bool ZoomPixel(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.ZoomPixel();
        }

        /// <summary>
        /// Factorized is already a bool, and Convert.ToBoolean(bool) returns its argument, so the
        /// flag reaches the SDK with the same value the caller passed.
        /// </summary>
        public bool FileExportXML(int SessionId, string ListFileName, bool Factorized)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportXML(ListFileName, Convert.ToBoolean(Factorized));
        }

        /// <summary>
        /// DeliveryYear and DeliveryWeek travel as two independent ints with no calendar check, so
        /// a week number of 60 or 0 is forwarded unchanged.
        /// </summary>
        public bool FileExportOrderFile(int SessionId, string SupplierId, int DeliveryYear, int DeliveryWeek, string OrderFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportOrderFile(SupplierId, DeliveryYear, DeliveryWeek, OrderFileName);
        }

        public bool FileExportManufacturingFiles(int SessionId, string Directory)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportManufacturingFiles(Directory);
        }

        /// <summary>
        /// The tail BackGroundColor, Transparent, JPEGQuality and AntiAliasing recurs across the
        /// image exports below. The colour is a string here, while EditPlaceText takes colours as
        /// ints, so the two styles must not be mixed.
        /// </summary>
        public bool FileExportImage(int SessionId, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportImage(ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
        }

        /// <summary>
        /// Angles, zoom choice, view mode and image settings all go in one call. The int ViewMode
        /// is cast to the SDK enum exactly as in ViewSetMode, so the same numeric codes apply.
        /// </summary>
        public bool FileExportView(int SessionId, int HAngle, int VAngle, bool AdjustedZoom, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportView(HAngle, VAngle, AdjustedZoom, (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality,AntiAliasing );
        }

        /// <summary>
        /// FileExportSelectionImage and FileExportActiveObjectImage share the same signature,
        /// including a parameter named SelectionImageFileName, and differ only in the SDK method
        /// they reach.
        /// </summary>
        public bool FileExportSelectionImage(int SessionId, string SelectionImageFileName, int XRes, int YRes)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportSelectionImage(SelectionImageFileName, XRes, YRes);
        }

        public bool FileExportActiveObjectImage(int SessionId, string SelectionImageFileName, int XRes, int YRes)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportActiveObjectImage(SelectionImageFileName, XRes, YRes);
        }

        /// <summary>
        /// Angle is a double, while the rotation point is given as int pixels. All six values reach
        /// the SDK in their incoming order.
        /// </summary>
        public bool FileExportSelectionOutlineImage(int SessionId, int PixelXRot, int PixelYRot, double Angle, string ImageFileName, int XRes, int YRes)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportSelectionOutlineImage(PixelXRot, PixelYRot, Angle, ImageFileName, XRes, YRes);
        }

        /// <summary>
        /// Opened comes in as an int and goes through Convert.ToBoolean, so 0 becomes false and any
        /// non-zero value, whether 1 or -1, becomes true. HandingType stays a raw int with no enum
        /// cast.
        /// </summary>
        public bool FileExportCatalogImage(int SessionId, string CatalogFileName, string ArticleRef, int HandingType, int Opened, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportCatalogImage(CatalogFileName, ArticleRef, HandingType, Convert.ToBoolean(Opened), (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality,AntiAliasing);
        }

        /// <summary>
        /// Identical in shape to FileExportCatalogImage except that a BlocksList string takes the
        /// place of ArticleRef. Opened and ViewMode are converted in the same way.
        /// </summary>
        public bool FileExportCatalogBlockImages(int SessionId, string CatalogFileName, string BlocksList, int HandingType, int Opened, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportCatalogBlockImages(CatalogFileName, BlocksList, HandingType, Convert.ToBoolean(Opened), (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality,AntiAliasing);
        }

        /// <summary>
        /// The three No flags and Zipped are already bools and pass straight through. ReferenceType
        /// and Flags stay raw ints with no enum mapping, so any bit pattern in Flags reaches the
        /// SDK.
        /// </summary>
        public bool FileExport3D(int SessionId, string FileName, bool NoWalls, bool NoFloor, bool NoCeiling, int ReferenceType, bool Zipped, int Flags)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExport3D(FileName, NoWalls, NoFloor, NoCeiling, ReferenceType, Zipped, Flags);
        }

        /// <summary>
        /// Unlike most file operations, this returns the SDK's string rather than a bool, and the
        /// wrapper forwards it without inspection.
        /// </summary>
        public string FileRestore(int SessionId, string SceneFileName, string UserIdent)
        {
            _scene.SessionId = SessionId;
            return _scene.FileRestore(SceneFileName, UserIdent);
        }

        public bool EditCopyTable(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditCopyTable();
        }

        /// <summary>
        /// ListType is cast to the SDK SceneExportType. The nested SceneExportType names 0 and 1,
        /// but any other int still compiles and is forwarded.
        /// </summary>
        public bool FileExportBOMList(int SessionId, string ListFileName, int ListType, string FormatName, bool Factorized, bool Concatenate)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportBOMList(ListFileName, (ALVIMEX.SDK.SceneEnum.SceneExportType) ListType, FormatName, Factorized, Concatenate);
        }

        /// <summary>
        /// SelectionOnly and HiddenTaken arrive as real bools, so no Convert.ToBoolean step is
        /// needed, unlike the int flags of the catalog exports.
        /// </summary>
        public bool FileExportObjectsList(int SessionId, string ListFileName, bool SelectionOnly, bool HiddenTaken)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportObjectsList(ListFileName, SelectionOnly, HiddenTaken);
        }

        /// <summary>
        /// The scene file name and the DeleteFile flag are forwarded as given; this wrapper neither
        /// checks that the file exists nor removes anything itself.
        /// </summary>
        public bool FileDelete(int SessionId, string SceneFileName, bool DeleteFile)
        {
            _scene.SessionId = SessionId;
            return _scene.FileDelete(SceneFileName, DeleteFile);
        }

        public bool FileImportScene(int SessionId, string SceneFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileImportScene(SceneFileName);
        }

        /// <summary>
        /// Takes a list file name, the counterpart of FileExportObjectsList, and returns the SDK's
        /// bool without checking the file.
        /// </summary>
        public bool FileImportObjectsList(int SessionId, string ListFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.FileImportObjectsList(ListFileName);
        }

        /// <summary>
        /// Width, Depth and Height are ints and Angle is a double. Opened is the only converted
        /// argument; everything else is forwarded in the order received.
        /// </summary>
        public bool FileExportCatalogOutlineImage(int SessionId, string CatalogFileName, string ArticleRef, int HandingType, int Width, int Depth, int Height, double Angle, int Opened, string ImageFileName, int XRes, int YRes)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportCatalogOutlineImage(CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, Angle, Convert.ToBoolean(Opened), ImageFileName, XRes, YRes);
        }

        /// <summary>
        /// Script is a plain string forwarded with the catalog file name. Opened and ViewMode are
        /// the only converted arguments.
        /// </summary>
        public bool FileExportCatalogImageFromScript(int SessionId, string CatalogFileName, string Script, int HandingType, int Width, int Depth, int Height, int Opened, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportCatalogImageFromScript(CatalogFileName, Script, HandingType, Width, Depth, Height, Convert.ToBoolean(Opened), (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality,AntiAliasing);
        }

        /// <summary>
        /// The longest forward in the class. Positions X, Y and Altitude plus AltitudeType pass as
        /// ints, and OXYAngle as a double. Only Opened and ViewMode are converted, so inserting a
        /// parameter means placing it at the matching position on both sides, because many
        /// neighbouring ints would still compile if misaligned.
        /// </summary>
        public bool FileExportImageFromScript(int SessionId, string CatalogFileName, string Script, int HandingType, int Width, int Depth, int Height, int X, int Y, int Altitude, int AltitudeType, double OXYAngle, int Opened, bool AdjustedZoom, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportImageFromScript(CatalogFileName, Script, HandingType, Width, Depth, Height, X, Y, Altitude, AltitudeType, OXYAngle, Convert.ToBoolean(Opened), AdjustedZoom, (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality,AntiAliasing);
        }

        /// <summary>
        /// Components and Hosted are real bools placed after the image settings, whereas most
        /// catalog exports put their converted flags earlier.
        /// </summary>
        public bool FileExportImageFromObjectIdList(int SessionId, string ObjectIdList, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing, bool Components, bool Hosted)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportImageFromObjectIdList(ObjectIdList, (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing, Components, Hosted);
        }

        /// <summary>
        /// Adds a DarkenedObjectIdList string right after ObjectIdList; every other argument
        /// matches FileExportImageFromObjectIdList in order and conversion.
        /// </summary>
        public bool FileExportImageFromObjectIdListPart(int SessionId, string ObjectIdList, string DarkenedObjectIdList, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing, bool Components, bool Hosted)
        {
            _scene.SessionId = SessionId;
            return _scene.FileExportImageFromObjectIdListPart(ObjectIdList, DarkenedObjectIdList, (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing, Components, Hosted);
        }

        /// <summary>
        /// The password is forwarded as a plain string with no transformation.
        /// </summary>
        public bool FileLoadCatalog(int SessionId, string CatalogFileName, string Password)
        {
            _scene.SessionId = SessionId;
            return _scene.FileLoadCatalog(CatalogFileName, Password);
        }

        /// <summary>
        /// The selection points come back as the SDK's string for the given image resolution; the
        /// wrapper does not parse them.
        /// </summary>
        public string FileGetSelectionPoints(int SessionId, int ImageResX, int ImageResY)
        {
            _scene.SessionId = SessionId;
            return _scene.FileGetSelectionPoints(ImageResX, ImageResY);
        }

        public string FileGetSelectionOutlinePoints(int SessionId, int ImageResX, int ImageResY, int PixelXRot, int PixelYRot, double Angle)
        {
            _scene.SessionId = SessionId;
            return _scene.FileGetSelectionOutlinePoints(ImageResX, ImageResY, PixelXRot, PixelYRot, Angle);
        }

        /// <summary>
        /// Mirrors FileExportCatalogOutlineImage but returns points as a string instead of writing
        /// an image. Its image resolution comes first here, while the outline export takes it last.
        /// </summary>
        public string FileGetCatalogOutlinePoints(int SessionId, int ImageResX, int ImageResY, string CatalogFileName, string ArticleRef, int HandingType, int Width, int Depth, int Height, double Angle, int Opened)
        {
            _scene.SessionId = SessionId;
            return _scene.FileGetCatalogOutlinePoints(ImageResX, ImageResY, CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, Angle, Convert.ToBoolean(Opened));
        }

        /// <summary>
        /// Undo and redo state live in the SDK. The wrapper keeps no stack, so EditIsUndoPossible
        /// and EditIsRedoPossible answer from the SDK for the session id set on that call.
        /// </summary>
        public bool EditUndo(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditUndo();
        }

        public bool EditRedo(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditRedo();
        }

        public bool EditIsUndoPossible(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditIsUndoPossible();
        }

        public bool EditIsRedoPossible(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditIsRedoPossible();
        }

        public bool EditResetUndo(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditResetUndo();
        }

        /// <summary>
        /// UndoType is passed as a raw int with no enum cast, and the SDK's int result is returned
        /// unchanged.
        /// </summary>
        public int EditAddUndoState(int SessionId, int UndoType)
        {
            _scene.SessionId = SessionId;
            return _scene.EditAddUndoState(UndoType);
        }

        /// <summary>
        /// UndoStateId is forwarded as given; the wrapper keeps no record of ids handed out by
        /// EditAddUndoState.
        /// </summary>
        public bool EditRemoveUndoState(int SessionId, int UndoStateId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditRemoveUndoState(UndoStateId);
        }

        /// <summary>
        /// Locked is a bool passed directly; no state about the lock is kept in the wrapper.
        /// </summary>
        public bool EditLockUndo(int SessionId, bool Locked)
        {
            _scene.SessionId = SessionId;
            return _scene.EditLockUndo(Locked);
        }

        public bool EditDelete(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditDelete();
        }

        /// <summary>
        /// Deletion and reselection happen in one SDK call. The wrapper does not split them, so
        /// there is no moment between the two steps visible through this class.
        /// </summary>
        public bool EditDeleteActiveObjectAndSelectPrevious(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditDeleteActiveObjectAndSelectPrevious();
        }

        /// <summary>
        /// Opened, Percussion and Pool are ints converted with Convert.ToBoolean: 0 is false, any
        /// non-zero value is true. AltitudeType and HandingType stay raw ints. Pixel position is
        /// given together with ImageResX and ImageResY, and the SDK's int result is returned
        /// unchanged.
        /// </summary>
        public int EditPlaceObjectPixel(int SessionId, string CatalogFileName, string ArticleRef, int HandingType, int Width, int Depth, int Height, int ImageResX, int ImageResY, int PixelX, int PixelY, int Altitude, int AltitudeType, double OXYAngle, int Opened, int Percussion, int Pool)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceObjectPixel(CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, ImageResX, ImageResY, PixelX, PixelY, Altitude, AltitudeType, OXYAngle, Convert.ToBoolean(Opened), Convert.ToBoolean(Percussion), Convert.ToBoolean(Pool));
        }

        /// <summary>
        /// Same arguments and conversions as EditPlaceObjectPixel, except that X and Y are passed
        /// instead of image resolution and pixel coordinates.
        /// </summary>
        public int EditPlaceObject(int SessionId, string CatalogFileName, string ArticleRef, int HandingType, int Width, int Depth, int Height, int X, int Y, int Altitude, int AltitudeType, double OXYAngle, int Opened, int Percussion, int Pool)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceObject(CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, X, Y, Altitude, AltitudeType, OXYAngle, Convert.ToBoolean(Opened), Convert.ToBoolean(Percussion), Convert.ToBoolean(Pool));
        }

        /// <summary>
        /// Line is one string interpreted by the SDK; the int result comes back unchanged.
        /// </summary>
        public int EditPlaceObjectFromLine(int SessionId, string Line)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceObjectFromLine(Line);
        }

        /// <summary>
        /// VATIncluded stays an int here with no Convert.ToBoolean, unlike the int flags elsewhere.
        /// The two prices and Quantity are doubles forwarded as given.
        /// </summary>
        public int EditPlaceOpenObject(int SessionId, string SupplierId, string ArticleRef, int HandingType, string Designation, string Description, double UnitPurchasePrice, double UnitSalesPrice, int VATIncluded, double Quantity, int HeadingRank)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceOpenObject(SupplierId, ArticleRef, HandingType, Designation, Description, UnitPurchasePrice, UnitSalesPrice, VATIncluded, Quantity, HeadingRank);
        }

        /// <summary>
        /// DimensionType, DepthLevel and DimensionViewMode reach the SDK as raw ints. The nested
        /// DimensionType and DimensionViewMode enums name some of these numbers, for example -1 for
        /// DIMENSIONVIEWMODE_CURRENT.
        /// </summary>
        public int EditPlaceDimensions(int SessionId, int DimensionType, int DepthLevel, int DimensionViewMode, string ShapePointsList)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceDimensions(DimensionType, DepthLevel, DimensionViewMode, ShapePointsList);
        }

        /// <summary>
        /// ViewType and TextPositionInHost are cast to SDK enums, while BackgroundColor and
        /// ForegroundColor remain ints. HostId, X, Y, Angle and Centered are forwarded in order.
        /// </summary>
        public int EditPlaceText(int SessionId, string Text, int CharHeight, int BackgroundColor, int ForegroundColor, int ViewType, int HostId, int TextPositionInHost, int X, int Y, double Angle, bool Centered)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceText(Text, CharHeight, BackgroundColor, ForegroundColor, (ALVIMEX.SDK.SceneEnum.ViewType) ViewType, HostId, (ALVIMEX.SDK.SceneEnum.TextPositionInHost) TextPositionInHost, X, Y, Angle, Centered);
        }

        /// <summary>
        /// Thickness and Height are ints and the outline is a shape-points string. The SDK's int
        /// result is returned as is.
        /// </summary>
        public int EditPlaceWalls(int SessionId, int Thickness, int Height, string ShapePointsList)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceWalls(Thickness, Height, ShapePointsList);
        }

        /// <summary>
        /// nObjectIdForAngle and AddedDepth are forwarded as raw ints after the id-list string.
        /// </summary>
        public int EditPlaceElevationSymbolFromObjectIdList(int SessionId, string ObjectIdList, int nObjectIdForAngle, int AddedDepth)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceElevationSymbolFromObjectIdList(ObjectIdList, nObjectIdForAngle, AddedDepth);
        }

        /// <summary>
        /// Place is an int turned into a bool: 0 is false, any other value true. FinishesList is
        /// forwarded unparsed.
        /// </summary>
        public bool EditPlaceLinearObject(int SessionId, string CatalogFileName, string ArticleRef, string FinishesList, int Place)
        {
            _scene.SessionId = SessionId;
            return _scene.EditPlaceLinearObject(CatalogFileName, ArticleRef, FinishesList, Convert.ToBoolean(Place));
        }

        /// <summary>
        /// Takes the same catalog, reference, handing and size arguments as the placement calls but
        /// no position. Opened is converted to bool the same way.
        /// </summary>
        public bool EditReplaceSelection(int SessionId, string CatalogFileName, string ArticleRef, int HandingType, int Width, int Depth, int Height, int Opened)
        {
            _scene.SessionId = SessionId;
            return _scene.EditReplaceSelection(CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, Convert.ToBoolean(Opened));
        }

        public bool EditSelectAll(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditSelectAll();
        }

        public bool EditReverseSelection(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditReverseSelection();
        }

        /// <summary>
        /// MultipleSelection is an int converted with Convert.ToBoolean, so passing 2 counts as
        /// true, just as 1 does.
        /// </summary>
        public bool EditSelectFromRectangle(int SessionId, int ImageResX, int ImageResY, int PixelX1, int PixelY1, int PixelX2, int PixelY2, int MultipleSelection)
        {
            _scene.SessionId = SessionId;
            return _scene.EditSelectFromRectangle(ImageResX, ImageResY, PixelX1, PixelY1, PixelX2, PixelY2, Convert.ToBoolean(MultipleSelection));
        }

        /// <summary>
        /// The four coordinate converters each handle one axis. EditGetSceneX takes only PixelX and
        /// EditGetSceneY only PixelY, yet every one of them needs both ImageResX and ImageResY.
        /// </summary>
        public int EditGetSceneX(int SessionId, int ImageResX, int ImageResY, int PixelX)
        {
            _scene.SessionId = SessionId;
            return _scene.EditGetSceneX(ImageResX, ImageResY, PixelX);
        }

        public int EditGetSceneY(int SessionId, int ImageResX, int ImageResY, int PixelY)
        {
            _scene.SessionId = SessionId;
            return _scene.EditGetSceneY(ImageResX, ImageResY, PixelY);
        }

        /// <summary>
        /// MagneticMargin is a raw int, and the point comes back as the SDK's string rather than as
        /// two ints.
        /// </summary>
        public string EditGetMagneticPoint(int SessionId, int ImageResX, int ImageResY, int PixelX, int PixelY, int MagneticMargin)
        {
            _scene.SessionId = SessionId;
            return _scene.EditGetMagneticPoint(ImageResX, ImageResY, PixelX, PixelY, MagneticMargin);
        }

        /// <summary>
        /// EditGetPixelX and EditGetPixelY run the opposite direction to EditGetSceneX and
        /// EditGetSceneY, again one axis per call, with the full image resolution each time.
        /// </summary>
        public int EditGetPixelX(int SessionId, int ImageResX, int ImageResY, int SceneX)
        {
            _scene.SessionId = SessionId;
            return _scene.EditGetPixelX(ImageResX, ImageResY, SceneX);
        }

        public int EditGetPixelY(int SessionId, int ImageResX, int ImageResY, int SceneY)
        {
            _scene.SessionId = SessionId;
            return _scene.EditGetPixelY(ImageResX, ImageResY, SceneY);
        }

        public bool EditIsInTableView(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.EditIsInTableView();
        }

        /// <summary>
        /// SelectionGetObjectsNb and SelectionGetObjectId form a count-then-rank pair. The rank is
        /// forwarded without a bounds check, so any numbering base and range checking are the
        /// SDK's.
        /// </summary>
        public int SelectionGetObjectsNb(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionGetObjectsNb();
        }

        public int SelectionGetObjectId(int SessionId, int SelectedObjectRank)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionGetObjectId(SelectedObjectRank);
        }

        /// <summary>
        /// Origin and extremity each pass three int coordinates and three double angles, followed
        /// by Distance as a double. Duplicate and Percussion are ints converted with
        /// Convert.ToBoolean, so -1 and 1 both mean true.
        /// </summary>
        public bool SelectionMove(int SessionId, int SceneXOrig, int SceneYOrig, int SceneZOrig, double OXYAngleOrig, double OYZAngleOrig, double OZXAngleOrig, int SceneXExt, int SceneYExt, int SceneZExt, double OXYAngleExt, double OYZAngleExt, double OZXAngleExt, double Distance, int Duplicate, int Percussion)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionMove(SceneXOrig, SceneYOrig, SceneZOrig, OXYAngleOrig, OYZAngleOrig, OZXAngleOrig, SceneXExt, SceneYExt, SceneZExt, OXYAngleExt, OYZAngleExt, OZXAngleExt, Distance, Convert.ToBoolean(Duplicate), Convert.ToBoolean(Percussion));
        }

        /// <summary>
        /// The pixel variant of SelectionMove keeps only the OXY angle for each end and adds the
        /// image resolution up front. Duplicate and Percussion are converted the same way.
        /// </summary>
        public bool SelectionPixelMove(int SessionId, int ImageResX, int ImageResY, int PixelXOrig, int PixelYOrig, double OXYAngleOrig, int PixelXExt, int PixelYExt, double OXYAngleExt, double Distance, int Duplicate, int Percussion)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionPixelMove(ImageResX, ImageResY, PixelXOrig, PixelYOrig, OXYAngleOrig, PixelXExt, PixelYExt, OXYAngleExt, Distance, Convert.ToBoolean(Duplicate), Convert.ToBoolean(Percussion));
        }

        /// <summary>
        /// The three angles are doubles forwarded in XY, YZ, ZX order; the wrapper applies no
        /// normalization.
        /// </summary>
        public bool SelectionRotate(int SessionId, double OXYAngle, double OYZAngle, double OZXAngle)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionRotate(OXYAngle, OYZAngle, OZXAngle);
        }

        public bool SelectionDimension(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionDimension();
        }

        /// <summary>
        /// SelectionOpen and SelectionClose, like SelectionHide and SelectionShow, take only the
        /// session, so they act on whatever selection the SDK holds for it.
        /// </summary>
        public bool SelectionOpen(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionOpen();
        }

        public bool SelectionClose(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionClose();
        }

        public bool SelectionHide(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionHide();
        }

        public bool SelectionShow(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionShow();
        }

        /// <summary>
        /// SelectionGetList and SelectionSetList exchange the selection as a single string that the
        /// wrapper never parses.
        /// </summary>
        public string SelectionGetList(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionGetList();
        }

        public bool SelectionSetList(int SessionId, string SelectionList)
        {
            _scene.SessionId = SessionId;
            return _scene.SelectionSetList(SelectionList);
        }

        /// <summary>
        /// Keyword lookups go by object id and keyword string, both forwarded unchanged.
        /// </summary>
        public string ObjectGetKeywordInfo(int SessionId, int ObjectId, string Keyword)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetKeywordInfo(ObjectId, Keyword);
        }
        /// <summary>
        /// Value comes before Keyword, and the same value-then-key order is used by every string
        /// setter in the class. Both are strings, so swapping them still compiles and sends the
        /// value as the key.
        /// </summary>
        public bool ObjectSetKeywordInfo(int SessionId, int ObjectId, string Value, string Keyword)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetKeywordInfo(ObjectId, Value, Keyword);
        }

        /// <summary>
        /// Returns a C# int, which is 32 bits, the size of the COM long. InfoType is cast to the
        /// SDK ObjectInfo without a range check.
        /// </summary>
        public int ObjectGetInfoAsLong(int SessionId, int ObjectId, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetInfoAsLong(ObjectId, (ALVIMEX.SDK.SceneEnum.ObjectInfo) InfoType);
        }

        /// <summary>
        /// Same InfoType cast as ObjectGetInfoAsLong, but the SDK's string form is returned.
        /// </summary>
        public string ObjectGetInfo(int SessionId, int ObjectId, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetInfo(ObjectId, (ALVIMEX.SDK.SceneEnum.ObjectInfo) InfoType);
        }

        /// <summary>
        /// The value is always written as a string, whatever the InfoType, and the id, value and
        /// cast type are forwarded in that order.
        /// </summary>
        public bool ObjectSetInfo(int SessionId, int ObjectId, string Value, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetInfo(ObjectId, Value, (ALVIMEX.SDK.SceneEnum.ObjectInfo) InfoType);
        }

        /// <summary>
        /// Custom info is keyed by a free string InfoKey and not by an enum, so a mistyped key
        /// reaches the SDK unchanged.
        /// </summary>
        public string ObjectGetCustomInfo(int SessionId, int ObjectId, string InfoKey)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetCustomInfo(ObjectId, InfoKey);
        }

        public bool ObjectSetCustomInfo(int SessionId, int ObjectId, string Value, string InfoKey)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetCustomInfo(ObjectId, Value, InfoKey);
        }

        public string ObjectGetScript(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetScript(ObjectId);
        }

        /// <summary>
        /// ObjectSetScript and ObjectUpdateScript share the same argument shape; they differ only
        /// in the SDK method they call.
        /// </summary>
        public bool ObjectSetScript(int SessionId, int ObjectId, string Script)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetScript(ObjectId, Script);
        }

        public bool ObjectUpdateScript(int SessionId, int ObjectId, string Script)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectUpdateScript(ObjectId, Script);
        }

        public int ObjectGetParentId(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetParentId(ObjectId);
        }

        /// <summary>
        /// AllComponentLevels is an int converted with Convert.ToBoolean in both the count call and
        /// ObjectGetChildId. Passing 1 to one call and 0 to the other asks the SDK about different
        /// child sets.
        /// </summary>
        public int ObjectGetChildrenNb(int SessionId, int ObjectId, int AllComponentLevels)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetChildrenNb(ObjectId, Convert.ToBoolean(AllComponentLevels));
        }

        public int ObjectGetChildId(int SessionId, int ObjectId, int ChildRank, int AllComponentLevels)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetChildId(ObjectId, ChildRank, Convert.ToBoolean(AllComponentLevels));
        }

        /// <summary>
        /// Returns the SDK's int, unlike the bool-returning selection calls. MultipleSelection is
        /// converted from int the same way as in EditSelectFromRectangle.
        /// </summary>
        public int ObjectSelect(int SessionId, int ObjectId, int MultipleSelection)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSelect(ObjectId, Convert.ToBoolean(MultipleSelection));
        }

        public string ObjectGetFinishesConfig(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetFinishesConfig(ObjectId);
        }

        public bool ObjectSetFinishesConfig(int SessionId, int ObjectId, string FinishesList)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetFinishesConfig(ObjectId, FinishesList);
        }

        /// <summary>
        /// Modify is converted from int to bool. The updated configuration comes back as a string
        /// instead of a success flag.
        /// </summary>
        public string ObjectModifyFinishesConfig(int SessionId, int ObjectId, int ModifiedLineRank, int NewFinish, int Modify)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectModifyFinishesConfig(ObjectId, ModifiedLineRank, NewFinish, Convert.ToBoolean(Modify));
        }

        /// <summary>
        /// FinishTypePos and FinishPos are raw ints forwarded after the object id, and the result
        /// is the SDK's string.
        /// </summary>
        public string ObjectGetFinishCodeAndName(int SessionId, int ObjectId, int FinishTypePos, int FinishPos)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetFinishCodeAndName(ObjectId, FinishTypePos, FinishPos);
        }

        public string ObjectGetFinishCodeForFinishType(int SessionId, int ObjectId, int FinishType)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetFinishCodeForFinishType(ObjectId, FinishType);
        }

        /// <summary>
        /// Opened is converted to bool and ViewMode cast to the SDK enum, as in the catalog image
        /// exports, but the subject is an already placed object id.
        /// </summary>
        public bool ObjectExportImage(int SessionId, int ObjectId, int Opened, int ViewMode, string ImageFileName, int XRes, int YRes, string BackGroundColor, bool Transparent, int JPEGQuality, int AntiAliasing)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectExportImage(ObjectId, Convert.ToBoolean(Opened), (ALVIMEX.SDK.SceneEnum.ViewMode) ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
        }

        /// <summary>
        /// ObjectGetShape and ObjectSetShape exchange the outline as a shape-points string, the
        /// same kind of string EditPlaceWalls and SceneAddShape take.
        /// </summary>
        public string ObjectGetShape(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetShape(ObjectId);
        }

        public bool ObjectSetShape(int SessionId, int ObjectId, string ShapePointsList)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetShape(ObjectId, ShapePointsList);
        }

        public bool ObjectWizard(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectWizard(ObjectId);
        }

        /// <summary>
        /// ObjectValueToIncrements and ObjectIncrementsToValue convert between a value string and
        /// an int increment count. All arithmetic happens in the SDK.
        /// </summary>
        public int ObjectValueToIncrements(int SessionId, int ObjectId, string Value)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectValueToIncrements(ObjectId, Value);
        }

        public string ObjectIncrementsToValue(int SessionId, int ObjectId, int IncrementsNumber)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectIncrementsToValue(ObjectId, IncrementsNumber);
        }

        /// <summary>
        /// Tests one object against one wall. ObjectsAgainstWallGetList below takes the same WallId
        /// and MaxDistance but returns a list.
        /// </summary>
        public bool ObjectIsAgainstWall(int SessionId, int ObjectId, int WallId, int MaxDistance)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectIsAgainstWall(ObjectId, WallId, MaxDistance);
        }

        public int ObjectGetHostId(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetHostId(ObjectId);
        }

        /// <summary>
        /// ObjectGetHostedNb and ObjectGetHostedId convert AllComponentLevels the same way as the
        /// children calls, with the rank placed between the id and the flag.
        /// </summary>
        public int ObjectGetHostedNb(int SessionId, int ObjectId, int AllComponentLevels)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetHostedNb(ObjectId, Convert.ToBoolean(AllComponentLevels));
        }

        public int ObjectGetHostedId(int SessionId, int ObjectId, int HostedRank, int AllComponentLevels)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetHostedId(ObjectId, HostedRank, Convert.ToBoolean(AllComponentLevels));
        }

        public int ObjectGetZoneId(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetZoneId(ObjectId);
        }

        /// <summary>
        /// WithPriceOnly is a real bool here. In ObjectGetZoneMemberId it comes before the rank,
        /// the reverse of ObjectGetChildId, where the rank comes first.
        /// </summary>
        public int ObjectGetZoneMembersNb(int SessionId, int ObjectId, bool WithPriceOnly)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetZoneMembersNb(ObjectId, WithPriceOnly);
        }

        public int ObjectGetZoneMemberId(int SessionId, int ObjectId, bool WithPriceOnly, int ZoneMemberRank)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetZoneMemberId(ObjectId, WithPriceOnly, ZoneMemberRank);
        }

        /// <summary>
        /// Gap is a raw int forwarded after the object id.
        /// </summary>
        public int ObjectGetWallId(int SessionId, int ObjectId, int Gap)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetWallId(ObjectId, Gap);
        }

        /// <summary>
        /// AltitudeTest is a real bool, and the overlapping ids come back as one string.
        /// </summary>
        public string ObjectGetOverlappingObjectsList(int SessionId, int ObjectId, bool AltitudeTest)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetOverlappingObjectsList(ObjectId, AltitudeTest);
        }

        public bool ObjectRestoreDescription(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectRestoreDescription(ObjectId);
        }

        public bool ObjectUpdateAutomaticArticle(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectUpdateAutomaticArticle(ObjectId);
        }

        /// <summary>
        /// The var-string accessors and the XML-string accessors below use the same shape: read
        /// all, read one named item, or write one item with the value before the name.
        /// </summary>
        public string ObjectGetVarString(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetVarString(ObjectId);
        }

        public string ObjectGetVarStringItem(int SessionId, int ObjectId, string VarStringItemName)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetVarStringItem(ObjectId, VarStringItemName);
        }

        public bool ObjectSetVarStringItem(int SessionId, int ObjectId, string Value, string VarStringItemName)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetVarStringItem(ObjectId, Value, VarStringItemName);
        }

        public string ObjectGetXmlString(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetXmlString(ObjectId);
        }

        public string ObjectGetXmlStringItem(int SessionId, int ObjectId, string VarStringItemName)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetXmlStringItem(ObjectId, VarStringItemName);
        }

        public bool ObjectSetXmlStringItem(int SessionId, int ObjectId, string Value, string VarStringItemName)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetXmlStringItem(ObjectId, Value, VarStringItemName);
        }

        /// <summary>
        /// ShapeNumber is forwarded as a raw int.
        /// </summary>
        public string ObjectGetLinearPlacementShape(int SessionId, int ObjectId, int ShapeNumber)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetLinearPlacementShape(ObjectId, ShapeNumber);
        }

        public bool ObjectRebuild(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectRebuild(ObjectId);
        }

        public bool ObjectUpdatePrices(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectUpdatePrices(ObjectId);
        }

        public bool ObjectExecuteElevationMagneticPointsPositioning(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectExecuteElevationMagneticPointsPositioning(ObjectId);
        }

        /// <summary>
        /// ViewType is cast to the SDK enum while Unit stays a raw int. The result is the SDK's
        /// double, not an int like the other geometric getters.
        /// </summary>
        public double ObjectGetDistanceFromObject(int SessionId, int ObjectId, bool WithChildren, int ObjectIdFrom, bool WithChildrenFrom, int ViewType, int Unit)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetDistanceFromObject(ObjectId, WithChildren, ObjectIdFrom, WithChildrenFrom, (ALVIMEX.SDK.SceneEnum.ViewType) ViewType, Unit);
        }

        /// <summary>
        /// GetActiveObject and SceneGetActiveObjectId reach two distinct SDK methods; the wrapper
        /// does not relate their results.
        /// </summary>
        public int GetActiveObject(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.GetActiveObject();
        }

        public int GetKeywordType(int SessionId, string Keyword)
        {
            _scene.SessionId = SessionId;
            return _scene.GetKeywordType(Keyword);
        }

        /// <summary>
        /// SnapType and SnapDirection stay raw ints even though nested enums number them 0 to 2.
        /// Only TextureFiltered is converted from int to bool. TextureRank and Flags are forwarded
        /// as given.
        /// </summary>
        public string ObjectGetSnappedIdList(int SessionId, int ObjectId, int SnapType, int SnapDirection, int TextureFiltered, int TextureRank, int Flags)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetSnappedIdList(ObjectId, SnapType, SnapDirection, Convert.ToBoolean(TextureFiltered), TextureRank, Flags);
        }

        /// <summary>
        /// ObjectGetEventMask and ObjectSetEventMask pass the mask as a plain int in both
        /// directions. SceneSetEventMask, by contrast, casts through the SDK enum.
        /// </summary>
        public int ObjectGetEventMask(int SessionId, int ObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectGetEventMask(ObjectId);
        }

        public int ObjectSetEventMask(int SessionId, int ObjectId, int EventMask)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectSetEventMask(ObjectId, EventMask);
        }

        public bool SceneBuild(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneBuild();
        }

        /// <summary>
        /// The scene-level keyword and custom-info accessors have no object id and otherwise mirror
        /// the object ones, including the value-before-key order in the setters.
        /// </summary>
        public string SceneGetKeywordInfo(int SessionId, string Keyword)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetKeywordInfo(Keyword);
        }

        public bool SceneSetKeywordInfo(int SessionId, string Value, string Keyword)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetKeywordInfo(Value, Keyword);
        }

        public string SceneGetCustomInfo(int SessionId, string InfoKey)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetCustomInfo(InfoKey);
        }

        public bool SceneSetCustomInfo(int SessionId, string Value, string InfoKey)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetCustomInfo(Value, InfoKey);
        }

        /// <summary>
        /// Components comes in as an int converted with Convert.ToBoolean, while
        /// SceneSetObjectInfoListToIdList takes its Components flag as a real bool.
        /// </summary>
        public string SceneGetScript(int SessionId, int Components)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetScript(Convert.ToBoolean(Components));
        }

        public int SceneGetHeadingsNb(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetHeadingsNb();
        }

        /// <summary>
        /// The SDK's bool is turned into 1 or 0 so the method can return an int, so callers test
        /// for 1 rather than for a COM true.
        /// </summary>
        public int SceneUpdateHeadings(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneUpdateHeadings() ? 1 : 0;
        }

        /// <summary>
        /// Parent ids and filter conditions are both strings forwarded unparsed; the filtered id
        /// list comes back as a string.
        /// </summary>
        public string SceneGetSubObjectIdList(int SessionId, string ParentIdList, string FilterConditions)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetSubObjectIdList(ParentIdList, FilterConditions);
        }

        public string SceneGetObjectIdList(int SessionId, string ObjectIdList, string FilterConditions)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetObjectIdList(ObjectIdList, FilterConditions);
        }

        /// <summary>
        /// SortConditions is a string, and the sorted id list is returned as the SDK gives it.
        /// </summary>
        public string SceneSortObjectIdList(int SessionId, string ObjectIdList, string SortConditions)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSortObjectIdList(ObjectIdList, SortConditions);
        }

        /// <summary>
        /// The caller chooses LineSeparator and InfoSeparator. The wrapper forwards them and does
        /// not split the returned text, so the caller splits it with the same separators.
        /// </summary>
        public string SceneGetObjectInfoListFromIdList(int SessionId, string ObjectIdList, string InfoList, string LineSeparator, string InfoSeparator)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetObjectInfoListFromIdList(ObjectIdList, InfoList, LineSeparator, InfoSeparator);
        }

        /// <summary>
        /// Components and Hosted are real bools forwarded after the value list.
        /// </summary>
        public bool SceneSetObjectInfoListToIdList(int SessionId, string ObjectIdList, string InfoValueList, bool Components, bool Hosted)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetObjectInfoListToIdList(ObjectIdList, InfoValueList, Components, Hosted);
        }

        public bool SceneDeleteObjectIdList(int SessionId, string ObjectIdList)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneDeleteObjectIdList(ObjectIdList);
        }

        /// <summary>
        /// StartingNumber is an int and Reset a real bool, forwarded after the id list.
        /// </summary>
        public bool SceneRenumber(int SessionId, string ObjectIdList, int StartingNumber, bool Reset)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneRenumber(ObjectIdList, StartingNumber, Reset);
        }

        /// <summary>
        /// SceneGetObjectsNb and SceneGetObjectId form a count-then-rank pair, with no bounds check
        /// on Rank here.
        /// </summary>
        public int SceneGetObjectsNb(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetObjectsNb();
        }

        public int SceneGetObjectId(int SessionId, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetObjectId(Rank);
        }

        public int SceneGetActiveObjectId(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetActiveObjectId();
        }

        /// <summary>
        /// Zone counts and zone ids are taken per SupplierId string, so a rank is meaningful only
        /// together with the supplier it was counted for.
        /// </summary>
        public int SceneGetZonesNb(int SessionId, string SupplierId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetZonesNb(SupplierId);
        }

        public int SceneGetZoneId(int SessionId, string SupplierId, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetZoneId(SupplierId, Rank);
        }

        public int SceneGetActiveZoneId(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetActiveZoneId();
        }

        /// <summary>
        /// Both catalog names are forwarded in old-then-new order, and the SDK's int result is
        /// returned directly.
        /// </summary>
        public int SceneChangeCatalog(int SessionId, string CatalogFileNameOld, string CatalogFileNameNew)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneChangeCatalog(CatalogFileNameOld, CatalogFileNameNew);
        }

        /// <summary>
        /// Generic entries are handled by rank. Count, delete, add and insert each forward the rank
        /// or catalog name without checking them against one another.
        /// </summary>
        public int SceneGetGenericsNb(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetGenericsNb();
        }

        public bool SceneDeleteGeneric(int SessionId, int GenericRank)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneDeleteGeneric(GenericRank);
        }

        public bool SceneAddGeneric(int SessionId, string CatalogFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneAddGeneric(CatalogFileName);
        }

        public bool SceneInsertGeneric(int SessionId, int GenericRank, string CatalogFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneInsertGeneric(GenericRank, CatalogFileName);
        }

        /// <summary>
        /// Shapes are handled by rank. SceneAddShape takes only the point list, while SceneSetShape
        /// and SceneDeleteShape also need a rank.
        /// </summary>
        public int SceneGetShapesNb(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetShapesNb();
        }

        public bool SceneAddShape(int SessionId, string ShapePointsList)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneAddShape(ShapePointsList);
        }

        public string SceneGetShape(int SessionId, int ShapeRank)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetShape(ShapeRank);
        }

        public bool SceneSetShape(int SessionId, int ShapeRank, string ShapePointsList)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetShape(ShapeRank, ShapePointsList);
        }

        public bool SceneDeleteShape(int SessionId, int ShapeRank)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneDeleteShape(ShapeRank);
        }

        public bool SceneDeleteAllShapes(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneDeleteAllShapes();
        }

        /// <summary>
        /// The active shape rank is read and set as a plain int with no range check.
        /// </summary>
        public int SceneGetActiveShapeRank(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetActiveShapeRank();
        }

        public bool SceneSetActiveShapeRank(int SessionId, int ShapeRank)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetActiveShapeRank(ShapeRank);
        }

        /// <summary>
        /// InfoType is cast to the SDK SceneInfo, and the setter always takes the value as a
        /// string, the same pattern as ObjectGetInfo and ObjectSetInfo.
        /// </summary>
        public string SceneGetInfo(int SessionId, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetInfo((ALVIMEX.SDK.SceneEnum.SceneInfo) InfoType);
        }

        public bool SceneSetInfo(int SessionId, string Value, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetInfo(Value, (ALVIMEX.SDK.SceneEnum.SceneInfo) InfoType);
        }

        /// <summary>
        /// Scene-level counterparts of the object increment converters, with no object id.
        /// </summary>
        public int SceneValueToIncrements(int SessionId, string Value)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneValueToIncrements(Value);
        }

        public string SceneIncrementsToValue(int SessionId, int IncrementsNumber)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneIncrementsToValue(IncrementsNumber);
        }

        public bool SceneUpdatePrices(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneUpdatePrices();
        }

        /// <summary>
        /// Returns the SDK's int as is, while SceneSetEventMask converts both ways.
        /// </summary>
        public int SceneGetEventMask(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneGetEventMask();
        }

        /// <summary>
        /// The int is cast to the SDK ObjectEventMask and the SDK's result is cast back to int.
        /// Passing 5, the OR of ON_PLACE (1) and ON_CHANGE (4) in the nested enum, arrives as
        /// (ObjectEventMask)5.
        /// </summary>
        public int SceneSetEventMask(int SessionId, int EventMask)
        {
            _scene.SessionId = SessionId;
            return (int) _scene.SceneSetEventMask((ALVIMEX.SDK.SceneEnum.ObjectEventMask) EventMask);
        }

        /// <summary>
        /// The SDK's bool becomes 1 or 0. X, Y and Z are ints and OXYAngle is a double.
        /// </summary>
        public int SceneSetReference(int SessionId, int X, int Y, int Z, double OXYAngle)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetReference(X, Y, Z, OXYAngle) ? 1 : 0;
        }

        /// <summary>
        /// UseZ is a real bool, and the SDK's bool result becomes 1 or 0 as in SceneSetReference.
        /// </summary>
        public int SceneSetReferenceFromObject(int SessionId, int ObjectId, bool UseZ)
        {
            _scene.SessionId = SessionId;
            return _scene.SceneSetReferenceFromObject(ObjectId, UseZ) ? 1 : 0;
        }

        /// <summary>
        /// GenericGetCatalogFileName and GenericSetCatalogFileName address a generic by rank, in
        /// the same way as SceneDeleteGeneric and SceneInsertGeneric.
        /// </summary>
        public string GenericGetCatalogFileName(int SessionId, int GenericRank)
        {
            _scene.SessionId = SessionId;
            return _scene.GenericGetCatalogFileName(GenericRank);
        }

        public bool GenericSetCatalogFileName(int SessionId, int GenericRank, string CatalogFileName)
        {
            _scene.SessionId = SessionId;
            return _scene.GenericSetCatalogFileName(GenericRank, CatalogFileName);
        }

        /// <summary>
        /// GenericGetFinishesConfig and GenericSetFinishesConfig exchange the finishes
        /// configuration as a string, as the object-level versions do, but select the generic by
        /// rank.
        /// </summary>
        public string GenericGetFinishesConfig(int SessionId, int GenericRank)
        {
            _scene.SessionId = SessionId;
            return _scene.GenericGetFinishesConfig(GenericRank);
        }

        public bool GenericSetFinishesConfig(int SessionId, int GenericRank, string FinishesList)
        {
            _scene.SessionId = SessionId;
            return _scene.GenericSetFinishesConfig(GenericRank, FinishesList);
        }

        /// <summary>
        /// Unlike ObjectModifyFinishesConfig, this also takes a FinishesList string ahead of the
        /// line rank. Modify is converted from int to bool.
        /// </summary>
        public string GenericModifyFinishesConfig(int SessionId, int GenericRank, string FinishesList, int ModifiedLineRank, int NewFinish, int Modify)
        {
            _scene.SessionId = SessionId;
            return _scene.GenericModifyFinishesConfig(GenericRank, FinishesList, ModifiedLineRank, NewFinish, Convert.ToBoolean(Modify));
        }

        /// <summary>
        /// Factorized is an int converted with Convert.ToBoolean in every heading and supplier
        /// lookup, so one loop should pass the same value to the count and to each rank call.
        /// </summary>
        public int HeadingGetObjectsNb(int SessionId, int HeadingRank, int Factorized)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetObjectsNb(HeadingRank, Convert.ToBoolean(Factorized));
        }

        public int HeadingGetObjectId(int SessionId, int HeadingRank, int Factorized, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetObjectId(HeadingRank, Convert.ToBoolean(Factorized), Rank);
        }

        /// <summary>
        /// Occurrence counts take the same heading, factorization flag and rank as
        /// HeadingGetObjectId, forwarded in that order.
        /// </summary>
        public int HeadingGetObjectOccurrencesNb(int SessionId, int HeadingRank, int Factorized, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetObjectOccurrencesNb(HeadingRank, Convert.ToBoolean(Factorized), Rank);
        }

        public int HeadingGetParentsNb(int SessionId, int HeadingRank, int Factorized)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetParentsNb(HeadingRank, Convert.ToBoolean(Factorized));
        }

        public int HeadingGetParentId(int SessionId, int HeadingRank, int Factorized, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetParentId(HeadingRank, Convert.ToBoolean(Factorized), Rank);
        }

        public int HeadingGetParentOccurrencesNb(int SessionId, int HeadingRank, int Factorized, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetParentOccurrencesNb(HeadingRank, Convert.ToBoolean(Factorized), Rank);
        }

        /// <summary>
        /// InfoType is cast to the SDK HeadingInfo. The setter again takes the value as a string
        /// placed before the info type.
        /// </summary>
        public string HeadingGetInfo(int SessionId, int HeadingRank, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetInfo(HeadingRank, (ALVIMEX.SDK.SceneEnum.HeadingInfo) InfoType);
        }

        public bool HeadingSetInfo(int SessionId, int HeadingRank, string Value, int InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingSetInfo(HeadingRank, Value, (ALVIMEX.SDK.SceneEnum.HeadingInfo) InfoType);
        }

        /// <summary>
        /// Mask is declared with the SDK enum type itself rather than as an int, so no cast happens
        /// and callers must supply that enum.
        /// </summary>
        public string HeadingGetObjectIdList(int SessionId, int HeadingRank, ALVIMEX.SDK.SceneEnum.HeadingObjectIdList Mask)
        {
            _scene.SessionId = SessionId;
            return _scene.HeadingGetObjectIdList(HeadingRank, Mask);
        }

        /// <summary>
        /// SupplierGetObjectsNb and SupplierGetObjectId narrow the heading lookups by a SupplierId
        /// string, with Factorized converted as above.
        /// </summary>
        public int SupplierGetObjectsNb(int SessionId, string SupplierId, int HeadingRank, int Factorized)
        {
            _scene.SessionId = SessionId;
            return _scene.SupplierGetObjectsNb(SupplierId, HeadingRank, Convert.ToBoolean(Factorized));
        }

        public int SupplierGetObjectId(int SessionId, string SupplierId, int HeadingRank, int Factorized, int Rank)
        {
            _scene.SessionId = SessionId;
            return _scene.SupplierGetObjectId(SupplierId, HeadingRank, Convert.ToBoolean(Factorized), Rank);
        }

        /// <summary>
        /// Returns the list as the SDK's string, taking the same supplier, heading and
        /// factorization arguments as the count call.
        /// </summary>
        public string EstimateGetObjectList(int SessionId, string SupplierId, int HeadingRank, int Factorized)
        {
            _scene.SessionId = SessionId;
            return _scene.EstimateGetObjectList(SupplierId, HeadingRank, Convert.ToBoolean(Factorized));
        }

        /// <summary>
        /// The SDK's bool becomes 1 or 0. Both the layers file and the set name are forwarded
        /// unchecked.
        /// </summary>
        public int LayersSetLoad(int SessionId, string LayersFileName, string LayersSetName)
        {
            _scene.SessionId = SessionId;
            return _scene.LayersSetLoad(LayersFileName, LayersSetName) ? 1 : 0;
        }

        /// <summary>
        /// PreviousObjectId is forwarded with the pixel position, so any stepping through stacked
        /// objects is done by the SDK from that id.
        /// </summary>
        public int GetPointedObject(int SessionId, int ImageResX, int ImageResY, int PixelX, int PixelY, int PreviousObjectId)
        {
            _scene.SessionId = SessionId;
            return _scene.GetPointedObject(ImageResX, ImageResY, PixelX, PixelY, PreviousObjectId);
        }

        /// <summary>
        /// Answers for the session id written just before it, so the result says nothing about
        /// other sessions sharing the inner scene.
        /// </summary>
        public bool IsLoaded(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.IsLoaded();
        }

        /// <summary>
        /// List form of ObjectIsAgainstWall with the same WallId and MaxDistance, returning all
        /// matching ids as one string.
        /// </summary>
        public string ObjectsAgainstWallGetList(int SessionId, int WallId, int MaxDistance)
        {
            _scene.SessionId = SessionId;
            return _scene.ObjectsAgainstWallGetList(WallId, MaxDistance);
        }

        public int GetViewPointsNb(int SessionId)
        {
            _scene.SessionId = SessionId;
            return _scene.GetViewPointsNb();
        }

        /// <summary>
        /// InfoType uses the SDK ViewPointInfo type directly, as does ViewPointSetInfo, so no int
        /// cast is involved.
        /// </summary>
        public string ViewPointGetInfo(int SessionId, int ViewPointRank, ALVIMEX.SDK.SceneEnum.ViewPointInfo InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewPointGetInfo(ViewPointRank, InfoType);
        }

        public bool ViewPointSetInfo(int SessionId, int ViewPointRank, string Value, ALVIMEX.SDK.SceneEnum.ViewPointInfo InfoType)
        {
            _scene.SessionId = SessionId;
            return _scene.ViewPointSetInfo(ViewPointRank, Value, InfoType);
        }

        /// <summary>
        /// Adding, deleting and renaming view points go by name or rank with no bounds or duplicate
        /// check in the wrapper.
        /// </summary>
        public bool AddViewPoint(int SessionId, string Name)
        {
            _scene.SessionId = SessionId;
            return _scene.AddViewPoint(Name);
        }

        public bool DeleteViewPoint(int SessionId, int ViewPointRank)
        {
            _scene.SessionId = SessionId;
            return _scene.DeleteViewPoint(ViewPointRank);
        }

        public bool ModifyViewPoint(int SessionId, int ViewPointRank, string Name)
        {
            _scene.SessionId = SessionId;
            return _scene.ModifyViewPoint(ViewPointRank, Name);
        }

        public void bek()
        {
        }

        /// <summary>
        /// Standard dispose pattern: the inner scene is disposed only when called with true. A call
        /// with false does nothing, because the managed inner object must not be touched at that
        /// point.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _scene.Dispose();
            }
        }

        /// <summary>
        /// Disposing twice calls Dispose(true) twice, and so reaches _scene.Dispose twice. Any
        /// method called afterwards still forwards to the disposed inner scene, since the field
        /// stays readonly and set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalization is needed for this instance once cleanup has
            // run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Names the values -1, 0 and 1. EditPlaceObject and EditPlaceObjectPixel take AltitudeType
        /// as a raw int, so these names only help a caller choose the number.
        /// </summary>
        public enum AltitudeType
        {
            ALTITUDETYPE_DEFAULT = -1,
            ALTITUDETYPE_ON = 0,
            ALTITUDETYPE_UNDER = 1
        }

        /// <summary>
        /// Starts at -1 for COMPTYPE_NOTACOMPONENT and runs from 0 to 8 for the remaining nine
        /// members.
        /// </summary>
        public enum ComponentType
        {
            COMPTYPE_NOTACOMPONENT = -1,
            COMPTYPE_OPTION = 0,
            COMPTYPE_INTERMEDIATE = 1,
            COMPTYPE_CARCASEPANEL = 2,
            COMPTYPE_FRONTPANEL = 3,
            COMPTYPE_PROFILE = 4,
            COMPTYPE_PART = 5,
            COMPTYPE_LIQUIDPRODUCT = 6,
            COMPTYPE_LABOR = 7,
            COMPTYPE_SUBSET = 8
        }

        /// <summary>
        /// Implicitly numbered 0 to 4 in declaration order, so inserting a member in the middle
        /// renumbers every member after it.
        /// </summary>
        public enum DimensionLevel
        {
            DIMENSIONLEVEL_NONE,
            DIMENSIONLEVEL_BASE_UNIT,
            DIMENSIONLEVEL_WALL_UNIT,
            DIMENSIONLEVEL_WALL,
            DIMENSIONLEVEL_4
        }

        /// <summary>
        /// Thirteen members numbered 0 to 12. The number for a DimensionType argument is the
        /// member's position in this list.
        /// </summary>
        public enum DimensionType
        {
            DIMENSIONTYPE_SIMPLE,
            DIMENSIONTYPE_MULTIPLE_TOP,
            DIMENSIONTYPE_MULTIPLE_LEFT,
            DIMENSIONTYPE_MULTIPLE_BOTTOM,
            DIMENSIONTYPE_MULTIPLE_RIGHT,
            DIMENSIONTYPE_MULTIPLE_OUTLINE,
            DIMENSIONTYPE_CUMULED_TOP,
            DIMENSIONTYPE_CUMULED_LEFT,
            DIMENSIONTYPE_CUMULED_BOTTOM,
            DIMENSIONTYPE_CUMULED_RIGHT,
            DIMENSIONTYPE_CUMULED_OUTLINE,
            DIMENSIONTYPE_ANGULAR,
            DIMENSIONTYPE_RADIUS
        }

        /// <summary>
        /// The explicit -1 for DIMENSIONVIEWMODE_CURRENT sets it apart from the three fixed modes
        /// 0, 1 and 2.
        /// </summary>
        public enum DimensionViewMode
        {
            DIMENSIONVIEWMODE_CURRENT = -1,
            DIMENSIONVIEWMODE_2D = 0,
            DIMENSIONVIEWMODE_ELEVATION = 1,
            DIMENSIONVIEWMODE_3D = 2
        }

        /// <summary>
        /// Numbers 0, 1 and 2, matching the raw int HandingType forwarded by the catalog and
        /// placement methods.
        /// </summary>
        public enum HandingType
        {
            HANDINGTYPE_NONE = 0,
            HANDINGTYPE_LEFT = 1,
            HANDINGTYPE_RIGHT = 2
        }

        /// <summary>
        /// Nine members numbered 0 to 8 by position; HeadingGetInfo casts its int to the SDK
        /// HeadingInfo, not to this enum.
        /// </summary>
        public enum HeadingInfo
        {
            HDRINFO_DISCOUNTPERCENTS,
            HDRINFO_DISCOUNTVALUE,
            HDRINFO_NAME,
            HDRINFO_TOPICID,
            HDRINFO_VATCOEFF1,
            HDRINFO_VATCOEFF2,
            HDRINFO_VATCOEFF3,
            HDRINFO_GENERICRANK,
            HDRINFO_TOPICTYPE
        }

        /// <summary>
        /// Each member from ON_PLACE to ON_MENU_COMMAND is a distinct power of two, from 1 up to
        /// 512, so several can be OR'ed together: ON_PLACE | ON_DELETE gives 3.
        /// </summary>
        public enum ObjectEventMask
        {
            OBJEVENTMASK_NONE = 0,
            OBJEVENTMASK_ON_PLACE = 1,
            OBJEVENTMASK_ON_DELETE = 2,
            OBJEVENTMASK_ON_CHANGE = 4,
            OBJEVENTMASK_ON_PRICE_CALCULATE = 8,
            OBJEVENTMASK_ON_RESIZE_BEFORE = 16,
            OBJEVENTMASK_ON_RESIZE_AFTER = 32,
            OBJEVENTMASK_ON_MOVE_BEFORE = 64,
            OBJEVENTMASK_ON_MOVE_AFTER = 128,
            OBJEVENTMASK_ON_MENU_BEFORE = 256,
            OBJEVENTMASK_ON_MENU_COMMAND = 512,
            /// <summary>
            /// -1 has every bit set in two's complement, so it covers all the single-bit members
            /// above, including any bits with no name.
            /// </summary>
            OBJEVENTMASK_ALL = -1
        }

        public enum ObjectExtraInfo
        {
            OBJEXTINFO_COMMENT,
            OBJEXTINFO_CUSTOM
        }

        /// <summary>
        /// Members without an initializer take the previous value plus one, so the numbering runs
        /// in the gaps between the explicit values below and cannot be read off the position alone.
        /// </summary>
        public enum ObjectInfo
        {
            OBJINFO_CATALOGFILENAME,
            OBJINFO_CATALOGNAME,
            OBJINFO_CATALOGCODE,
            OBJINFO_SECTIONNAME,
            OBJINFO_BLOCKCODE,
            OBJINFO_NAME,
            OBJINFO_CODE,
            OBJINFO_KEYREF,
            OBJINFO_REF,
            OBJINFO_USERREF,
            OBJINFO_HANDING,
            OBJINFO_HANDINGTYPE,
            OBJINFO_DIMX,
            OBJINFO_DIMY,
            OBJINFO_DIMZ,
            OBJINFO_ISDIMXVAR,
            OBJINFO_ISDIMYVAR,
            OBJINFO_ISDIMZVAR,
            OBJINFO_ORDERDIMX,
            OBJINFO_ORDERDIMY,
            OBJINFO_ORDERDIMZ,
            OBJINFO_POSX,
            OBJINFO_POSY,
            OBJINFO_POSZ,
            OBJINFO_ANGLEXY,
            OBJINFO_ANGLEYZ,
            OBJINFO_ANGLEZX,
            OBJINFO_DISTLEFTWALL,
            OBJINFO_DISTRIGHTWALL,
            OBJINFO_UNITTEXT,
            OBJINFO_UNITVALUE,
            OBJINFO_ID,
            OBJINFO_TYPE,
            OBJINFO_COMPONENTTYPE,
            OBJINFO_NUMBER,
            OBJINFO_QUANTITY,
            OBJINFO_LENGTH,
            OBJINFO_AREA,
            OBJINFO_LEFTCUTANGLE,
            OBJINFO_RIGHTCUTANGLE,
            OBJINFO_LEFTCUTLENGTH,
            OBJINFO_RIGHTCUTLENGTH,
            OBJINFO_LAYER,
            OBJINFO_PRICE,
            OBJINFO_GROUPNAME,
            OBJINFO_GROUPNUMBER,
            OBJINFO_PRIORITY,
            OBJINFO_PAGE,
            OBJINFO_VATTYPE,
            OBJINFO_DESCRIPTION,
            OBJINFO_COMMENT_CUSTOMER,
            OBJINFO_COMMENT_SUPPLIER,
            OBJINFO_COMMENT_FITTER,
            OBJINFO_XML,
            OBJINFO_VALUE,
            /// <summary>
            /// The implicit run from OBJINFO_CATALOGFILENAME at 0 reaches OBJINFO_VALUE at 54, so
            /// this explicit 55 continues that sequence.
            /// </summary>
            OBJINFO_ON_OR_UNDER = 55,
            /// <summary>
            /// Declared out of numeric order: 178 sits here, while the implicit run resumes from 56
            /// on the next line.
            /// </summary>
            OBJINFO_ON_OR_UNDER_TEXT = 178,
            OBJINFO_PRICETYPE = 56,
            OBJINFO_PRICEPERQUANTITY = 57,
            OBJINFO_ISVALID = 58,
            /// <summary>
            /// Another out-of-order explicit value. OBJINFO_ISPLACED on the next line is given 59
            /// explicitly, so the jump to 227 does not disturb the run.
            /// </summary>
            OBJINFO_ISINCATALOG = 227,
            OBJINFO_ISPLACED = 59,
            OBJINFO_ISSELECTED = 60,
            OBJINFO_ISACTIVE = 61,
            OBJINFO_ISOPEN = 62,
            OBJINFO_SUPPLIERID = 63,
            OBJINFO_MODELNAME = 64,
            OBJINFO_MODELCODE = 65,
            OBJINFO_MODELPRICECOLUMN = 66,
            OBJINFO_MODELFINISHTYPE = 67,
            /// <summary>
            /// The step from 67 to 83 leaves 68 to 82 with no member. The following explicit values
            /// also advance by 16 until OBJINFO_TEXTURE at 163.
            /// </summary>
            OBJINFO_MODELFINISHNAME = 83,
            OBJINFO_MODELFINISHCODE = 99,
            OBJINFO_FAMILYFINISHTYPE = 115,
            OBJINFO_FAMILYFINISHNAME = 131,
            OBJINFO_FAMILYFINISHCODE = 147,
            OBJINFO_TEXTURE = 163,
            /// <summary>
            /// After 171 the implicit run continues to OBJINFO_TOPIC at 177; 178 is taken by
            /// OBJINFO_ON_OR_UNDER_TEXT above.
            /// </summary>
            OBJINFO_COMPONENTLEVEL = 171,
            OBJINFO_BASEPRICE = 172,
            OBJINFO_GROSSSELLINGPRICE = 173,
            OBJINFO_FAMILYNAME = 174,
            OBJINFO_FAMILYCODE = 175,
            OBJINFO_SECTIONCODE = 176,
            OBJINFO_TOPIC = 177,
            /// <summary>
            /// From 179 the implicit numbering continues unbroken, with OBJINFO_ISGRAPHIC at 180
            /// and onward to OBJINFO_SPECSUPPLIERTERMTOCLIENT at 225.
            /// </summary>
            OBJINFO_OCCURRENCESNB = 179,
            OBJINFO_ISGRAPHIC,
            OBJINFO_ECOPARTPRICE,
            OBJINFO_GENERICRANK,
            OBJINFO_HEADINGRANK,
            OBJINFO_GENERICNAME,
            OBJINFO_HEADINGNAME,
            OBJINFO_ISQUOTED,
            OBJINFO_TOBEORDERED,
            OBJINFO_CATALOG_DIMX,
            OBJINFO_CATALOG_DIMY,
            OBJINFO_CATALOG_DIMZ,
            OBJINFO_DISCOUNTVALUE,
            OBJINFO_DISCOUNTTYPE,
            OBJINFO_DISCOUNTABSOLUTE,
            OBJINFO_POINTVALUE,
            OBJINFO_BOTTOMSALESCOEFF,
            OBJINFO_DEFAULTSALESCOEFF,
            OBJINFO_PURCHASECOEFF,
            OBJINFO_WIZARDNAME,
            OBJINFO_WIZARDCODE,
            OBJINFO_DIMX_NUM,
            OBJINFO_DIMX_DEN,
            OBJINFO_DIMX_FIX,
            OBJINFO_DIMY_NUM,
            OBJINFO_DIMY_DEN,
            OBJINFO_DIMY_FIX,
            OBJINFO_DIMZ_NUM,
            OBJINFO_DIMZ_DEN,
            OBJINFO_DIMZ_FIX,
            OBJINFO_POSX_NUM,
            OBJINFO_POSX_DEN,
            OBJINFO_POSX_FIX,
            OBJINFO_POSY_NUM,
            OBJINFO_POSY_DEN,
            OBJINFO_POSY_FIX,
            OBJINFO_POSZ_NUM,
            OBJINFO_POSZ_DEN,
            OBJINFO_POSZ_FIX,
            OBJINFO_ISHIDDEN,
            OBJINFO_SPECSUPPLIERTERMVALUE,
            OBJINFO_SPECSTORETERMVALUE,
            OBJINFO_SPECSELLERTERMVALUE,
            OBJINFO_SPECSUPPLIERTERMTYPE,
            OBJINFO_SPECSTORETERMTYPE,
            OBJINFO_SPECSELLERTERMTYPE,
            OBJINFO_SPECSUPPLIERTERMTOCLIENT,
            /// <summary>
            /// The explicit 226 matches the value the implicit run would give anyway, following
            /// 225.
            /// </summary>
            OBJINFO_TOBEINVOICED = 226,
            /// <summary>
            /// The explicit 228 skips 227, which is OBJINFO_ISINCATALOG above. The next five
            /// members then take 229 to 233.
            /// </summary>
            OBJINFO_ISLINKEDCOMPONENT = 228,
            OBJINFO_ECOPARTMOBCODE,
            OBJINFO_RIGHTSQUARE_POSX,
            OBJINFO_RIGHTSQUARE_POSY,
            OBJINFO_RIGHTSQUARE_POSZ,
            OBJINFO_ANGLEXY_PLUS_180,
            /// <summary>
            /// The explicit 234 equals the next implicit value. The following explicit 236 then
            /// leaves 235 with no member.
            /// </summary>
            OBJINFO_ECOPARTMOBWEIGHT = 234,
            /// <summary>
            /// From 236 the implicit run continues to OBJINFO_NEW_CATALOG_ERROR at 278, so the
            /// explicit 279 below is one more than that.
            /// </summary>
            OBJINFO_ISINPOOL = 236,
            OBJINFO_CATALOGSAVETIME,
            OBJINFO_ISPERQUANTITY,
            OBJINFO_HASEXTENSIONLINES,
            OBJINFO_HASVISIBLEDETAILS,
            OBJINFO_HOSTID,
            OBJINFO_PARENTID,
            OBJINFO_SUBTYPE,
            OBJINFO_DIMX_LONG,
            OBJINFO_DIMY_LONG,
            OBJINFO_DIMZ_LONG,
            OBJINFO_POSX_LONG,
            OBJINFO_POSY_LONG,
            OBJINFO_POSZ_LONG,
            OBJINFO_DIMZ_DISPLAY2,
            OBJINFO_HOSTED_RESIZE_FAILED,
            OBJINFO_LEFT_LINKED_OBJECTID,
            OBJINFO_RIGHT_LINKED_OBJECTID,
            OBJINFO_PATH,
            OBJINFO_HIGHEST_NUMBER,
            OBJINFO_UNITID,
            OBJINFO_MARK_2D_OFFSETX,
            OBJINFO_MARK_2D_OFFSETY,
            OBJINFO_MARK_ELEVATION_OFFSETX,
            OBJINFO_MARK_ELEVATION_OFFSETY,
            OBJINFO_MARK_RED,
            OBJINFO_MARK_ORANGE,
            OBJINFO_MARK_GREEN,
            OBJINFO_MARK_TEXT,
            OBJINFO_NONGENERIC_MODEL_TEXT,
            OBJINFO_IS_PLINTH_HEIGHT_DEPENDANT,
            OBJINFO_ZONEID,
            OBJINFO_IS_AUTOMATIC_WIDTH,
            OBJINFO_IS_AUTOMATIC_DEPTH,
            OBJINFO_IS_AUTOMATIC_HEIGHT,
            OBJINFO_POSX_ORIGINAL,
            OBJINFO_POSY_ORIGINAL,
            OBJINFO_POSZ_ORIGINAL,
            OBJINFO_POSX_ORIGINAL_LONG,
            OBJINFO_POSY_ORIGINAL_LONG,
            OBJINFO_POSZ_ORIGINAL_LONG,
            OBJINFO_NEW_CATALOG_FILENAME,
            OBJINFO_NEW_CATALOG_ERROR,
            OBJINFO_ISVALID_AND_PLACED = 279
        }

        /// <summary>
        /// OBJLIST_ALLHEADINGS has no initializer and is first, so it is 0. The other two are
        /// negative, -1 and -2, kept apart from any non-negative number.
        /// </summary>
        public enum ObjectList
        {
            OBJLIST_ALLHEADINGS,
            OBJLIST_ALLCATALOGUEDOBJECTS = -1,
            OBJLIST_ALLOBJECTS = -2
        }

        /// <summary>
        /// Twenty-seven members numbered 0 to 26 by position, from OBJTYPE_STANDARD to OBJTYPE_EMF.
        /// </summary>
        public enum ObjectType
        {
            OBJTYPE_STANDARD,
            OBJTYPE_DOOR,
            OBJTYPE_WINDOW,
            OBJTYPE_RECESS,
            OBJTYPE_PLAN,
            OBJTYPE_PLANARTICLE,
            OBJTYPE_LINEAR,
            OBJTYPE_WALL,
            OBJTYPE_TEXT,
            OBJTYPE_LINEARDIMENSION,
            OBJTYPE_ARROW,
            OBJTYPE_PLANNINGAREA,
            OBJTYPE_ELEVATIONSYMBOL,
            OBJTYPE_ANGULARDIMENSION,
            OBJTYPE_DXF3D,
            OBJTYPE_WMF,
            OBJTYPE_GROUP,
            OBJTYPE_OPEN,
            OBJTYPE_METAFILE,
            OBJTYPE_DXF2D,
            OBJTYPE_BMP,
            OBJTYPE_ENVELOPE,
            OBJTYPE_TECHNICALSYMBOL,
            OBJTYPE_LIGHTSOURCE,
            OBJTYPE_TILE,
            OBJTYPE_RADIUSDIMENSION,
            OBJTYPE_EMF
        }

        /// <summary>
        /// Numbers 0 and 1. FileExportBOMList casts its ListType int to the SDK SceneExportType
        /// rather than to this enum.
        /// </summary>
        public enum SceneExportType
        {
            SCNBOMEXPTYPE_ALL,
            SCNBOMEXPTYPE_PANCUTLIST
        }

        public enum SceneExtraInfo
        {
            SCNEXTINFO_COMMENT,
            SCNEXTINFO_CUSTOM
        }

        /// <summary>
        /// Fifty members numbered 0 to 49 by position, from SCNINFO_AUTO_2D_DIMENSIONS to
        /// SCNINFO_NAME.
        /// </summary>
        public enum SceneInfo
        {
            SCNINFO_AUTO_2D_DIMENSIONS,
            SCNINFO_AUTO_ELEVATION_DIMENSIONS,
            SCNINFO_UNITTEXT,
            SCNINFO_UNITVALUE,
            SCNINFO_LASTOBJDROPPOSX,
            SCNINFO_LASTOBJDROPPOSY,
            SCNINFO_LASTOBJDROPPOSZ,
            SCNINFO_LASTOBJDROPANGLEXY,
            SCNINFO_DRAWING_SURFACE_2D,
            SCNINFO_DRAWING_SURFACE_ELEVATION,
            SCNINFO_DRAWING_SURFACE_3D,
            SCNINFO_DRAWING_OUTLINE_2D,
            SCNINFO_DRAWING_OUTLINE_ELEVATION,
            SCNINFO_DRAWING_OUTLINE_3D,
            SCNINFO_DRAWING_SHADOWS_2D,
            SCNINFO_DRAWING_SHADOWS_ELEVATION,
            SCNINFO_DRAWING_SHADOWS_3D,
            SCNINFO_FILENAMEWITHPATH,
            SCNINFO_LANGUAGECODE,
            SCNINFO_CURRENCYCODE,
            SCNINFO_MODIFIED,
            SCNINFO_DRAWING_BLACK_AND_WHITE_2D,
            SCNINFO_DRAWING_BLACK_AND_WHITE_EL,
            SCNINFO_DRAWING_BLACK_AND_WHITE_3D,
            SCNINFO_ECOPART_DEEE_ON,
            SCNINFO_ECOPART_MOB_ON,
            SCNINFO_TIME_CREATE_LONG,
            SCNINFO_TIME_CREATE_INTL_SHORTDATE,
            SCNINFO_TIME_CREATE_YYYYMMDD,
            SCNINFO_TIME_CREATE_HHMMSS,
            SCNINFO_TIME_SAVE_LONG,
            SCNINFO_TIME_SAVE_INTL_SHORTDATE,
            SCNINFO_TIME_SAVE_YYYYMMDD,
            SCNINFO_SFD_TIME_SAVE_HHMMSS,
            SCNINFO_TIME_UPDATE_LONG,
            SCNINFO_TIME_UPDATE_INTL_SHORTDATE,
            SCNINFO_TIME_UPDATE_YYYYMMDD,
            SCNINFO_TIME_UPDATE_HHMMSS,
            SCNINFO_AUTOMATIC_3DFILE_DOWNLOAD_OFF,
            SCNINFO_DIMX,
            SCNINFO_DIMY,
            SCNINFO_DIMZ,
            SCNINFO_DRAWING_OUTLINE_THICKNESS_2D,
            SCNINFO_DRAWING_OUTLINE_THICKNESS_ELEVATION,
            SCNINFO_DRAWING_OUTLINE_THICKNESS_3D,
            SCNINFO_MARKING_TYPE,
            SCNINFO_AUTOMATIC_LINEARS_UPDATE,
            SCNINFO_UNITDIVISIONSNB,
            SCNINFO_IS_ACTIVE_VERSION,
            SCNINFO_NAME
        }

        /// <summary>
        /// Values 1 and 2 are separate bits, so a point carrying both would be 3.
        /// </summary>
        public enum ShapePointProperty
        {
            SHAPEPOINTPROP_SELECTED = 1,
            SHAPEPOINTPROP_ARC = 2
        }

        /// <summary>
        /// Numbers 0 to 2 by position. ObjectGetSnappedIdList forwards its SnapDirection int
        /// unchanged, and the same holds for SnapType below.
        /// </summary>
        public enum SnapDirection
        {
            SNAPDIRECTION_ANY,
            SNAPDIRECTION_LEFT,
            SNAPDIRECTION_RIGHT
        }

        public enum SnapType
        {
            SNAPTYPE_ANY,
            SNAPTYPE_ANCHOR,
            SNAPTYPE_RECIPIENT
        }

        /// <summary>
        /// Nine members numbered 0 to 8. ViewSetMode and the image exports cast their int to the
        /// SDK ViewMode, and inside this class that cast needs the full SDK name because this
        /// nested enum shares the simple name.
        /// </summary>
        public enum ViewMode
        {
            VIEWMODE_2D,
            VIEWMODE_ELEVATION,
            VIEWMODE_REALELEVATION,
            VIEWMODE_3D,
            VIEWMODE_REAL3D,
            VIEWMODE_PHOTO3D,
            VIEWMODE_FINALPHOTO3D,
            VIEWMODE_DXREAL3D,
            VIEWMODE_DXPHOTO3D
        }

        /// <summary>
        /// Mixes implicit and explicit values, so the order of declaration is not numeric. The
        /// first five are 0 to 4, and 5 and 9 have no member.
        /// </summary>
        public enum ViewMode65
        {
            VIEWMODE_TOP,
            VIEWMODE_VECTELEVATION,
            VIEWMODE_VECTREALELEVATION,
            VIEWMODE_VECTWIRE,
            VIEWMODE_VECTREAL,
            /// <summary>
            /// OGLWIRE is 11 and OGLHIDDENFACES on the next line is 10; both are explicit, so their
            /// reversed order changes nothing.
            /// </summary>
            VIEWMODE_OGLWIRE = 11,
            VIEWMODE_OGLHIDDENFACES = 10,
            VIEWMODE_OGLREAL = 7,
            /// <summary>
            /// No initializer, so this is OGLREAL plus one, which is 8. FINALPHOTO is then set
            /// explicitly to 6.
            /// </summary>
            VIEWMODE_OGLPHOTO,
            VIEWMODE_FINALPHOTO = 6
        }

        /// <summary>
        /// Numbers 0 to 2 by position. EditPlaceText and ObjectGetDistanceFromObject cast their
        /// ViewType ints to the SDK ViewType rather than to this enum.
        /// </summary>
        public enum ViewType
        {
            VIEWTYPE_TOP,
            VIEWTYPE_ELEVATION,
            VIEWTYPE_PERSPECTIVE
        }
    }
}
