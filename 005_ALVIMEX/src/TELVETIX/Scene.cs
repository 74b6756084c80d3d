/*
 * Exposes a room and furniture planning engine to COM clients through one class in which every
 * public method does the same two steps: it stores the caller's session number on the single
 * wrapped engine object, then forwards the other arguments and returns the engine's answer.
 * Integer flags from the client become booleans through Convert.ToBoolean, where any nonzero value
 * counts as true. Integer codes are cast to the engine's SceneEnum types with no range check.
 * Boolean results cross COM as a single byte. Because the session number is kept on that shared
 * object and not passed per call, each forwarded call depends on the assignment made at the start
 * of its own method, and calls for different sessions must not overlap on one instance. Dispose
 * releases the wrapped engine, and the nested enums give names to integer codes that clients can
 * pass in place of bare numbers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ALVIMEX.SDK;

namespace TELVETIX
{
    /// <summary>
    /// Classe Scene: regroupe l'ensemble des méthodes de 
    /// manipulation de la scène
    /// </summary>
    [ComVisible(true), Guid("74B033F6-8E3F-4B19-89DE-F426E04027C2")]
    public class Scene : IDisposable
    {
        /// <summary>
        /// Le Kernel de dessin
        /// </summary>
        private readonly ALVIMEX.SDK.Scene _scene = new ALVIMEX.SDK.Scene();

        /// <summary>
        /// Créer une nouvelle configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Measurement">unit selection</param>
        /// <param name="Width">max X value</param>
        /// <param name="Depth">max Y value</param>
        /// <param name="WallsHeight">max Z value</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileNew(Int64 SessionId, Int32 Measurement, Int32 Width, Int32 Depth, Int32 WallsHeight)
        {
            // The session number is handed over by setting a property on the shared engine object,
            // not as an argument. It must therefore be assigned before the forwarded call, and it
            // stays set after this method returns until the next method overwrites it.
            _scene.SessionId = SessionId;
            // Measurement, Width, Depth and WallsHeight are forwarded as given. Nothing here
            // checks that the sizes are positive, so a zero or negative size reaches the engine,
            // and only its Boolean reports whether the new project was created.
            var FncResult = _scene.FileNew(Measurement, Width, Depth, WallsHeight);
            // The engine's Boolean is returned as is. The U1 attribute on the method marshals it
            // to COM as one byte, 1 for success and 0 for failure.
            return FncResult;
        }

        /// <summary>
        /// Charge une configuration informatique à partir de son nom et d'un mot de passe
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom de fichier de la configuration informatique</param>
        /// <param name="Dialog">Boîte de dialogue de demande de mot de passe non affichée</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileLoad(Int64 SessionId, String SceneFileName, [MarshalAs(UnmanagedType.U1)] Boolean Dialog)
        {
            // This is the same session handoff as every other method. Even a failed load leaves
            // the session number set on the shared object.
            _scene.SessionId = SessionId;
            // Dialog arrives as a one-byte Boolean and is passed on unchanged. This is the only
            // load overload that lets the client choose it. The two-argument overload calls a
            // different engine method and leaves that choice to the engine.
            var FncResult = _scene.FileLoad(SceneFileName, Dialog);
            return FncResult;
        }

        /// <summary>
        /// Charge une configuration informatique à partir de son nom et d'un mot de passe
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom de fichier de la configuration informatique</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileLoad(Int64 SessionId, String SceneFileName)
        {
            // The session number is set first, so the one-argument engine load below is bound to
            // the right session.
            _scene.SessionId = SessionId;
            // This calls the engine's single-argument FileLoad, so whatever that method does in
            // place of the Dialog flag applies here. Clients that must control that behaviour use
            // the three-argument overload instead.
            var FncResult = _scene.FileLoad(SceneFileName);
            return FncResult;
        }

        /// <summary>
        /// Sauvegarde la configuration dans un fichier
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom de fichier de la configuration informatique</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileSave(Int64 SessionId, String SceneFileName)
        {
            // The session is fixed before saving so that the project written out belongs to the
            // caller's session.
            _scene.SessionId = SessionId;
            // SceneFileName is forwarded without checks. A null or empty name is not rejected
            // here, so the engine's Boolean alone tells whether a file was written.
            var FncResult = _scene.FileSave(SceneFileName);
            return FncResult;
        }

        /// <summary>
        /// Charge les objets d'une configuration informatique depuis un fichier catalogue
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom de fichier du catalogue</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileLoadCatalogScene(Int64 SessionId, String CatalogFileName)
        {
            // The session is set before the catalog load, so the loaded objects go into that
            // session's project.
            _scene.SessionId = SessionId;
            // CatalogFileName is passed through untouched. Any path resolution, or any failure on
            // a missing file, happens in the engine and comes back only as false.
            var FncResult = _scene.FileLoadCatalogScene(CatalogFileName);
            return FncResult;
        }

        /// <summary>
        /// Sauvegarde les objets d'une configuration informatique sous forme de catalogue
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom de fichier du catalogue</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileSaveCatalogScene(Int64 SessionId, String SceneFileName)
        {
            // The session number chooses whose objects are written out as a catalog.
            _scene.SessionId = SessionId;
            // The parameter is named SceneFileName but is used as the target file of the catalog
            // save. It is forwarded unchanged.
            var FncResult = _scene.FileSaveCatalogScene(SceneFileName);
            return FncResult;
        }

        /// <summary>
        /// Met la configuration informatique active en mode plan ou en mode 3D
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetMode(Int64 SessionId, Int32 ViewMode)
        {
            // The session is set before the mode change, because the view mode is read and written
            // per session through the shared object.
            _scene.SessionId = SessionId;
            // The Int32 is cast straight to the engine's SceneEnum.ViewMode with no Enum.IsDefined
            // check. For example, 3 arrives as the engine value 3, and 42 is also accepted by the
            // cast and left for the engine to refuse. The nested ViewMode enum of this class gives
            // names only; the numbers are what cross over.
            var FncResult = _scene.ViewSetMode((SceneEnum.ViewMode)ViewMode);
            return FncResult;
        }

        /// <summary>
        /// Obtient le mode d'affichage de la configuration informatique active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Identificateur du mode d'affichage de la configuration informatique active</returns>
        public Int32 ViewGetMode(Int64 SessionId)
        {
            // Set the session first so the mode that is read belongs to the caller's project and
            // not to whichever session was used last.
            _scene.SessionId = SessionId;
            // The engine returns its own enum type, which is cast back to Int32 for COM. After
            // ViewSetMode(s, 3), this returns whatever number the engine now holds for session s,
            // normally 3 if the change succeeded.
            var FncResult = (Int32)_scene.ViewGetMode();
            return FncResult;
        }

        /// <summary>
        /// Retourne l'angle horizontal de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Valeur de l'angle horizontal entre 0 et 35999 ; -1 en cas d'erreur</returns>
        public Int32 ViewGetObserverHAngle(Int64 SessionId)
        {
            // The session number selects whose 3D observer is read.
            _scene.SessionId = SessionId;
            // The angle is returned unchanged. The engine's -1 error code reaches the caller as
            // is, so check it before using the result as an angle.
            var FncResult = _scene.ViewGetObserverHAngle();
            return FncResult;
        }

        /// <summary>
        /// Retourne l'angle vertical de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Valeur de l'angle vertical entre 0 et 35999 ; -1 en cas d'erreur</returns>
        public Int32 ViewGetObserverVAngle(Int64 SessionId)
        {
            // The same session handoff applies before the vertical angle is read.
            _scene.SessionId = SessionId;
            // The vertical angle comes back with no conversion or clamping. A result of -1 must be
            // treated as an error, not as an angle.
            var FncResult = _scene.ViewGetObserverVAngle();
            return FncResult;
        }

        /// <summary>
        /// Fixe l'angle horizontal pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Angle">Angle horizontal de l'observateur</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverHAngle(Int64 SessionId, Int32 Angle)
        {
            // The session is set so the angle change applies to that session's observer only.
            _scene.SessionId = SessionId;
            // Angle is forwarded without clamping. Values outside 0 to 35999, such as 36000 or -5,
            // reach the engine, which decides whether to accept them.
            var FncResult = _scene.ViewSetObserverHAngle(Angle);
            return FncResult;
        }

        /// <summary>
        /// Fixe l'angle vertical pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Angle">Angle vertical de l'observateur</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverVAngle(Int64 SessionId, Int32 Angle)
        {
            // Bind the session before changing the vertical angle.
            _scene.SessionId = SessionId;
            // No range check happens here. An out-of-range Angle is passed on, and only the
            // Boolean result shows whether the engine took it.
            var FncResult = _scene.ViewSetObserverVAngle(Angle);
            return FncResult;
        }

        /// <summary>
        /// Retourne la position X de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Valeur de la position X de l'observateur ; -1 en cas d'erreur</returns>
        public Int32 ViewGetObserverX(Int64 SessionId)
        {
            // The session number chooses whose observer position is read.
            _scene.SessionId = SessionId;
            // The X position is returned raw. The -1 error code shares the Int32 range with
            // positions, so this method cannot tell them apart and passes the number through
            // unchanged.
            var FncResult = _scene.ViewGetObserverX();
            return FncResult;
        }

        /// <summary>
        /// Retourne la position Y de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Valeur de la position Y de l'observateur ; -1 en cas d'erreur</returns>
        public Int32 ViewGetObserverY(Int64 SessionId)
        {
            // The same session handoff as the X getter.
            _scene.SessionId = SessionId;
            // The Y position is passed back as the engine reports it, including a -1 on error.
            var FncResult = _scene.ViewGetObserverY();
            return FncResult;
        }

        /// <summary>
        /// Retourne la position Z de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Valeur de la position Z de l'observateur ; -1 en cas d'erreur</returns>
        public Int32 ViewGetObserverZ(Int64 SessionId)
        {
            // Bind the session before reading the observer height.
            _scene.SessionId = SessionId;
            // The Z value comes back unchanged. As with X and Y, a -1 result cannot be separated
            // from a real coordinate here.
            var FncResult = _scene.ViewGetObserverZ();
            return FncResult;
        }

        /// <summary>
        /// Fixe la position X de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">Position X de l'observateur</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverX(Int64 SessionId, Int32 Value)
        {
            // The session is set so only this session's observer moves.
            _scene.SessionId = SessionId;
            // Value is forwarded as an Int32 in the engine's own units, with no conversion.
            var FncResult = _scene.ViewSetObserverX(Value);
            return FncResult;
        }

        /// <summary>
        /// Fixe la position Y de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">Position Y de l'observateur</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverY(Int64 SessionId, Int32 Value)
        {
            // The same session binding as the X setter.
            _scene.SessionId = SessionId;
            // Y is forwarded unchanged. Setting X, Y and Z takes three separate calls, and each
            // one returns its own Boolean.
            var FncResult = _scene.ViewSetObserverY(Value);
            return FncResult;
        }

        /// <summary>
        /// Fixe la position Z de l'observateur pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">Position Z de l'observateur</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverZ(Int64 SessionId, Int32 Value)
        {
            // Bind the session before setting the observer height.
            _scene.SessionId = SessionId;
            // Z is passed through unchanged. If one of the three position setters fails, the other
            // coordinates stay as already set.
            var FncResult = _scene.ViewSetObserverZ(Value);
            return FncResult;
        }

        /// <summary>
        /// Initialise l'angle horizontal pour la configuration 3D active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverInitial(Int64 SessionId)
        {
            // The session number decides whose observer is reset.
            _scene.SessionId = SessionId;
            // No arguments are needed. The engine restores its initial observer, and only the
            // Boolean shows whether it did.
            var FncResult = _scene.ViewSetObserverInitial();
            return FncResult;
        }

        /// <summary>
        /// Positionne l'observateur sur les objets passés en paramètre
        ///    en recherchant le meilleur angle horizontal
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets pour calcul de l'angle de vue</param>
        /// <param name="HAngle">Angle horizontal</param>
        /// <param name="VAngle">Angle vertical</param>
        /// <param name="AngleOfView">Angle de vue</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverFromObjectIdList(Int64 SessionId, String ObjectIdList, Int32 HAngle, Int32 VAngle, Int32 AngleOfView)
        {
            // The session is set so the object ids are looked up in the right project.
            _scene.SessionId = SessionId;
            // ObjectIdList is a single string that is not parsed or validated here. Its format is
            // whatever the engine accepts, and an empty list still reaches the engine. HAngle,
            // VAngle and AngleOfView are forwarded as given.
            var FncResult = _scene.ViewSetObserverFromObjectIdList(ObjectIdList, HAngle, VAngle, AngleOfView);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre de points de vue prédéfinis dans la configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Nombre de points de vue de la configuration</returns>
        public Int32 GetViewPointsNb(Int64 SessionId)
        {
            // Bind the session before counting its predefined view points.
            _scene.SessionId = SessionId;
            // The count is returned as is. The ranks accepted by the other view-point methods are
            // checked only by the engine, so use this count to bound any loop over them.
            var FncResult = _scene.GetViewPointsNb();
            return FncResult;
        }

        /// <summary>
        /// Fixe l'observateur en fonction des caractéristiques d'un point de vue prédéfini
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ViewPointRank">Rang du point de vue prédéfini</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewSetObserverViewPoint(Int64 SessionId, Int32 ViewPointRank)
        {
            // The session number chooses whose view points are used.
            _scene.SessionId = SessionId;
            // ViewPointRank goes through unchecked. A rank beyond GetViewPointsNb is rejected only
            // by the engine, through the false result.
            var FncResult = _scene.ViewSetObserverViewPoint(ViewPointRank);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'information sur le point de vue prédéfini passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ViewPointRank">Rang du point de vue prédéfini</param>
        /// <param name="InfoType">Type d'information (nom)</param>
        /// <returns>Valeur de l'information demandée ; Null en cas d'erreur</returns>
        public String ViewPointGetInfo(Int64 SessionId, Int32 ViewPointRank, ALVIMEX.SDK.SceneEnum.ViewPointInfo InfoType)
        {
            // Bind the session before reading view-point information.
            _scene.SessionId = SessionId;
            // InfoType already arrives typed as the engine's SceneEnum.ViewPointInfo, so no cast
            // is needed. The string is returned unchanged, and that includes null on failure.
            var FncResult = _scene.ViewPointGetInfo(ViewPointRank, InfoType);
            return FncResult;
        }

        /// <summary>
        /// Modifie l'information d'un point de vue prédéfini passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ViewPointRank">Rang du point de vue prédéfini</param>
        /// <param name="Value">Valeur de l'information à modifier (nom du point de vue prédéfini)</param>
        /// <param name="InfoType">Type d'information (nom)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewPointSetInfo(Int64 SessionId, Int32 ViewPointRank, String Value, ALVIMEX.SDK.SceneEnum.ViewPointInfo InfoType)
        {
            // The session is set so the change is made to that session's view point.
            _scene.SessionId = SessionId;
            // Value and InfoType are forwarded in that order. The string is stored as given, with
            // no trimming or length check.
            var FncResult = _scene.ViewPointSetInfo(ViewPointRank, Value, InfoType);
            return FncResult;
        }

        /// <summary>
        /// Ajoute un point de vue prédéfini avec la position, la direction et la focale courantes
        ///   Attention: cette méthode ne fonctionne que si la vue est en 3D
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Name">Nom du point de vue prédéfini</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean AddViewPoint(Int64 SessionId, String Name)
        {
            // Bind the session so the new view point is added to the caller's project.
            _scene.SessionId = SessionId;
            // This method does no view-mode check. A caller that wants to avoid a failing call can
            // first compare ViewGetMode with a 3D code.
            var FncResult = _scene.AddViewPoint(Name);
            return FncResult;
        }

        /// <summary>
        /// Supprime un point de vue prédéfini
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ViewPointRank">Rang du point de vue prédéfini à supprimer</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean DeleteViewPoint(Int64 SessionId, Int32 ViewPointRank)
        {
            // The session number selects whose list of view points shrinks.
            _scene.SessionId = SessionId;
            // After a deletion, read GetViewPointsNb again instead of reusing an earlier count,
            // because this method does not track how the remaining ranks change.
            var FncResult = _scene.DeleteViewPoint(ViewPointRank);
            return FncResult;
        }

        /// <summary>
        /// Modifie un point de vue prédéfini avec la position, la direction et la focale courantes
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ViewPointRank">Rang du point de vue prédéfini à modifier</param>
        /// <param name="Name">Nom du point de vue prédéfini</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ModifyViewPoint(Int64 SessionId, Int32 ViewPointRank, String Name)
        {
            // Bind the session before overwriting a view point.
            _scene.SessionId = SessionId;
            // Both the rank and the new name are forwarded unchanged. The engine takes the current
            // position, direction and focal length itself, so set up the observer before calling.
            var FncResult = _scene.ModifyViewPoint(ViewPointRank, Name);
            return FncResult;
        }

        /// <summary>
        /// Retourne les coordonnées de la fenêtre 2D du plan, en points [PixelX1, PixelY1, PixelX2, PixelY2]
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Coordonnées de la fenêtre 2D du plan, en points [PixelX1, PixelY1, PixelX2, PixelY2] ; Null en cas d'erreur</returns>
        public String ViewGet2DBounds(Int64 SessionId)
        {
            // The session number selects whose 2D plan bounds are read.
            _scene.SessionId = SessionId;
            // The bounds come back as one string that the caller must split into four numbers. A
            // null result means failure and is passed through.
            var FncResult = _scene.ViewGet2DBounds();
            return FncResult;
        }

        /// <summary>
        /// Redessine la vue 2D du plan ou la vue de perspective 3D de la scène
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ViewRefresh(Int64 SessionId)
        {
            // Bind the session before redrawing.
            _scene.SessionId = SessionId;
            // The redraw is entirely the engine's work. This wrapper only passes back its Boolean.
            var FncResult = _scene.ViewRefresh();
            return FncResult;
        }

        /// <summary>
        /// Agrandir la vue 2D par la sélection d'un rectangle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX1">Composante X du premier point source exprimé en pixels</param>
        /// <param name="PixelY1">Composante Y du premier point source exprimé en pixels</param>
        /// <param name="PixelX2">Composante X du second point source exprimé en pixels</param>
        /// <param name="PixelY2">Composante Y du second point source exprimé en pixels</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomEnlarge(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelX1, Int32 PixelY1, Int32 PixelX2, Int32 PixelY2)
        {
            // The session is set so the zoom applies to that session's 2D view.
            _scene.SessionId = SessionId;
            // ImageResX and ImageResY give the pixel size of the image that the rectangle
            // coordinates refer to. For example, the rectangle (100,50)-(300,250) in an 800x600
            // image covers a quarter of the width and a third of the height. All six numbers are
            // forwarded unchanged.
            var FncResult = _scene.ZoomEnlarge(ImageResX, ImageResY, PixelX1, PixelY1, PixelX2, PixelY2);
            return FncResult;
        }

        /// <summary>
        /// Réduire la vue 2D
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomReduce(Int64 SessionId)
        {
            // Bind the session before zooming out.
            _scene.SessionId = SessionId;
            // This takes no arguments, so the amount of reduction is set by the engine.
            var FncResult = _scene.ZoomReduce();
            return FncResult;
        }

        /// <summary>
        /// Agrandir la vue 2D en l'initialisant
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomInitial(Int64 SessionId)
        {
            // The session number selects whose zoom is reset.
            _scene.SessionId = SessionId;
            // The engine restores its initial zoom. ZoomPrevious below is the separate way to go
            // back one step.
            var FncResult = _scene.ZoomInitial();
            return FncResult;
        }

        /// <summary>
        /// Redessine la vue 2D pour l'adapter à la taille de l'écran
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomAdjusted(Int64 SessionId)
        {
            // Bind the session before the fit-to-screen zoom.
            _scene.SessionId = SessionId;
            // This is forwarded without parameters. The engine chooses the fitted scale.
            var FncResult = _scene.ZoomAdjusted();
            return FncResult;
        }

        /// <summary>
        /// Revient à l'état de la vue 2D précédant le dernier appel au Zoom
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomPrevious(Int64 SessionId)
        {
            // The session is set because each session keeps its own zoom history in the engine.
            _scene.SessionId = SessionId;
            // This steps back once. Whether repeated calls walk further back depends on the
            // engine, and the Boolean reports success.
            var FncResult = _scene.ZoomPrevious();
            return FncResult;
        }

        /// <summary>
        /// Agrandit de n% le plan en 2D
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX">Composante X du point source exprimé en pixels</param>
        /// <param name="PixelY">Composante Y du point source exprimé en pixels</param>
        /// <param name="ZoomPercentage">Pourcentage de Zoom</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomFromPoint(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelX, Int32 PixelY, Int32 ZoomPercentage)
        {
            // Bind the session before zooming around a point.
            _scene.SessionId = SessionId;
            // ZoomPercentage is forwarded unchecked, including zero or negative values. For
            // example, 150 at pixel (400,300) in an 800x600 image asks for a 150 percent zoom
            // centred on the middle of the image.
            var FncResult = _scene.ZoomFromPoint(ImageResX, ImageResY, PixelX, PixelY, ZoomPercentage);
            return FncResult;
        }

        /// <summary>
        /// Déplace la vue 2D
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="StartPixelX">Composante X du point de départ exprimé en pixels</param>
        /// <param name="StartPixelY">Composante Y du point de départ exprimé en pixels</param>
        /// <param name="EndPixelX">Composante X du point d'arrivée exprimé en pixels</param>
        /// <param name="EndPixelY">Composante Y du point d'arrivée exprimé en pixels</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomMove(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 StartPixelX, Int32 StartPixelY, Int32 EndPixelX, Int32 EndPixelY)
        {
            // The session number selects whose 2D view is panned.
            _scene.SessionId = SessionId;
            // The pan is defined by the pixel difference between start and end. For example,
            // dragging from (100,100) to (150,120) is a move of 50 pixels in X and 20 in Y, which
            // the engine scales with the image size given.
            var FncResult = _scene.ZoomMove(ImageResX, ImageResY, StartPixelX, StartPixelY, EndPixelX, EndPixelY);
            return FncResult;
        }

        /// <summary>
        /// Zoom Pixel
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ZoomPixel(Int64 SessionId)
        {
            // Bind the session before the pixel zoom.
            _scene.SessionId = SessionId;
            // This is forwarded without arguments. The meaning of this zoom is the engine's.
            var FncResult = _scene.ZoomPixel();
            return FncResult;
        }

        /// <summary>
        /// Crée un fichier XML au format selon le schéma catalogueopen.xsd,
        ///   contenant la liste des objets de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ListFileName">Nom du fichier contenant les données de la configuration informatique</param>
        /// <param name="Factorized">Indique si la liste des objets doit être factorisée (inutile pour l'export de type XML)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportXML(Int64 SessionId, String ListFileName, [MarshalAs(UnmanagedType.U1)] Boolean Factorized)
        {
            // The session decides whose objects go into the XML export.
            _scene.SessionId = SessionId;
            // Convert.ToBoolean on a Boolean returns the same value, so Factorized reaches the
            // engine exactly as the client sent it.
            var FncResult = _scene.FileExportXML(ListFileName, Convert.ToBoolean(Factorized));
            return FncResult;
        }

        /// <summary>
        /// Exporte les renseignements utiles à la passation d'une commande pour la semaine de livraison
        ///   et le fournisseur passés en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du Fournisseur</param>
        /// <param name="DeliveryYear">Année de la livraison</param>
        /// <param name="DeliveryWeek">Semaine de la livraison</param>
        /// <param name="OrderFileName">Nom du fichier dans lequel seront consignées les informations de la commande</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportOrderFile(Int64 SessionId, String SupplierId, Int32 DeliveryYear, Int32 DeliveryWeek, String OrderFileName)
        {
            // Bind the session before writing the order file.
            _scene.SessionId = SessionId;
            // DeliveryYear and DeliveryWeek are plain Int32 values with no range check. A week of
            // 0 or 60 reaches the engine unchanged, and only the Boolean shows whether the file
            // was produced.
            var FncResult = _scene.FileExportOrderFile(SupplierId, DeliveryYear, DeliveryWeek, OrderFileName);
            return FncResult;
        }

        /// <summary>
        /// Export les fichiers de fabrication
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Directory">Nom du répertoire où les fichiers seront exportés</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportManufacturingFiles(Int64 SessionId, String Directory)
        {
            // The session number selects whose manufacturing files are exported.
            _scene.SessionId = SessionId;
            // The target directory string is forwarded as is. Creating it, or failing when it is
            // missing, is left to the engine.
            var FncResult = _scene.FileExportManufacturingFiles(Directory);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue courante sauvegardée dans le fichier passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0'  = rouge ; '0,255,0'  = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportImage(Int64 SessionId, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // Bind the session before rendering the current view to a file.
            _scene.SessionId = SessionId;
            // BackGroundColor stays an "R,G,B" string that is not parsed here. JPEGQuality and
            // AntiAliasing are not checked either, so an AntiAliasing of 5, which is outside the
            // listed values, is still forwarded.
            var FncResult = _scene.FileExportImage(ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue selon les paramètres de la vue souhaitée sauvegardée dans le fichier 
        ///   passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HAngle">Angle horizontal de la perspective ; -1 : Angle horizontal courant ; 0 -> 35999 : Angle horizontal</param>
        /// <param name="VAngle">Angle vertical de la perspective ; -1 : Angle vertical courant ; 0 -> 35999 : Angle vertical</param>
        /// <param name="AdjustedZoom">Ramène le zoom pour voir l'image en entier dans la fenêtre</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0'  = rouge ; '0,255,0'  = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportView(Int64 SessionId, Int32 HAngle, Int32 VAngle, [MarshalAs(UnmanagedType.U1)] Boolean AdjustedZoom, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // The session is set so the engine renders that session's project.
            _scene.SessionId = SessionId;
            // ViewMode is cast to the engine enum without validation. HAngle and VAngle are
            // forwarded as given, so the -1 meaning "current angle" reaches the engine unchanged.
            var FncResult = _scene.FileExportView(HAngle, VAngle, AdjustedZoom, (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Exporte une image dans un fichier de la sélection d'objets actuelle en fonction de la vue courante
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SelectionImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportSelectionImage(Int64 SessionId, String SelectionImageFileName, Int32 XRes, Int32 YRes)
        {
            // Bind the session before exporting an image of its selection.
            _scene.SessionId = SessionId;
            // Only the file name and the pixel size are forwarded. Background, transparency and
            // quality are left to the engine here.
            var FncResult = _scene.FileExportSelectionImage(SelectionImageFileName, XRes, YRes);
            return FncResult;
        }

        /// <summary>
        /// Exporte une image dans un fichier de l'objet actif actuel en fonction de la vue courante
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SelectionImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportActiveObjectImage(Int64 SessionId, String SelectionImageFileName, Int32 XRes, Int32 YRes)
        {
            // The session number selects whose active object is drawn.
            _scene.SessionId = SessionId;
            // The same three arguments as the selection export, sent to the engine's active-object
            // variant.
            var FncResult = _scene.FileExportActiveObjectImage(SelectionImageFileName, XRes, YRes);
            return FncResult;
        }

        /// <summary>
        /// Exporte une image dans un fichier de l'encombrement de la sélection d'objets actuelle 
        ///   en fonction de la vue courante
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Angle">Angle auquel la sélection est tournée</param>
        /// <param name="PixelXRot">Coordonnées du point de rotation en pixels</param>
        /// <param name="PixelYRot">Coordonnées du point de rotation en pixels</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportSelectionOutlineImage(Int64 SessionId, Int32 PixelXRot, Int32 PixelYRot, Double Angle, String ImageFileName, Int32 XRes, Int32 YRes)
        {
            // Bind the session before exporting the rotated outline of the selection.
            _scene.SessionId = SessionId;
            // The arguments are forwarded in signature order: rotation point first, then Angle as
            // a Double. Both pixel values refer to the image size given by XRes and YRes.
            var FncResult = _scene.FileExportSelectionOutlineImage(PixelXRot, PixelYRot, Angle, ImageFileName, XRes, YRes);
            return FncResult;
        }

        /// <summary>
        /// Crée une image tourné de l'encombrement de l'objet catalogue passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="ArticleRef">Référence article de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Width">Largeur de l'objet</param>
        /// <param name="Depth">Profondeur de l'objet</param>
        /// <param name="Height">Hauteur de l'objet</param>
        /// <param name="Angle">Angle auquel l'objet est tourné</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportCatalogOutlineImage(Int64 SessionId, String CatalogFileName, String ArticleRef, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Double Angle, Int32 Opened, String ImageFileName, Int32 XRes, Int32 YRes)
        {
            // The session is set even though the object comes from a catalog file, because the
            // engine call still runs inside a session.
            _scene.SessionId = SessionId;
            // Opened arrives as an Int32 and becomes a Boolean, so 0 means closed and any other
            // value means open. For example, 1 and -1 both give true. The other numbers are passed
            // unchanged.
            var FncResult = _scene.FileExportCatalogOutlineImage(
                CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, Angle, Convert.ToBoolean(Opened), ImageFileName, XRes, YRes);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue courante sauvegardée dans le fichier passé en paramètre 
        ///   depuis l'ouverture d'un catalogue
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="ArticleRef">Référence article de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0'  = rouge ; '0,255,0' = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportCatalogImage(Int64 SessionId, String CatalogFileName, String ArticleRef, Int32 HandingType, Int32 Opened, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // Bind the session before rendering a catalog article.
            _scene.SessionId = SessionId;
            // Two conversions happen before forwarding. Opened becomes a Boolean (nonzero is
            // true), and ViewMode is cast unchecked to the engine's view-mode enum. All the image
            // settings pass through as given.
            var FncResult = _scene.FileExportCatalogImage(CatalogFileName, ArticleRef, HandingType, Convert.ToBoolean(Opened), (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue courante sauvegardée dans les fichiers correspondant aux identifiants 
        ///    passé en paramètre depuis l'ouverture d'un catalogue
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="BlocksList">Liste des identifiants de bloc</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0'  = rouge ; '0,255,0' = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportCatalogBlockImages(Int64 SessionId, String CatalogFileName, String BlocksList, Int32 HandingType, Int32 Opened, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // The session number selects which session's engine state renders the catalog blocks.
            _scene.SessionId = SessionId;
            // BlocksList is a single unparsed string of block identifiers. Opened and ViewMode are
            // converted exactly as in FileExportCatalogImage.
            var FncResult = _scene.FileExportCatalogBlockImages(
                CatalogFileName, BlocksList, HandingType, Convert.ToBoolean(Opened), (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Exports the session's scene in 3D. The three No flags and Zipped arrive as one-byte
        /// Booleans and pass unchanged. ReferenceType and Flags stay plain Int32 with no cast to an
        /// engine enum, so their meaning is set entirely by the engine.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExport3D(Int64 SessionId, String FileName, [MarshalAs(UnmanagedType.U1)] Boolean NoWalls, [MarshalAs(UnmanagedType.U1)] Boolean NoFloor, [MarshalAs(UnmanagedType.U1)] Boolean NoCeiling, Int32 ReferenceType, [MarshalAs(UnmanagedType.U1)] Boolean Zipped, Int32 Flags)
        {
            // Bind the session before the 3D export.
            _scene.SessionId = SessionId;
            var FncResult = _scene.FileExport3D(FileName, NoWalls, NoFloor, NoCeiling, ReferenceType, Zipped, Flags);
            return FncResult;
        }

        /// <summary>
        /// Restaure une configuration en fonction de la CB
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom du fichier dans lequel la configuration à copier est sauvegardée</param>
        /// <param name="UserIdent">Nom de la clé de registre où la configuration restaurée sera sauvegardée</param>
        /// <returns>Nom du fichier dans lequel la configuration restaurée est sauvegardée ; Null en cas d'erreur</returns>
        public string FileRestore(Int64 SessionId, String SceneFileName, String UserIdent)
        {
            // The session is set before restoring, so the restored project belongs to it.
            _scene.SessionId = SessionId;
            // Unlike most methods this returns a string, the restored file's name, which is null
            // on failure. The caller must test for null instead of reading a Boolean.
            var FncResult = _scene.FileRestore(SceneFileName, UserIdent);
            return FncResult;
        }

        /// <summary>
        /// Copie la vue tableur de la configuration courante dans le presse-papier en format texte
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditCopyTable(Int64 SessionId)
        {
            // Bind the session whose table view is copied to the clipboard.
            _scene.SessionId = SessionId;
            // The clipboard write happens in the engine. This method only returns its Boolean.
            var FncResult = _scene.EditCopyTable();
            return FncResult;
        }

        /// <summary>
        /// Crée un fichier texte contenant la liste des objets de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ListFileName">Nom du fichier contenant les données de la configuration informatique</param>
        /// <param name="ListType">Type de liste (0 : Constitution en kits et matériel SPECIALE SDK / 1 : Débit des panneaux)</param>
        /// <param name="FormatName">Format utilisé pour l'export</param>
        /// <param name="Factorized">Indique si la liste des objets doit être factorisée</param>
        /// <param name="Concatenate">Indique si la liste doit être écrite en ascii MS-Dos (ANSI)</param>
        /// <returns>Booleen (succès / échec)</returns>
        /// <remarks>ALVIMEX.SDK.SceneEnum.SceneExportType: SCNBOMEXPTYPE_ALL = 0, SCNBOMEXPTYPE_PANCUTLIST = 1</remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportBOMList(Int64 SessionId, String ListFileName, Int32 ListType, String FormatName, [MarshalAs(UnmanagedType.U1)] Boolean Factorized, [MarshalAs(UnmanagedType.U1)] Boolean Concatenate)
        {
            // The session number selects whose bill of materials is exported.
            _scene.SessionId = SessionId;
            // ListType is cast unchecked to SceneEnum.SceneExportType. The numbers 0 and 1 match
            // the names in the remark, and any other number still reaches the engine. Factorized
            // and Concatenate are forwarded as Booleans.
            var FncResult = _scene.FileExportBOMList(ListFileName, (SceneEnum.SceneExportType)ListType, FormatName, Factorized, Concatenate);
            return FncResult;
        }

        /// <summary>
        /// Crée un fichier texte contenant la liste des objets de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ListFileName">Nom du fichier contenant les données de la configuration informatique</param>
        /// <param name="SelectionOnly">Ne produit la liste des objets que sur la sélection en cours</param>
        /// <param name="HiddenTaken">Ne produit la liste des objets que sur les objets non cachés</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportObjectsList(Int64 SessionId, String ListFileName, [MarshalAs(UnmanagedType.U1)] Boolean SelectionOnly, [MarshalAs(UnmanagedType.U1)] Boolean HiddenTaken)
        {
            // Bind the session before writing its objects list.
            _scene.SessionId = SessionId;
            // The two flags are passed on as given. The list written here is the kind of file that
            // FileImportObjectsList reads back.
            var FncResult = _scene.FileExportObjectsList(ListFileName, SelectionOnly, HiddenTaken);
            return FncResult;
        }

        /// <summary>
        /// Supprime une configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom de fichier de la configuration informatique</param>
        /// <param name="DeleteFile">Supprime le fichier lui-même</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileDelete(Int64 SessionId, String SceneFileName, [MarshalAs(UnmanagedType.U1)] Boolean DeleteFile)
        {
            // The session is set before the delete call, as with every other call.
            _scene.SessionId = SessionId;
            // DeleteFile is forwarded unchanged. Whether the file on disk is removed depends on
            // this flag and on the engine.
            var FncResult = _scene.FileDelete(SceneFileName, DeleteFile);
            return FncResult;
        }

        /// <summary>
        /// Charge les objets d'une configuration informatique depuis un fichier d'import,
        ///   sans remplacer la configuration informatique actuelle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneFileName">Nom de fichier du fichier d'import</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileImportScene(Int64 SessionId, String SceneFileName)
        {
            // Bind the session so the imported objects are added to its current project instead of
            // replacing it.
            _scene.SessionId = SessionId;
            // The file name goes through untouched. A partial import on error is not rolled back
            // here; the caller sees only the Boolean.
            var FncResult = _scene.FileImportScene(SceneFileName);
            return FncResult;
        }

        /// <summary>
        /// Charge les objets d'une configuration informatique depuis une liste d'objets,
        ///   sans remplacer la configuration informatique actuelle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ListFileName">Nom de fichier de la liste des objets</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileImportObjectsList(Int64 SessionId, String ListFileName)
        {
            // The session number selects which project receives the listed objects.
            _scene.SessionId = SessionId;
            // This reads a list such as the one FileExportObjectsList writes. It is forwarded
            // without parsing.
            var FncResult = _scene.FileImportObjectsList(ListFileName);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des points 2D de l'encombrement de la sélection actuelle en fonction de la vue courante
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <returns>Liste de 3 coordonnées de points : "PixelX1,PixelY1,PixelX2;PixelX3,PixelY3,PixelX4;..." ; Null en cas d'erreur</returns>
        public String FileGetSelectionPoints(Int64 SessionId, Int32 ImageResX, Int32 ImageResY)
        {
            // Bind the session whose selection outline is queried.
            _scene.SessionId = SessionId;
            // The points come back as one string for the caller to split on ";" and ",". A null
            // result signals failure.
            var FncResult = _scene.FileGetSelectionPoints(ImageResX, ImageResY);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des points 2D de l'encombrement de la sélection actuelle en fonction de la vue courante
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="Angle">Angle auquel la sélection est tournée</param>
        /// <returns>Liste de coordonnées de points du type "PixelX1,PixelY1,PixelX2,PixelY3, ..." ; Null en cas d'erreur</returns>
        public String FileGetSelectionOutlinePoints(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelXRot, Int32 PixelYRot, Double Angle)
        {
            // The session is set before the rotated outline query.
            _scene.SessionId = SessionId;
            // PixelXRot and PixelYRot give the rotation centre in pixels of the image sized by
            // ImageResX and ImageResY. Angle is forwarded as a Double, unchanged.
            var FncResult = _scene.FileGetSelectionOutlinePoints(ImageResX, ImageResY, PixelXRot, PixelYRot, Angle);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des points de l'encombrement de l'objet catalogue passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="ArticleRef">Référence article de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Width">Largeur de l'objet</param>
        /// <param name="Depth">Profondeur de l'objet</param>
        /// <param name="Height">Hauteur de l'objet</param>
        /// <param name="Angle">Angle auquel l'objet est tourné</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <returns>Liste de coordonnées de points du type "PixelX1,PixelY1,PixelX2,PixelY3, ..." ; Null en cas d'erreur</returns>
        public String FileGetCatalogOutlinePoints(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, String CatalogFileName, String ArticleRef, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Double Angle, Int32 Opened)
        {
            // Bind the session before computing a catalog article's outline.
            _scene.SessionId = SessionId;
            // Opened becomes a Boolean (nonzero is open). Everything else is forwarded, and the
            // point string or null is returned.
            var FncResult = _scene.FileGetCatalogOutlinePoints(ImageResX, ImageResY, CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, Angle, Convert.ToBoolean(Opened));
            return FncResult;
        }

        /// <summary>
        /// Crée une image d'un objet catalogue décrit par un script, sauvegardée dans le fichier passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="Script">Script de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Width">Largeur de l'objet</param>
        /// <param name="Depth">Profondeur de l'objet</param>
        /// <param name="Height">Hauteur de l'objet</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportCatalogImageFromScript(Int64 SessionId, String CatalogFileName, String Script, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Int32 Opened, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // The session number selects where the scripted catalog object is rendered.
            _scene.SessionId = SessionId;
            // Script is an opaque string that is not checked here. Opened and ViewMode are
            // converted as in the other catalog image exports, and the remaining values pass
            // through unchanged.
            var FncResult = _scene.FileExportCatalogImageFromScript(
                CatalogFileName, Script, HandingType, Width, Depth, Height, Convert.ToBoolean(Opened), (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue avec un objet catalogue décrit par un script et placé à la position donnée,
        ///   sauvegardée dans le fichier passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="Script">Script de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Width">Largeur de l'objet</param>
        /// <param name="Depth">Profondeur de l'objet</param>
        /// <param name="Height">Hauteur de l'objet</param>
        /// <param name="X">Position X de l'objet</param>
        /// <param name="Y">Position Y de l'objet</param>
        /// <param name="Altitude">Altitude de l'objet</param>
        /// <param name="AltitudeType">Type d'altitude</param>
        /// <param name="OXYAngle">Angle de l'objet par rapport à l'axe X des OXY</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <param name="AdjustedZoom">Ramène le zoom pour voir l'image en entier dans la fenêtre</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportImageFromScript(Int64 SessionId, String CatalogFileName, String Script, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Int32 X, Int32 Y, Int32 Altitude, Int32 AltitudeType, Double OXYAngle, Int32 Opened, [MarshalAs(UnmanagedType.U1)] Boolean AdjustedZoom, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // Bind the session before rendering a scripted object at a position.
            _scene.SessionId = SessionId;
            // X, Y and Altitude are forwarded as Int32. AltitudeType stays a plain Int32 instead
            // of being cast, and OXYAngle is a Double. Opened is turned into a Boolean, and
            // AdjustedZoom passes through as one.
            var FncResult = _scene.FileExportImageFromScript(
                CatalogFileName, Script, HandingType, Width, Depth, Height, X, Y, Altitude, AltitudeType, OXYAngle, Convert.ToBoolean(Opened), AdjustedZoom,
                (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue courante en excluant des objets
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets à ne pas dessiner</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0' = rouge ; '0,255,0' = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <param name="Components">Considère les composants de la liste comme partie intégrante de la liste</param>
        /// <param name="Hosted">Considère les objets inclus dans la liste comme partie intégrante de la liste</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportImageFromObjectIdList(Int64 SessionId, String ObjectIdList, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing, [MarshalAs(UnmanagedType.U1)] Boolean Components, [MarshalAs(UnmanagedType.U1)] Boolean Hosted)
        {
            // The session number selects the project whose view is rendered with the listed
            // objects left out.
            _scene.SessionId = SessionId;
            // ViewMode is cast unchecked. Components and Hosted decide whether the children and
            // hosted objects of the listed ids are treated as part of the list.
            var FncResult = _scene.FileExportImageFromObjectIdList(ObjectIdList, (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing, Components, Hosted);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de la vue courante en excluant une partie des objets de la configuration, les objets 
        ///   de la liste DarkenedObjectIdList seront affichés en transparent (en 3D) ou en gris (en 2D)
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets à considérer</param>
        /// <param name="DarkenedObjectIdList">Liste des identifiants des objets à assombrir</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0'  = rouge ; '0,255,0'  = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <param name="Components">Considère les composants de la liste comme partie intégrante de la liste</param>
        /// <param name="Hosted">Considère les objets inclus dans la liste comme partie intégrante de la liste</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileExportImageFromObjectIdListPart(Int64 SessionId, String ObjectIdList, String DarkenedObjectIdList, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing, [MarshalAs(UnmanagedType.U1)] Boolean Components, [MarshalAs(UnmanagedType.U1)] Boolean Hosted)
        {
            // Bind the session before the partial render.
            _scene.SessionId = SessionId;
            // Two id lists are forwarded: ObjectIdList and DarkenedObjectIdList, in that order.
            // Swapping them still compiles because both are strings, so keep the argument order
            // when editing.
            var FncResult = _scene.FileExportImageFromObjectIdListPart(ObjectIdList, DarkenedObjectIdList, (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing, Components, Hosted);
            return FncResult;
        }

        /// <summary>
        /// Charge les objets d'une configuration informatique depuis un fichier catalogue
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom de fichier du catalogue</param>
        /// <param name="Password">Mot de passe</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean FileLoadCatalog(Int64 SessionId, String CatalogFileName, String Password)
        {
            // The session is set so the catalog is loaded into that session.
            _scene.SessionId = SessionId;
            // The password travels as a plain string through this call. Nothing here hides, clears
            // or checks it.
            var FncResult = _scene.FileLoadCatalog(CatalogFileName, Password);
            return FncResult;
        }

        /// <summary>
        /// Annule la dernière action
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditUndo(Int64 SessionId)
        {
            // Bind the session whose last action is undone.
            _scene.SessionId = SessionId;
            // Only the engine's Boolean comes back. EditIsUndoPossible can be asked first to avoid
            // a failing call.
            var FncResult = _scene.EditUndo();
            return FncResult;
        }

        /// <summary>
        /// Redoes the last undone action for the session. It has the same shape as EditUndo and
        /// returns the engine's Boolean as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditRedo(Int64 SessionId)
        {
            // The session is bound first because each session keeps its own undo history in the
            // engine.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditRedo();
            return FncResult;
        }

        /// <summary>
        /// Asks the engine whether an undo is available for the session. The answer is returned as
        /// a one-byte Boolean and does not change any state here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditIsUndoPossible(Int64 SessionId)
        {
            // Bind the session so the answer concerns that session's history.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditIsUndoPossible();
            return FncResult;
        }

        /// <summary>
        /// The redo counterpart of EditIsUndoPossible, forwarded in the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditIsRedoPossible(Int64 SessionId)
        {
            // Set the session before asking about its redo history.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditIsRedoPossible();
            return FncResult;
        }

        /// <summary>
        /// Clears the session's undo history through the engine and returns the engine's Boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditResetUndo(Int64 SessionId)
        {
            // The session number selects whose history is reset.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditResetUndo();
            return FncResult;
        }

        /// <summary>
        /// Adds an undo state of the given UndoType for the session. The engine's Int32 result is
        /// returned unchanged, with no conversion or error mapping here.
        /// </summary>
        public Int32 EditAddUndoState(Int64 SessionId, Int32 UndoType)
        {
            // Bind the session before recording the undo state.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditAddUndoState(UndoType);
            return FncResult;
        }

        /// <summary>
        /// Removes the undo state with the given id for the session. It forwards the Int32 id and
        /// returns the engine's Boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditRemoveUndoState(Int64 SessionId, Int32 UndoStateId)
        {
            // The session is set so the id is looked up in the right history.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditRemoveUndoState(UndoStateId);
            return FncResult;
        }

        /// <summary>
        /// Locks or unlocks undo recording for the session. Locked arrives as a one-byte Boolean
        /// and is forwarded unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditLockUndo(Int64 SessionId, [MarshalAs(UnmanagedType.U1)] Boolean Locked)
        {
            // Bind the session whose undo recording is locked or unlocked.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditLockUndo(Locked);
            return FncResult;
        }

        /// <summary>
        /// Deletes through the engine's EditDelete for the session. No object id is passed, so what
        /// gets removed is decided by the engine's current state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditDelete(Int64 SessionId)
        {
            // The session is set before deleting so the right project is changed.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditDelete();
            return FncResult;
        }

        /// <summary>
        /// Deletes the active object and moves the selection back one object, using a single engine
        /// call. There is no separate delete-then-select sequence here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditDeleteActiveObjectAndSelectPrevious(Int64 SessionId)
        {
            // Bind the session before the combined delete and select.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditDeleteActiveObjectAndSelectPrevious();
            return FncResult;
        }

        /// <summary>
        /// Place un élément du catalogue en fonction du point de vue courant
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="ArticleRef">Référence article de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Width">Largeur de l'objet</param>
        /// <param name="Depth">Profondeur de l'objet</param>
        /// <param name="Height">Hauteur de l'objet</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX">Composante X du point de placement de l'objet exprimé en pixels</param>
        /// <param name="PixelY">Composante Y du point de placement de l'objet exprimé en pixels</param>
        /// <param name="Altitude">Altitude de l'objet</param>
        /// <param name="AltitudeType">Type d'altitude</param>
        /// <param name="OXYAngle">Angle de l'objet par rapport à l'axe X des OXY</param>
        /// <param name="Opened">Ouvert ou fermé</param>
        /// <param name="Percussion">Placer l'objet à la percussion</param>
        /// <param name="Pool">Placer l'objet dans la poûle</param>
        /// <returns>Identifiant de l'objet placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceObjectPixel(Int64 SessionId, String CatalogFileName, String ArticleRef, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Int32 ImageResX, Int32 ImageResY, Int32 PixelX, Int32 PixelY, Int32 Altitude, Int32 AltitudeType, Double OXYAngle, Int32 Opened, Int32 Percussion, Int32 Pool)
        {
            // Set the session so the object is placed in that session's project.
            _scene.SessionId = SessionId;
            // Opened, Percussion and Pool arrive as Int32 and each becomes a Boolean, where 0 is
            // false and any other value is true. The placed object's id, or -1, is returned
            // unchanged.
            var FncResult = _scene.EditPlaceObjectPixel(
                 CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, ImageResX, ImageResY, PixelX, PixelY, Altitude, AltitudeType, OXYAngle,
                Convert.ToBoolean(Opened), Convert.ToBoolean(Percussion), Convert.ToBoolean(Pool));
            return FncResult;
        }

        /// <summary>
        /// Places a catalog object at scene coordinates X and Y instead of at a pixel. The three
        /// Int32 flags are converted with Convert.ToBoolean as in EditPlaceObjectPixel, and the
        /// engine's Int32 id is returned as is.
        /// </summary>
        public Int32 EditPlaceObject(Int64 SessionId, String CatalogFileName, String ArticleRef, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Int32 X, Int32 Y, Int32 Altitude, Int32 AltitudeType, Double OXYAngle, Int32 Opened, Int32 Percussion, Int32 Pool)
        {
            // Bind the session before placing at scene coordinates.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditPlaceObject(
                 CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, X, Y, Altitude, AltitudeType, OXYAngle,
                Convert.ToBoolean(Opened), Convert.ToBoolean(Percussion), Convert.ToBoolean(Pool));
            return FncResult;
        }

        /// <summary>
        /// Place un élément du catalogue à partir d'une ligne de la liste d'objets
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Line">Ligne de la liste d'objets</param>
        /// <returns>Identifiant de l'objet placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceObjectFromLine(Int64 SessionId, String Line)
        {
            // The session number selects which project receives the object.
            _scene.SessionId = SessionId;
            // Line is a single line taken from an objects list, forwarded without parsing. The new
            // id, or -1, comes back unchanged.
            var FncResult = _scene.EditPlaceObjectFromLine(Line);
            return FncResult;
        }

        /// <summary>
        /// Place un objet ouvert
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du fournisseur</param>
        /// <param name="ArticleRef">Référence article de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Designation">Désignation de l'objet</param>
        /// <param name="Description">Description de l'objet</param>
        /// <param name="UnitPurchasePrice">Prix d'achat de l'objet</param>
        /// <param name="UnitSalesPrice">Prix de vente de l'objet</param>
        /// <param name="VATIncluded">Le prix inclut la TVA</param>
        /// <param name="Quantity">Quantité de l'objet</param>
        /// <param name="HeadingRank">Rang du chapitre de placement</param>
        /// <returns>Identifiant de l'objet ouvert placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceOpenObject(Int64 SessionId, String SupplierId, String ArticleRef, Int32 HandingType, String Designation, String Description, Double UnitPurchasePrice, Double UnitSalesPrice, Int32 VATIncluded, Double Quantity, Int32 HeadingRank)
        {
            // Bind the session before placing the open object.
            _scene.SessionId = SessionId;
            // Unlike most flags in this class, VATIncluded is not converted to a Boolean and
            // reaches the engine as a raw Int32. The prices and Quantity are Doubles, forwarded as
            // given.
            var FncResult = _scene.EditPlaceOpenObject(SupplierId, ArticleRef, HandingType, Designation, Description, UnitPurchasePrice, UnitSalesPrice, VATIncluded, Quantity, HeadingRank);
            return FncResult;
        }

        /// <summary>
        /// Place un élément cote 2D
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="DimensionType">Type de cote</param>
        /// <param name="DepthLevel">Niveau de profondeur de la cote</param>
        /// <param name="DimensionViewMode">Mode d'affichage pour lequel la cote est valide</param>
        /// <param name="ShapePointsList">Liste des points de la cote</param>
        /// <returns>Identifiant de l'objet placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceDimensions(Int64 SessionId, Int32 DimensionType, Int32 DepthLevel, Int32 DimensionViewMode, String ShapePointsList)
        {
            // The session is set so the dimension is added to the right plan.
            _scene.SessionId = SessionId;
            // DimensionType, DepthLevel and DimensionViewMode are forwarded as plain Int32 values.
            // The nested DimensionType, DimensionLevel and DimensionViewMode enums give names for
            // them, and ShapePointsList stays an unparsed string.
            var FncResult = _scene.EditPlaceDimensions(DimensionType, DepthLevel, DimensionViewMode, ShapePointsList);
            return FncResult;
        }

        /// <summary>
        /// Place un élément texte
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Text">Texte à placer</param>
        /// <param name="CharHeight">Hauteur des caractères</param>
        /// <param name="BackgroundColor">Couleur de fond du texte</param>
        /// <param name="ForegroundColor">Couleur des caractères</param>
        /// <param name="ViewType">Type de vue sur laquelle afficher le texte</param>
        /// <param name="HostId">Identifiant de l'objet sur lequel positionner le texte</param>
        /// <param name="TextPositionInHost">Position du texte par rapport à l'objet support</param>
        /// <param name="X">Position X du texte</param>
        /// <param name="Y">Position Y du texte</param>
        /// <param name="Angle">Angle du texte</param>
        /// <param name="Centered">Centre le texte sur la position indiquée</param>
        /// <returns>Identifiant de l'objet placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceText(Int64 SessionId, String Text, Int32 CharHeight, Int32 BackgroundColor, Int32 ForegroundColor, Int32 ViewType, Int32 HostId, Int32 TextPositionInHost, Int32 X, Int32 Y, Double Angle, [MarshalAs(UnmanagedType.U1)] Boolean Centered)
        {
            // Bind the session before placing the text element.
            _scene.SessionId = SessionId;
            // ViewType and TextPositionInHost are cast unchecked to engine enums. The colours stay
            // plain Int32, and Centered passes through as a Boolean.
            var FncResult = _scene.EditPlaceText(
                Text, CharHeight, BackgroundColor, ForegroundColor, (SceneEnum.ViewType)ViewType, HostId, (SceneEnum.TextPositionInHost)TextPositionInHost, X, Y, Angle, Centered);
            return FncResult;
        }

        /// <summary>
        /// Place un élément mur
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Thickness">Epaisseur du mur</param>
        /// <param name="Height">Hauteur du mur</param>
        /// <param name="ShapePointsList">Liste des points du mur</param>
        /// <returns>Identifiant de l'objet placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceWalls(Int64 SessionId, Int32 Thickness, Int32 Height, String ShapePointsList)
        {
            // The session number selects where the wall is placed.
            _scene.SessionId = SessionId;
            // Thickness and Height are forwarded with no check that they are positive. The points
            // string is not parsed here.
            var FncResult = _scene.EditPlaceWalls(Thickness, Height, ShapePointsList);
            return FncResult;
        }

        /// <summary>
        /// Place un élément cote en élévation
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets pour lesquels placer un symbole d'élévation</param>
        /// <param name="nObjectIdForAngle">Identifiant de l'objet dont l'angle sera utilisé comme angle du symbole d'élévation</param>
        /// <param name="AddedDepth">Profondeur additionnée aux croquis des objets de la liste</param>
        /// <returns>Identifiant du premier symbole d'élévation placé ; -1 en cas d'erreur</returns>
        public Int32 EditPlaceElevationSymbolFromObjectIdList(Int64 SessionId, String ObjectIdList, Int32 nObjectIdForAngle, Int32 AddedDepth)
        {
            // Bind the session before placing elevation symbols.
            _scene.SessionId = SessionId;
            // The id of the first symbol placed is returned. A caller needing the others has to
            // find them through the engine's other queries.
            var FncResult = _scene.EditPlaceElevationSymbolFromObjectIdList(ObjectIdList, nObjectIdForAngle, AddedDepth);
            return FncResult;
        }

        /// <summary>
        /// Places a linear object built from the catalog article and finishes list. Place becomes a
        /// Boolean (nonzero is true), and only a success flag is returned here, not an object id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditPlaceLinearObject(Int64 SessionId, String CatalogFileName, String ArticleRef, String FinishesList, Int32 Place)
        {
            // Set the session before the linear placement.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EditPlaceLinearObject(CatalogFileName, ArticleRef, FinishesList, Convert.ToBoolean(Place));
            return FncResult;
        }

        /// <summary>
        /// Remplace la sélélection actuelle par l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue contenant l'objet</param>
        /// <param name="ArticleRef">Référence article de l'objet</param>
        /// <param name="HandingType">Type de latéralité de l'objet</param>
        /// <param name="Width">Largeur de l'objet à placer ; 0 : Pas de changement</param>
        /// <param name="Depth">Profondeur de l'objet à placer ; 0 : Pas de changement</param>
        /// <param name="Height">Hauteur de l'objet à placer ; 0 : Pas de changement</param>
        /// <param name="Opened">Objet ouvert ou fermé</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditReplaceSelection(Int64 SessionId, String CatalogFileName, String ArticleRef, Int32 HandingType, Int32 Width, Int32 Depth, Int32 Height, Int32 Opened)
        {
            // The session number selects whose selection is replaced.
            _scene.SessionId = SessionId;
            // A Width, Depth or Height of 0 is forwarded as is, which the documentation describes
            // as "no change". Opened is converted to a Boolean.
            var FncResult = _scene.EditReplaceSelection(CatalogFileName, ArticleRef, HandingType, Width, Depth, Height, Convert.ToBoolean(Opened));
            return FncResult;
        }

        /// <summary>
        /// Sélectionne tous les objets de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditSelectAll(Int64 SessionId)
        {
            // Bind the session whose objects are all selected.
            _scene.SessionId = SessionId;
            // The call is forwarded with no arguments. SelectionGetObjectsNb shows the result.
            var FncResult = _scene.EditSelectAll();
            return FncResult;
        }

        /// <summary>
        /// Inverse la sélection en remplaçant la sélection courante par toutes les autres
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditReverseSelection(Int64 SessionId)
        {
            // The session is set before inverting its selection.
            _scene.SessionId = SessionId;
            // The selection is inverted by the engine in a single call.
            var FncResult = _scene.EditReverseSelection();
            return FncResult;
        }

        /// <summary>
        /// Sélectionne les objets de la configuration informatique à l'intérieur d'un rectangle 
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX1">Composante X du premier point source exprimé en pixels</param>
        /// <param name="PixelY1">Composante Y du premier point source exprimé en pixels</param>
        /// <param name="PixelX2">Composante X du second point source exprimé en pixels</param>
        /// <param name="PixelY2">Composante Y du second point source exprimé en pixels</param>
        /// <param name="MultipleSelection">true -> Sélection multiple false -> remplace la sélection courante </param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditSelectFromRectangle(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelX1, Int32 PixelY1, Int32 PixelX2, Int32 PixelY2, Int32 MultipleSelection)
        {
            // Bind the session before the rectangle selection.
            _scene.SessionId = SessionId;
            // MultipleSelection is an Int32 turned into a Boolean. 0 replaces the current
            // selection, and any nonzero value adds to it.
            var FncResult = _scene.EditSelectFromRectangle(ImageResX, ImageResY, PixelX1, PixelY1, PixelX2, PixelY2, Convert.ToBoolean(MultipleSelection));
            return FncResult;
        }

        /// <summary>
        /// Retourne la position conceptuelle en X de la scène à partir d'un pixel de l'écran
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX">Composante X du point source exprimé en pixels</param>
        /// <returns>Position conceptuelle en X ; -1 en cas d'erreur</returns>
        public Int32 EditGetSceneX(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelX)
        {
            // The session number selects whose view converts the pixel.
            _scene.SessionId = SessionId;
            // Both image dimensions are needed even for an X conversion, because the mapping
            // depends on the whole image. The result is returned with -1 on error.
            var FncResult = _scene.EditGetSceneX(ImageResX, ImageResY, PixelX);
            return FncResult;
        }

        /// <summary>
        /// Retourne la position conceptuelle en Y de la scène à partir d'un pixel de l'écran
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelY">Composante Y du point source exprimé en pixels</param>
        /// <returns>Position conceptuelle en Y ; -1 en cas d'erreur</returns>
        public Int32 EditGetSceneY(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelY)
        {
            // Set the session before converting the Y pixel.
            _scene.SessionId = SessionId;
            // This mirrors EditGetSceneX for the vertical axis. A -1 result is passed back
            // unchanged.
            var FncResult = _scene.EditGetSceneY(ImageResX, ImageResY, PixelY);
            return FncResult;
        }

        /// <summary>
        /// Retourne la position du point magnétique le plus proche
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX">Composante X du point source exprimé en pixels</param>
        /// <param name="PixelY">Composante Y du point source exprimé en pixels</param>
        /// <param name="MagneticMargin">Pouvoir de rappel en pixels</param>
        /// <returns>"X,Y,MiPoint" ; Null en cas d'erreur</returns>
        public String EditGetMagneticPoint(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelX, Int32 PixelY, Int32 MagneticMargin)
        {
            // Bind the session whose magnetic points are searched.
            _scene.SessionId = SessionId;
            // MagneticMargin is the search radius in pixels. The answer is a string to split on
            // commas, or null when nothing is found or an error occurs.
            var FncResult = _scene.EditGetMagneticPoint(ImageResX, ImageResY, PixelX, PixelY, MagneticMargin);
            return FncResult;
        }

        /// <summary>
        /// Retourne la position X de l'écran à partir d'un point de la scène
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="SceneX">Composante X du point source</param>
        /// <returns>Composante X exprimée en pixels ; -1 en cas d'erreur</returns>
        public Int32 EditGetPixelX(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 SceneX)
        {
            // The session is set so the scene-to-screen mapping uses that session's view.
            _scene.SessionId = SessionId;
            // This is the inverse of EditGetSceneX. A scene X goes in and a pixel X for the given
            // image size comes out, with -1 on error.
            var FncResult = _scene.EditGetPixelX(ImageResX, ImageResY, SceneX);
            return FncResult;
        }

        /// <summary>
        /// Retourne la position Y de l'écran à partir d'un point de la scène
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="SceneY">Composante Y du point source</param>
        /// <returns>Composante Y exprimée en pixels ; -1 en cas d'erreur</returns>
        public Int32 EditGetPixelY(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 SceneY)
        {
            // Bind the session before converting the scene Y.
            _scene.SessionId = SessionId;
            // This is the vertical inverse of EditGetSceneY, returned unchanged.
            var FncResult = _scene.EditGetPixelY(ImageResX, ImageResY, SceneY);
            return FncResult;
        }

        /// <summary>
        /// Indique si on parle actuellement de la vue tableur
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>True / False</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EditIsInTableView(Int64 SessionId)
        {
            // The session number selects whose display state is tested.
            _scene.SessionId = SessionId;
            // The engine's Boolean is returned as one byte.
            var FncResult = _scene.EditIsInTableView();
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets sélectionnés
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Nombre d'objets sélectionnés</returns>
        public Int32 SelectionGetObjectsNb(Int64 SessionId)
        {
            // Set the session before counting its selected objects.
            _scene.SessionId = SessionId;
            // This count bounds the ranks passed to SelectionGetObjectId. Read it again after any
            // selection change.
            var FncResult = _scene.SelectionGetObjectsNb();
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet possédant le rang passé en paramètre dans la sélection
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SelectedObjectRank">Rang de l'objet</param>
        /// <returns>Identifiant de l'objet ; -1 en cas d'erreur</returns>
        public Int32 SelectionGetObjectId(Int64 SessionId, Int32 SelectedObjectRank)
        {
            // Bind the session whose selection is indexed.
            _scene.SessionId = SessionId;
            // SelectedObjectRank is forwarded unchecked. A rank outside the current count gives
            // the engine's -1.
            var FncResult = _scene.SelectionGetObjectId(SelectedObjectRank);
            return FncResult;
        }

        /// <summary>
        /// Déplace la sélection actuelle en fonction des 2 points et du vecteur formé par les angles passés en paramètre
        ///  SceneX, SceneY correspondent au centre de la sélection
        ///  -9999999 pour les paramètres signifie que les valeurs des composantes de la sélection seront utilisées
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SceneXOrig">Composante X en mm du point de départ du déplacement</param>
        /// <param name="SceneYOrig">Composante Y en mm du point de départ du déplacement</param>
        /// <param name="SceneZOrig">Composante Z en mm du point de départ du déplacement</param>
        /// <param name="OXYAngleOrig">Angle du point de départ par rapport à l'axe X des OXY du déplacement</param>
        /// <param name="OYZAngleOrig">Angle du point de départ par rapport à l'axe Y des OYZ du déplacement</param>
        /// <param name="OZXAngleOrig">Angle du point de départ par rapport à l'axe Z des OZX du déplacement</param>
        /// <param name="SceneXExt">Composante X en mm du point d'arrivée du déplacement</param>
        /// <param name="SceneYExt">Composante Y en mm du point d'arrivée du déplacement</param>
        /// <param name="SceneZExt">Composante Z en mm du point d'arrivée du déplacement</param>
        /// <param name="OXYAngleExt">Angle du point d'arrivée par rapport à l'axe X des OXY du déplacement</param>
        /// <param name="OYZAngleExt">Angle du point d'arrivée par rapport à l'axe Y des OYZ du déplacement</param>
        /// <param name="OZXAngleExt">Angle du point d'arrivée par rapport à l'axe Z des OZX du déplacement</param>
        /// <param name="Distance">Distance entre le point de départ et le point d'arrivée du déplacement</param>
        /// <param name="Duplicate">Duplicata de la sélection</param>
        /// <param name="Percussion">Positionne les objets en percussion, modifie la position et l'angle si nécessaire</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionMove(Int64 SessionId, Int32 SceneXOrig, Int32 SceneYOrig, Int32 SceneZOrig, Double OXYAngleOrig, Double OYZAngleOrig, Double OZXAngleOrig, Int32 SceneXExt, Int32 SceneYExt, Int32 SceneZExt, Double OXYAngleExt, Double OYZAngleExt, Double OZXAngleExt, Double Distance, Int32 Duplicate, Int32 Percussion)
        {
            // The session is set so the move applies to that session's selection.
            _scene.SessionId = SessionId;
            // The -9999999 value described in the summary is forwarded untouched for any
            // coordinate or angle, so the engine can tell "use the selection's value" apart from a
            // real value. Duplicate and Percussion become Booleans, with nonzero meaning true.
            var FncResult = _scene.SelectionMove(
                SceneXOrig, SceneYOrig, SceneZOrig, OXYAngleOrig, OYZAngleOrig, OZXAngleOrig, SceneXExt, SceneYExt, SceneZExt, OXYAngleExt, OYZAngleExt, OZXAngleExt, Distance,
                Convert.ToBoolean(Duplicate), Convert.ToBoolean(Percussion));
            return FncResult;
        }

        /// <summary>
        /// Déplace la sélection actuelle en fonction des 2 points et du vecteur formé par les angles passés en paramètre
        ///  PixelX, PixelY correspondent au centre de la sélection
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelXOrig">Composante X en pixels du point de départ du déplacement</param>
        /// <param name="PixelYOrig">Composante Y en pixels du point de départ du déplacement</param>
        /// <param name="OXYAngleOrig">Angle du point de départ par rapport à l'axe X des OXY du déplacement</param>
        /// <param name="PixelXExt">Composante X en pixels du point d'arrivée du déplacement</param>
        /// <param name="PixelYExt">Composante Y en pixels du point d'arrivée du déplacement</param>
        /// <param name="OXYAngleExt">Angle du point d'arrivée par rapport à l'axe X des OXY du déplacement</param>
        /// <param name="Distance">Distance entre le point de départ et le point d'arrivée du déplacement</param>
        /// <param name="Duplicate">Duplicata de la sélection</param>
        /// <param name="Percussion">Positionne les objets en percussion, modifie la position et l'angle si nécessaire</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionPixelMove(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelXOrig, Int32 PixelYOrig, Double OXYAngleOrig, Int32 PixelXExt, Int32 PixelYExt, Double OXYAngleExt, Double Distance, Int32 Duplicate, Int32 Percussion)
        {
            // Bind the session before moving the selection in pixels.
            _scene.SessionId = SessionId;
            // Pixel coordinates are interpreted against ImageResX by ImageResY. Duplicate and
            // Percussion are converted from Int32 with Convert.ToBoolean, and the angles and
            // Distance pass through as Doubles.
            var FncResult = _scene.SelectionPixelMove(ImageResX, ImageResY, PixelXOrig, PixelYOrig, OXYAngleOrig, PixelXExt, PixelYExt, OXYAngleExt, Distance, Convert.ToBoolean(Duplicate), Convert.ToBoolean(Percussion));
            return FncResult;
        }

        /// <summary>
        /// Tourne la sélection actuelle en fonction des angles passés en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="OXYAngle">Angle de rotation par rapport à l'axe X des OXY de la sélection</param>
        /// <param name="OYZAngle">Angle de rotation par rapport à l'axe Y des OYZ de la sélection</param>
        /// <param name="OZXAngle">Angle de rotation par rapport à l'axe Z des OZX de la sélection</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionRotate(Int64 SessionId, Double OXYAngle, Double OYZAngle, Double OZXAngle)
        {
            // The session number selects whose selection turns.
            _scene.SessionId = SessionId;
            // All three angles are forwarded as Doubles with no normalisation, so 360 and 0 both
            // reach the engine as sent.
            var FncResult = _scene.SelectionRotate(OXYAngle, OYZAngle, OZXAngle);
            return FncResult;
        }

        /// <summary>
        /// Cote la sélection actuelle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionDimension(Int64 SessionId)
        {
            // Set the session before dimensioning its selection.
            _scene.SessionId = SessionId;
            // Dimensioning of the current selection is left entirely to the engine.
            var FncResult = _scene.SelectionDimension();
            return FncResult;
        }

        /// <summary>
        /// Pour tous les objets de la sélection, l'objet devient ouvert
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionOpen(Int64 SessionId)
        {
            // Bind the session whose selected objects are opened.
            _scene.SessionId = SessionId;
            // This acts on the whole current selection, so select the objects first.
            var FncResult = _scene.SelectionOpen();
            return FncResult;
        }

        /// <summary>
        /// Pour tous les objets de la sélection, l'objet devient fermé
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionClose(Int64 SessionId)
        {
            // The session is set before closing the selected objects.
            _scene.SessionId = SessionId;
            // This is the counterpart of SelectionOpen and acts on the same current selection.
            var FncResult = _scene.SelectionClose();
            return FncResult;
        }

        /// <summary>
        /// Cache la sélection actuelle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionHide(Int64 SessionId)
        {
            // Bind the session whose selection is hidden.
            _scene.SessionId = SessionId;
            // Hidden objects still exist. FileExportObjectsList's HiddenTaken flag is how exports
            // deal with them.
            var FncResult = _scene.SelectionHide();
            return FncResult;
        }

        /// <summary>
        /// Affiche la sélection actuell
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionShow(Int64 SessionId)
        {
            // Set the session before showing the selection.
            _scene.SessionId = SessionId;
            // The counterpart of SelectionHide, forwarded without arguments.
            var FncResult = _scene.SelectionShow();
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des identifiants de la sélection actuelle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Identifiants des objets ; Null en cas d'erreur</returns>
        public String SelectionGetList(Int64 SessionId){
            // The session number selects whose selection is listed.
            _scene.SessionId = SessionId;
			// The list comes back as a single string, with null on error. The same string can be
			// given to SelectionSetList to restore the selection later.
			var FncResult = _scene.SelectionGetList();
            return FncResult;
        }

        /// <summary>
        /// Remplace la sélection actuelle par la liste passée en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SelectionList">Identifiants des objets à sélectionner</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SelectionSetList(Int64 SessionId, String SelectionList){
            // Bind the session whose selection is replaced.
            _scene.SessionId = SessionId;
			// SelectionList is forwarded unparsed and replaces the current selection wholesale
			// instead of adding to it.
			var FncResult = _scene.SelectionSetList(SelectionList);
            return FncResult;
        }

        /// <summary>
        /// Obtient l'information d'un mot-clé d'un objet
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Keyword">Mot-clé</param>
        /// <returns>Valeur de l'information demandée ; Null en cas d'erreur</returns>
        public String ObjectGetKeywordInfo(Int64 SessionId, Int32 ObjectId, String Keyword)
        {
            // The session is set so ObjectId is resolved in that session's project.
            _scene.SessionId = SessionId;
            // Keyword is passed as is, with no case folding. A null result means the engine could
            // not answer.
            var FncResult = _scene.ObjectGetKeywordInfo(ObjectId, Keyword);
            return FncResult;
        }

        /// <summary>
        /// Fixe une information à un mot-clé d'un objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Value">Valeur de l'information à fixer</param>
        /// <param name="Keyword">Mot-clé</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetKeywordInfo(Int64 SessionId, Int32 ObjectId, String Value, String Keyword)
        {
            // Bind the session before writing the keyword value.
            _scene.SessionId = SessionId;
            // Value comes before Keyword. Both are strings, so swapping them compiles silently;
            // keep this order in any change.
            var FncResult = _scene.ObjectSetKeywordInfo(ObjectId, Value, Keyword);
            return FncResult;
        }

        /// <summary>
        /// Obtient une information d'un objet passé en paramètre, l'information est un type numérique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="InfoType">Type d'information</param>
        /// <returns>Valeur de l'information demandée ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetInfoAsLong(Int64 SessionId, Int32 ObjectId, Int32 InfoType)
        {
            // The session number selects the project the object belongs to.
            _scene.SessionId = SessionId;
            // InfoType is cast unchecked to the engine's SceneEnum.ObjectInfo. For example, 21,
            // which the nested ObjectInfo enum names OBJINFO_POSX, is passed as the number 21. The
            // engine's Int32, or -1, comes back unchanged.
            var FncResult = _scene.ObjectGetInfoAsLong(ObjectId, (SceneEnum.ObjectInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Obtient une information d'un objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="InfoType">Type d'information</param>
        /// <returns>Valeur de l'information demandée ; Null en cas d'erreur</returns>
        public String ObjectGetInfo(Int64 SessionId, Int32 ObjectId, Int32 InfoType)
        {
            // Bind the session before reading the object information as text.
            _scene.SessionId = SessionId;
            // This is the same cast as ObjectGetInfoAsLong, but the answer is a string, null on
            // error.
            var FncResult = _scene.ObjectGetInfo(ObjectId, (SceneEnum.ObjectInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Fixe une information à un objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Value">Valeur de l'information à fixer</param>
        /// <param name="InfoType">Type d'information</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetInfo(Int64 SessionId, Int32 ObjectId, String Value, Int32 InfoType)
        {
            // Value comes before the cast InfoType. The string is stored in whatever form the
            // engine accepts for that information code.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectSetInfo(ObjectId, Value, (SceneEnum.ObjectInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'information personnalisée de l'objet sous la forme d'un XML
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet pour lequel l'information est demandée</param>
        /// <param name="InfoKey">Clé de l'information demandée</param>
        /// <returns>XML contenant l'information détaillée ; Null en cas d'échec</returns>
        public String ObjectGetCustomInfo(Int64 SessionId, Int32 ObjectId, String InfoKey)
        {
            // Bind the session before reading the object's custom XML.
            _scene.SessionId = SessionId;
            // The XML string is returned without parsing, and null means failure.
            var FncResult = _scene.ObjectGetCustomInfo(ObjectId, InfoKey);
            return FncResult;
        }

        /// <summary>
        /// Fixe l'information personnalisée de l'objet sous la forme d'un XML
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet pour lequel l'information est donnée</param>
        /// <param name="Value">XML contenant l'information détaillée à fixer</param>
        /// <param name="InfoKey">Clé de l'information donnée</param>
        /// <returns>true si OK ; false sinon</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetCustomInfo(Int64 SessionId, Int32 ObjectId, String Value, String InfoKey)
        {
            // Set the session before writing custom XML to the object.
            _scene.SessionId = SessionId;
            // Value, the XML, comes before InfoKey. Both are strings, so the order matters and is
            // not checked by the compiler.
            var FncResult = _scene.ObjectSetCustomInfo(ObjectId, Value, InfoKey);
            return FncResult;
        }

        /// <summary>
        /// Retourne le script de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Script de l'objet ; Null en cas d'échec </returns>
        public String ObjectGetScript(Int64 SessionId, Int32 ObjectId)
        {
            // The session number selects whose object script is read.
            _scene.SessionId = SessionId;
            // The script is returned verbatim, or null.
            var FncResult = _scene.ObjectGetScript(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Ecrit le script de l'objet passé en paramètre à l'aide de la chaîne Script
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Script">Script de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetScript(Int64 SessionId, Int32 ObjectId, String Script)
        {
            // Bind the session before replacing the object's script.
            _scene.SessionId = SessionId;
            // Script replaces the whole script. For a partial change, use ObjectUpdateScript
            // instead.
            var FncResult = _scene.ObjectSetScript(ObjectId, Script);
            return FncResult;
        }

        /// <summary>
        /// Ajoute ou remplace dans le script de l'objet passé en paramètre un état de valeurs
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Script">Valeurs de l'objet à ajouter au script</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectUpdateScript(Int64 SessionId, Int32 ObjectId, String Script)
        {
            // The session is set so the update is applied to that session's object.
            _scene.SessionId = SessionId;
            // Script here holds only the values to add or replace, and the engine merges them into
            // the existing script.
            var FncResult = _scene.ObjectUpdateScript(ObjectId, Script);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet parent
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Identifiant de l'objet parent ; 0 si pas d'objet parent et -1 en cas d'erreur</returns>
        public Int32 ObjectGetParentId(Int64 SessionId, Int32 ObjectId)
        {
            // Bind the session before asking for the parent.
            _scene.SessionId = SessionId;
            // Three outcomes come back unchanged: a positive id, 0 when there is no parent, and -1
            // on error.
            var FncResult = _scene.ObjectGetParentId(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets composants
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="AllComponentLevels">Parcourt aussi les composants des composants jusqu'au niveau le plus bas</param>
        /// <returns>Nombre d'objets composants ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetChildrenNb(Int64 SessionId, Int32 ObjectId, Int32 AllComponentLevels)
        {
            // The session number selects the project whose component tree is counted.
            _scene.SessionId = SessionId;
            // AllComponentLevels becomes a Boolean. Pass the same value to ObjectGetChildId so its
            // ranks cover the list that was counted.
            var FncResult = _scene.ObjectGetChildrenNb(ObjectId, Convert.ToBoolean(AllComponentLevels));
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant du composant dont le Rang est passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet parent</param>
        /// <param name="ChildRank">Rang du composant</param>
        /// <param name="AllComponentLevels">Considère aussi les composants des composants jusqu'au niveau le plus bas</param>
        /// <returns>Identifiant du composant ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetChildId(Int64 SessionId, Int32 ObjectId, Int32 ChildRank, Int32 AllComponentLevels)
        {
            // Set the session before indexing the components.
            _scene.SessionId = SessionId;
            // ChildRank is forwarded unchecked. It should stay below the count given by
            // ObjectGetChildrenNb for the same AllComponentLevels value.
            var FncResult = _scene.ObjectGetChildId(ObjectId, ChildRank, Convert.ToBoolean(AllComponentLevels));
            return FncResult;
        }

        /// <summary>
        /// Sélectionne un objet
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="MultipleSelection">true -> Sélection multiple false -> remplace la sélection courante </param>
        /// <returns>1 si OK ; 0 si pas OK</returns>
        public Int32 ObjectSelect(Int64 SessionId, Int32 ObjectId, Int32 MultipleSelection)
        {
            // Bind the session whose selection changes.
            _scene.SessionId = SessionId;
            // MultipleSelection is turned into a Boolean. The engine's Int32 status is returned
            // directly, with no Boolean conversion.
            var FncResult = _scene.ObjectSelect(ObjectId, Convert.ToBoolean(MultipleSelection));
            return FncResult;
        }

        /// <summary>
        /// Obtient la configuration d'un objet sous forme de chaîne ECOSPEC
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Chaîne contenant la description des finitions de l'objet ; Null en cas d'erreur</returns>
        public String ObjectGetFinishesConfig(Int64 SessionId, Int32 ObjectId)
        {
            // The session is set so the finishes string belongs to that session's object.
            _scene.SessionId = SessionId;
            // The finishes description comes back as a single string, or null.
            var FncResult = _scene.ObjectGetFinishesConfig(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Crée la configuration d'un objet sous forme de chaîne ECOSPEC
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="FinishesList">Chaîne contenant la description des finitions de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetFinishesConfig(Int64 SessionId, Int32 ObjectId, String FinishesList)
        {
            // Bind the session before replacing the object's finishes.
            _scene.SessionId = SessionId;
            // FinishesList is forwarded unparsed and replaces the object's finishes as a whole.
            var FncResult = _scene.ObjectSetFinishesConfig(ObjectId, FinishesList);
            return FncResult;
        }

        /// <summary>
        /// Modifie la configuration d'un objet sous forme de chaîne ECOSPEC
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="ModifiedLineRank">Rang de la ligne dont la finition est changée</param>
        /// <param name="NewFinish">Identifiant de la finition</param>
        /// <param name="Modify">Modifier l'objet</param>
        /// <returns>Chaîne contenant la description des finitions de l'objet après modification ; Null en cas d'erreur</returns>
        public String ObjectModifyFinishesConfig(Int64 SessionId, Int32 ObjectId, Int32 ModifiedLineRank, Int32 NewFinish, Int32 Modify)
        {
            // Modify becomes a Boolean. The resulting finishes string is returned either way, so a
            // caller can preview a change by passing 0.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectModifyFinishesConfig(ObjectId, ModifiedLineRank, NewFinish, Convert.ToBoolean(Modify));
            return FncResult;
        }

        /// <summary>
        /// Retourne le nom et le code d'une finition pour un type donné dans la description des finitions
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="FinishTypePos">Position du type de finition</param>
        /// <param name="FinishPos">Position de la finition</param>
        /// <returns>"NomCode" ; Null en cas d'erreur</returns>
        public String ObjectGetFinishCodeAndName(Int64 SessionId, Int32 ObjectId, Int32 FinishTypePos, Int32 FinishPos)
        {
            // Both positions are forwarded unchecked. Out-of-range positions give null.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectGetFinishCodeAndName(ObjectId, FinishTypePos, FinishPos);
            return FncResult;
        }

        /// <summary>
        /// Retourne le code d'une finition pour un type donné dans la description des finitions
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="FinishType">Position du type de finition</param>
        /// <returns>Code de la finition ; Null en cas d'erreur</returns>
        public String ObjectGetFinishCodeForFinishType(Int64 SessionId, Int32 ObjectId, Int32 FinishType)
        {
            // FinishType is a plain Int32, and only the code string comes back.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectGetFinishCodeForFinishType(ObjectId, FinishType);
            return FncResult;
        }

        /// <summary>
        /// Crée une image de l'objet sauvegardée dans le fichier passé en paramètre
        ///   de l'objet passé en paramètre en fonction des paramètres de vue appliqués l'objet
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Opened">Etat du porte ouvert ou fermé</param>
        /// <param name="ViewMode">Identificateur du mode d'affichage</param>
        /// <param name="ImageFileName">Nom du fichier dans lequel l'image va être sauvegardée</param>
        /// <param name="XRes">Largeur de l'image en pixels</param>
        /// <param name="YRes">Hauteur de l'image en pixels</param>
        /// <param name="BackGroundColor">Couleur du fond (ex: '255,255,255' = blanc ; '0,0,0' = noir ; '255,0,0' = rouge ; '0,255,0' = vert ; '0,0,255' = bleu ...)</param>
        /// <param name="Transparent">Le fond de l'image devra-t-il apparaitre comme transparent (true or false) (si le format de l'image est BMP, il est automatiquement forcé à false)</param>
        /// <param name="JPEGQuality">Facteur de compression en pourcentage (0 -> 100) (utilisé seulement si le format de l'image est JPG)</param>
        /// <param name="AntiAliasing">Supprime les effets d'escalier (valeurs possibles : 1, 4, 9, 16, 25, 36 ou 49) (ne fonctionne qu'en 3D)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectExportImage(Int64 SessionId, Int32 ObjectId, Int32 Opened, Int32 ViewMode, String ImageFileName, Int32 XRes, Int32 YRes, String BackGroundColor, [MarshalAs(UnmanagedType.U1)] Boolean Transparent, Int32 JPEGQuality, Int32 AntiAliasing)
        {
            // The session number selects which project's object is drawn.
            _scene.SessionId = SessionId;
            // Opened is converted to a Boolean and ViewMode is cast unchecked. The image settings
            // pass through exactly as in the other image exports.
            var FncResult = _scene.ObjectExportImage(ObjectId, Convert.ToBoolean(Opened), (SceneEnum.ViewMode)ViewMode, ImageFileName, XRes, YRes, BackGroundColor, Transparent, JPEGQuality, AntiAliasing);
            return FncResult;
        }

        /// <summary>
        /// Obtient la forme de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Liste des points constituant la forme de l'objet ; Null en cas d'erreur</returns>
        public String ObjectGetShape(Int64 SessionId, Int32 ObjectId)
        {
            // Set the session before reading the object's outline.
            _scene.SessionId = SessionId;
            // The point list is returned as one string, or null.
            var FncResult = _scene.ObjectGetShape(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Modifie la forme de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="ShapePointsList">Liste des points constituant la forme de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetShape(Int64 SessionId, Int32 ObjectId, String ShapePointsList)
        {
            // Bind the session before reshaping the object.
            _scene.SessionId = SessionId;
            // ShapePointsList is forwarded unparsed. A string read from ObjectGetShape can be
            // edited and written back through this method.
            var FncResult = _scene.ObjectSetShape(ObjectId, ShapePointsList);
            return FncResult;
        }

        /// <summary>
        /// Affiche la boîte de dialogue de l'objet standard, sa boîte de dialogue d'objet spécial
        ///   ou son dessin en élévation si elle est configurée
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectWizard(Int64 SessionId, Int32 ObjectId)
        {
            // The session is set so the dialog opens for that session's object.
            _scene.SessionId = SessionId;
            // The engine decides whether to show the standard dialog, the special dialog or the
            // elevation drawing. This wrapper only returns its Boolean.
            var FncResult = _scene.ObjectWizard(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Transforme une valeur de propriété d'un objet dans la précision du plan en incréments
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Value">Valeur de propriété</param>
        /// <returns>Valeur convertie en incréments ; -1 en cas d'erreur</returns>
        public Int32 ObjectValueToIncrements(Int64 SessionId, Int32 ObjectId, String Value)
        {
            // Bind the session whose plan precision drives the conversion.
            _scene.SessionId = SessionId;
            // Value is a string in the object's unit and the result is in increments, with -1 on
            // error. The result is what ObjectIsAgainstWall and ObjectGetWallId expect for their
            // distance parameters.
            var FncResult = _scene.ObjectValueToIncrements(ObjectId, Value);
            return FncResult;
        }

        /// <summary>
        /// Transforme une valeur de propriété exprimée en incréments d'un objet en une valeur exprimée dans son unité de mesure
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="IncrementsNumber">Valeur de propriété en incréments</param>
        /// <returns>Valeur convertie ; Null en cas d'erreur</returns>
        public String ObjectIncrementsToValue(Int64 SessionId, Int32 ObjectId, Int32 IncrementsNumber)
        {
            // Set the session before converting increments back to a value.
            _scene.SessionId = SessionId;
            // This is the inverse of ObjectValueToIncrements. Converting a value to increments and
            // back returns a string in the object's unit.
            var FncResult = _scene.ObjectIncrementsToValue(ObjectId, IncrementsNumber);
            return FncResult;
        }

        /// <summary>
        /// Retourne [1] si l'objet passé en paramètre est positionné contre le mur passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="WallId">Identifiant du mur</param>
        /// <param name="MaxDistance">Distance maximale exprimée en incréments</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectIsAgainstWall(Int64 SessionId, Int32 ObjectId, Int32 WallId, Int32 MaxDistance)
        {
            // MaxDistance is in increments, so a length in units has to go through
            // ObjectValueToIncrements first.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectIsAgainstWall(ObjectId, WallId, MaxDistance);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet hôte
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Identifiant de l'objet hôte ; 0 si pas d'objet hôte et -1 en cas d'erreur</returns>
        public Int32 ObjectGetHostId(Int64 SessionId, Int32 ObjectId)
        {
            // Bind the session before asking for the host.
            _scene.SessionId = SessionId;
            // As with the parent id, 0 means no host and -1 means an error, and both are returned
            // as is.
            var FncResult = _scene.ObjectGetHostId(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets inclus
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="AllComponentLevels">Parcourt aussi les composants des objets inclus jusqu'au niveau le plus bas</param>
        /// <returns>Nombre d'objets inclus ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetHostedNb(Int64 SessionId, Int32 ObjectId, Int32 AllComponentLevels)
        {
            // The session is set before counting the hosted objects.
            _scene.SessionId = SessionId;
            // AllComponentLevels is converted to a Boolean. Use the same value for
            // ObjectGetHostedId so the ranks match this count.
            var FncResult = _scene.ObjectGetHostedNb(ObjectId, Convert.ToBoolean(AllComponentLevels));
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet inclus dont le Rang est passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet hôte</param>
        /// <param name="HostedRank">Rang de l'objet inclus</param>
        /// <param name="AllComponentLevels">Considère aussi les composants des objets inclus jusqu'au niveau le plus bas</param>
        /// <returns>Identifiant de l'objet inclus ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetHostedId(Int64 SessionId, Int32 ObjectId, Int32 HostedRank, Int32 AllComponentLevels)
        {
            // Bind the session before indexing the hosted objects.
            _scene.SessionId = SessionId;
            // HostedRank is forwarded unchecked, and the engine returns -1 when it is out of
            // range.
            var FncResult = _scene.ObjectGetHostedId(ObjectId, HostedRank, Convert.ToBoolean(AllComponentLevels));
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de la zone de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Identifiant de la zone de l'objet ; 0 si pas zone et -1 en cas d'erreur</returns>
        public Int32 ObjectGetZoneId(Int64 SessionId, Int32 ObjectId)
        {
            // The session number selects whose zones are searched.
            _scene.SessionId = SessionId;
            // A result of 0 means the object has no zone and -1 means an error. Both pass through
            // unchanged.
            var FncResult = _scene.ObjectGetZoneId(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets de la zone de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="WithPriceOnly">Compte uniquement les objets qui ont un prix</param>
        /// <returns>Nombre d'objets de la zone de l'objet ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetZoneMembersNb(Int64 SessionId, Int32 ObjectId, [MarshalAs(UnmanagedType.U1)] Boolean WithPriceOnly)
        {
            // Set the session before counting the zone members.
            _scene.SessionId = SessionId;
            // WithPriceOnly changes which objects are counted. Pass the same value to
            // ObjectGetZoneMemberId so ranks stay within this count.
            var FncResult = _scene.ObjectGetZoneMembersNb(ObjectId, WithPriceOnly);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet membre de la zone dont le Rang est passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="WithPriceOnly">Considère uniquement les objets qui ont un prix</param>
        /// <param name="ZoneMemberRank">Rang de l'objet</param>
        /// <returns>Identifiant du composant ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetZoneMemberId(Int64 SessionId, Int32 ObjectId, [MarshalAs(UnmanagedType.U1)] Boolean WithPriceOnly, Int32 ZoneMemberRank)
        {
            // Bind the session before indexing the zone members.
            _scene.SessionId = SessionId;
            // The argument order is ObjectId, then WithPriceOnly, then the rank. The rank is
            // forwarded unchecked.
            var FncResult = _scene.ObjectGetZoneMemberId(ObjectId, WithPriceOnly, ZoneMemberRank);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet mur le plus proche de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Gap">Longueur de recherche exprimée en incréments</param>
        /// <returns>Identifiant du mur le plus proche ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetWallId(Int64 SessionId, Int32 ObjectId, Int32 Gap)
        {
            // The session is set so walls are searched in that project.
            _scene.SessionId = SessionId;
            // Gap is a search length in increments. A gap too small to reach any wall gives the
            // engine's -1.
            var FncResult = _scene.ObjectGetWallId(ObjectId, Gap);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des identifiants des objets en collision avec l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="AltitudeTest">Test espace occupé en X et Y mais aussi en Z</param>
        /// <returns>Liste des identifiants des objets en collision avec l'objet ; Null en cas d'erreur</returns>
        public String ObjectGetOverlappingObjectsList(Int64 SessionId, Int32 ObjectId, [MarshalAs(UnmanagedType.U1)] Boolean AltitudeTest)
        {
            // The session number selects the project checked for overlaps.
            _scene.SessionId = SessionId;
            // AltitudeTest adds the vertical extent to the check. Without it, objects stacked at
            // different heights can still count as overlapping in plan.
            var FncResult = _scene.ObjectGetOverlappingObjectsList(ObjectId, AltitudeTest);
            return FncResult;
        }

        /// <summary>
        /// Remet la description d'un objet à sa valeur par défaut
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectRestoreDescription(Int64 SessionId, Int32 ObjectId)
        {
            // Bind the session before restoring the description.
            _scene.SessionId = SessionId;
            // The engine restores its default description, and the Boolean reports success.
            var FncResult = _scene.ObjectRestoreDescription(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Met à jour le code automatique d'un objet en fonction des caractéristiques de l'objet
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectUpdateAutomaticArticle(Int64 SessionId, Int32 ObjectId)
        {
            // Set the session before updating the automatic article code.
            _scene.SessionId = SessionId;
            // The code is recomputed by the engine from the object's current characteristics.
            // Update the object first, then call this.
            var FncResult = _scene.ObjectUpdateAutomaticArticle(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne le contenu du VarString de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Contenu du VarString de l'objet</returns>
        public String ObjectGetVarString(Int64 SessionId, Int32 ObjectId)
        {
            // The session number selects whose VarString is read.
            _scene.SessionId = SessionId;
            // The whole VarString is returned raw. Use ObjectGetVarStringItem for a single item.
            var FncResult = _scene.ObjectGetVarString(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne la valeur correspondante à l'item VarString de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="VarStringItemName">Nom de l'item VarString</param>
        /// <returns>Valeur de l'item VarString</returns>
        public String ObjectGetVarStringItem(Int64 SessionId, Int32 ObjectId, String VarStringItemName)
        {
            // Bind the session before reading one VarString item.
            _scene.SessionId = SessionId;
            // The item name is forwarded as is, and the item's value comes back as a string.
            var FncResult = _scene.ObjectGetVarStringItem(ObjectId, VarStringItemName);
            return FncResult;
        }

        /// <summary>
        /// Met à jour la valeur correspondante à l'item VarString de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Value">Valeur de l'item VarString</param>
        /// <param name="VarStringItemName">Nom de l'item VarString</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetVarStringItem(Int64 SessionId, Int32 ObjectId, String Value, String VarStringItemName)
        {
            // Value comes before the item name, and both are strings, so swapping them would write
            // the name as the value.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectSetVarStringItem(ObjectId, Value, VarStringItemName);
            return FncResult;
        }

        /// <summary>
        /// Retourne le contenu du XML de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Contenu du XML de l'objet</returns>
        public String ObjectGetXmlString(Int64 SessionId, Int32 ObjectId)
        {
            // The session number selects whose XML string is read.
            _scene.SessionId = SessionId;
            // The object's XML is returned unparsed.
            var FncResult = _scene.ObjectGetXmlString(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne la valeur correspondante à l'item XML de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="VarStringItemName">Nom de l'item XML</param>
        /// <returns>Valeur de l'item XML</returns>
        public String ObjectGetXmlStringItem(Int64 SessionId, Int32 ObjectId, String VarStringItemName)
        {
            // Bind the session before reading one XML item.
            _scene.SessionId = SessionId;
            // The parameter keeps the name VarStringItemName but selects an XML item through the
            // engine's XML accessor.
            var FncResult = _scene.ObjectGetXmlStringItem(ObjectId, VarStringItemName);
            return FncResult;
        }

        /// <summary>
        /// Met à jour la valeur correspondante à l'item XML de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="Value">Valeur de l'item XML</param>
        /// <param name="VarStringItemName">Nom de l'item XML</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectSetXmlStringItem(Int64 SessionId, Int32 ObjectId, String Value, String VarStringItemName)
        {
            // Value comes before the item name, as in ObjectSetVarStringItem, and the result is
            // forwarded unchanged.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectSetXmlStringItem(ObjectId, Value, VarStringItemName);
            return FncResult;
        }

        /// <summary>
        /// Retourne la forme d'un tronçon de l'objet de placement linéaire passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="ShapeNumber">Identifiant du tronçon dont la forme est demandée</param>
        /// <returns>Forme du tronçon de l'objet ; Null en cas d'erreur</returns>
        public string ObjectGetLinearPlacementShape(Int64 SessionId, Int32 ObjectId, Int32 ShapeNumber)
        {
            // The session number selects the project of the linear object.
            _scene.SessionId = SessionId;
            // ShapeNumber chooses the section. An unknown number gives null.
            var FncResult = _scene.ObjectGetLinearPlacementShape(ObjectId, ShapeNumber);
            return FncResult;
        }

        /// <summary>
        /// Reconstruit l'objet passé en paramètre sans tenir compte des EventMask
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectRebuild(Int64 SessionId, Int32 ObjectId)
        {
            // Bind the session before rebuilding the object.
            _scene.SessionId = SessionId;
            // The engine rebuilds without regard to EventMask settings. ObjectSetEventMask does
            // not stop this call.
            var FncResult = _scene.ObjectRebuild(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Met à jour le prix de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectUpdatePrices(Int64 SessionId, Int32 ObjectId)
        {
            // The session is set so prices are recomputed in that session's project.
            _scene.SessionId = SessionId;
            // Only the one object is repriced. SceneUpdatePrices reprices the whole project.
            var FncResult = _scene.ObjectUpdatePrices(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Met en place l'élévation d'objets suivant l'emplacement des points magnétiques de l'objet ref
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet dont l'élévation doit être positionnée</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ObjectExecuteElevationMagneticPointsPositioning(Int64 SessionId, Int32 ObjectId)
        {
            // Bind the session before positioning the elevation.
            _scene.SessionId = SessionId;
            // Positioning follows the magnetic points of the object, and only a Boolean is
            // returned.
            var FncResult = _scene.ObjectExecuteElevationMagneticPointsPositioning(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Retourne la distance entre un objet et un autre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet TO</param>
        /// <param name="WithChildren">Distance par rapport à l'objet TO et ses composants</param>
        /// <param name="ObjectIdFrom">Identifiant de l'objet FROM</param>
        /// <param name="WithChildrenFrom">Distance par rapport à l'objet FROM et ses composants</param>
        /// <param name="ViewType">Type de vue du plan, définit la valeur de la distance exprimée</param>
        /// <param name="Unit">Unité de la distance</param>
        /// <returns>Distance entre l'objet TO et l'objet FROM exprimée dans l'unité unit ; -1  en cas d'erreur</returns>
        public Double ObjectGetDistanceFromObject(Int64 SessionId, Int32 ObjectId, [MarshalAs(UnmanagedType.U1)] Boolean WithChildren, Int32 ObjectIdFrom, [MarshalAs(UnmanagedType.U1)] Boolean WithChildrenFrom, Int32 ViewType, Int32 Unit)
        {
            // ViewType is cast unchecked to the engine's view-type enum, and Unit stays a plain
            // Int32. The Double result is passed back unchanged, so check for -1 before using it
            // as a distance.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectGetDistanceFromObject(ObjectId, WithChildren, ObjectIdFrom, WithChildrenFrom, (SceneEnum.ViewType)ViewType, Unit);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet actif
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Identifiant de l'objet actif ; -1 en cas d'erreur pas d'objet actif</returns>
        public Int32 GetActiveObject(Int64 SessionId)
        {
            // Set the session before asking for the active object.
            _scene.SessionId = SessionId;
            // This calls the engine's GetActiveObject, while SceneGetActiveObjectId calls a
            // different engine method. The two are separate entry points and each returns its own
            // Int32.
            var FncResult = _scene.GetActiveObject();
            return FncResult;
        }

        /// <summary>
        /// Returns the engine's Int32 type code for the given keyword in the session, passed
        /// through without conversion.
        /// </summary>
        public Int32 GetKeywordType(Int64 SessionId, String Keyword)
        {
            // Bind the session before looking up the keyword type.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GetKeywordType(Keyword);
            return FncResult;
        }

        /// <summary>
        /// Lists the objects snapped to the given object. SnapType and SnapDirection stay plain
        /// Int32, and the nested SnapType and SnapDirection enums give names for them.
        /// TextureFiltered becomes a Boolean, and TextureRank and Flags pass through. The id list
        /// comes back as a string.
        /// </summary>
        public String ObjectGetSnappedIdList(Int64 SessionId, Int32 ObjectId, Int32 SnapType, Int32 SnapDirection, Int32 TextureFiltered, Int32 TextureRank, Int32 Flags)
        {
            // The session is set so the snapping is read from that session's project.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectGetSnappedIdList(ObjectId, SnapType, SnapDirection, Convert.ToBoolean(TextureFiltered), TextureRank, Flags);
            return FncResult;
        }

        /// <summary>
        /// Retourne la propriété d'évènement de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <returns>Propriété d'événement de l'objet ; -1 en cas d'erreur</returns>
        public Int32 ObjectGetEventMask(Int64 SessionId, Int32 ObjectId)
        {
            // The mask is an Int32 whose bits follow the nested ObjectEventMask values. For
            // example, 5 means ON_PLACE and ON_CHANGE. -1 signals an error.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectGetEventMask(ObjectId);
            return FncResult;
        }

        /// <summary>
        /// Fixe la propriété d'évènement de l'objet passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="EventMask">Propriété d'événement de l'objet</param>
        /// <returns>Propriété d'évènement de l'objet avant le changement ; -1 en cas d'erreur</returns>
        public Int32 ObjectSetEventMask(Int64 SessionId, Int32 ObjectId, Int32 EventMask)
        {
            // EventMask is forwarded as a raw Int32, not cast, and the previous mask is returned.
            // Save the result and pass it back later to restore the object's events: old =
            // ObjectSetEventMask(s, id, 0), then ObjectSetEventMask(s, id, old).
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectSetEventMask(ObjectId, EventMask);
            return FncResult;
        }

        /// <summary>
        /// Reconstruit toute la scène sans tenir compte des EventMask
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneBuild(Int64 SessionId)
        {
            // The entire scene is rebuilt regardless of event masks, which can take far longer
            // than ObjectRebuild on one object.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneBuild();
            return FncResult;
        }

        /// <summary>
        /// Obtient l'information d'un mot-clé de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Keyword">Mot-clé</param>
        /// <returns>Valeur de l'information demandée ; Null en cas d'erreur</returns>
        public String SceneGetKeywordInfo(Int64 SessionId, String Keyword)
        {
            // Keyword is forwarded as given, and null signals failure.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetKeywordInfo(Keyword);
            return FncResult;
        }

        /// <summary>
        /// Fixe une information à un mot-clé de la configuration informatique passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">Valeur de l'information à fixer</param>
        /// <param name="Keyword">Mot-clé</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneSetKeywordInfo(Int64 SessionId, String Value, String Keyword)
        {
            // Value comes before Keyword, the same order as ObjectSetKeywordInfo. Both are
            // strings, so keep the order.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSetKeywordInfo(Value, Keyword);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'information personnalisée de la configuration informatique sous la forme d'un XML
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="InfoKey">Clé de l'information demandée</param>
        /// <returns>XML contenant l'information détaillée ; Null en cas d'échec</returns>
        public String SceneGetCustomInfo(Int64 SessionId, String InfoKey)
        {
            // The XML is returned raw, or null.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetCustomInfo(InfoKey);
            return FncResult;
        }

        /// <summary>
        /// Fixe l'information personnalisée de la configuration informatique sous la forme d'un XML
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">XML contenant l'information détaillée à fixer</param>
        /// <param name="InfoKey">Clé de l'information donnée</param>
        /// <returns>true si OK ; false sinon</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneSetCustomInfo(Int64 SessionId, String Value, String InfoKey)
        {
            // Value, the XML, comes before InfoKey. The result is the engine's Boolean.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSetCustomInfo(Value, InfoKey);
            return FncResult;
        }

        /// <summary>
        /// Retourne le script de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Components">Exporte aussi les composants</param>
        /// <returns>Script de la configuration informatique ; Null en cas d'échec </returns>
        public String SceneGetScript(Int64 SessionId, Int32 Components)
        {
            // Components is an Int32 turned into a Boolean, so 0 leaves out the components and any
            // other value includes them.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetScript(Convert.ToBoolean(Components));
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre de chapitres de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Nombre de chapitres de la configuration informatique ; -1 en cas d'erreur</returns>
        public Int32 SceneGetHeadingsNb(Int64 SessionId)
        {
            // The count bounds HeadingRank for the Heading methods below. -1 is passed through on
            // error.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetHeadingsNb();
            return FncResult;
        }

        /// <summary>
        /// Met à jour les chapitres de la scène
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>1 si OK ; 0 si pas OK</returns>
        public Int32 SceneUpdateHeadings(Int64 SessionId)
        {
            // The engine returns a Boolean here, which is mapped to the Int32 the COM signature
            // promises.
            _scene.SessionId = SessionId;
            // true becomes 1 and false becomes 0, so callers test the number and not a Boolean.
            var FncResult = _scene.SceneUpdateHeadings();
            return FncResult ? 1 : 0;
        }

        /// <summary>
        /// Retourne la liste des identifiants des objets composants du ParentIdList en fonction des FilterConditions
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ParentIdList">Liste des identifiants des objets parents</param>
        /// <param name="FilterConditions">Condition de filtre</param>
        /// <returns>Liste des identifiants des objets filles ; Null en cas d'erreur</returns>
        public String SceneGetSubObjectIdList(Int64 SessionId, String ParentIdList, String FilterConditions)
        {
            // Both ParentIdList and FilterConditions are opaque strings forwarded unchanged. null
            // signals failure.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetSubObjectIdList(ParentIdList, FilterConditions);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des identifiants des objets de la scène en fonction des FilterConditions
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">ObjectLIst -1 ou -2</param>
        /// <param name="FilterConditions">Condition de filtre</param>
        /// <returns>Liste des identifiants des objets ; Null en cas d'erreur</returns>
        public String SceneGetObjectIdList(Int64 SessionId, String ObjectIdList, String FilterConditions)
        {
            // ObjectIdList may be a real id list or one of the codes the summary mentions, -1 or
            // -2, given as a string. These match OBJLIST_ALLCATALOGUEDOBJECTS and
            // OBJLIST_ALLOBJECTS in the nested ObjectList enum.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetObjectIdList(ObjectIdList, FilterConditions);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des identifiants des objets de la scène triée en fonction des SortConditions
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">ObjectIDLIst</param>
        /// <param name="SortConditions">Condition de tri</param>
        /// <returns>Liste des identifiants des objets triée ; Null en cas d'erreur</returns>
        public String SceneSortObjectIdList(Int64 SessionId, String ObjectIdList, String SortConditions)
        {
            // SortConditions is not parsed here. The sorted list returned by the engine is passed
            // back unchanged.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSortObjectIdList(ObjectIdList, SortConditions);
            return FncResult;
        }

        /// <summary>
        /// Retourne la chaine constituée des informations demandées sur chaque objet particulier de ObjectIdList, les informations sont formées de la valeur du XMLString, d'informations calculées ou de toute autre informations contenues dans un objet de la configuration informatique, la liste est triée 
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets</param>
        /// <param name="InfoList">Informations demandées</param>
        /// <param name="LineSeparator">Séparateur de ligne (valeur par défaut 13+10 ou "")</param>
        /// <param name="InfoSeparator">Séparateur d'informations (valeur par défaut 9 ou "")</param>
        /// <returns>Informations sur chaque objet exprimées dans l'unité unit ; Null en cas d'erreur</returns>
        public String SceneGetObjectInfoListFromIdList(Int64 SessionId, String ObjectIdList, String InfoList, String LineSeparator, String InfoSeparator)
        {
            // The separators are forwarded as strings, not characters. Passing "" leaves the
            // choice of separators to the engine, as the summary describes, and the result string
            // is returned unchanged.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetObjectInfoListFromIdList(ObjectIdList, InfoList, LineSeparator, InfoSeparator);
            return FncResult;
        }

        /// <summary>
        /// Initialise avec les informations demandées chaque objet particulier de ObjectIdList, les informations sont formées de la valeur du XMLString, d'informations calculées ou de toute autre informations contenues dans un objet de la configuration informatique, la liste est supposée triée  
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets</param>
        /// <param name="InfoValueList">Informations demandées</param>
        /// <param name="Components">Les composants sont inclus dans la liste</param>
        /// <param name="Hosted">Les objets inclus sont inclus dans la liste</param>
        /// <returns>true si OK ; false sinon</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneSetObjectInfoListToIdList(Int64 SessionId, String ObjectIdList, String InfoValueList, [MarshalAs(UnmanagedType.U1)] Boolean Components, [MarshalAs(UnmanagedType.U1)] Boolean Hosted)
        {
            // The id list and the value list must line up, since the engine pairs them. Components
            // and Hosted decide whether the children and hosted objects are counted in that
            // pairing.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSetObjectInfoListToIdList(ObjectIdList, InfoValueList, Components, Hosted);
            return FncResult;
        }

        /// <summary>
        /// Supprime tous les objets dont les identifiants sont passés en paramètres
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets à supprimer</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneDeleteObjectIdList(Int64 SessionId, String ObjectIdList)
        {
            // All ids in the string go to the engine in a single call. A failure is reported only
            // as false, not per id.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneDeleteObjectIdList(ObjectIdList);
            return FncResult;
        }

        /// <summary>
        /// Renumérote les objets de la configuration informatique respectant les conditions ObjectIdList
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectIdList">Liste des identifiants des objets à renuméroter</param>
        /// <param name="StartingNumber">Numéro de début de l'incrément de numérotation</param>
        /// <param name="Reset">Initialise la colonne Number à 0 pour tous les objets de la liste avant la renumérotation</param>
        /// <returns>1 si OK ; 0 si erreur</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneRenumber(Int64 SessionId, String ObjectIdList, Int32 StartingNumber, [MarshalAs(UnmanagedType.U1)] Boolean Reset)
        {
            // StartingNumber and Reset are passed through unchanged. With Reset true, the summary
            // says the Number column is cleared to 0 before numbering starts from StartingNumber.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneRenumber(ObjectIdList, StartingNumber, Reset);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Nombre d'objets de la configuration informatique ; -1 en cas d'erreur</returns>
        public Int32 SceneGetObjectsNb(Int64 SessionId)
        {
            // The count gives the rank range for SceneGetObjectId. For example, a count of 3
            // allows ranks 0, 1 and 2.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetObjectsNb();
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet possédant le Rang, le rang est compris entre 0 et nb-1 où nb est le nb objet dans la configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Rank">Rang de l'objet</param>
        /// <returns>Identifiant de l'objet ; -1 en cas d'erreur</returns>
        public Int32 SceneGetObjectId(Int64 SessionId, Int32 Rank)
        {
            // Rank is forwarded unchecked. A value outside 0 to count-1 gives the engine's -1.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetObjectId(Rank);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet actif
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Identifiant de l'objet actif ; -1 en cas d'erreur</returns>
        public Int32 SceneGetActiveObjectId(Int64 SessionId)
        {
            // This calls the engine's SceneGetActiveObjectId. GetActiveObject uses a different
            // engine method.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetActiveObjectId();
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre de zones de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du Fournisseur pour lequel les zones doivent être comptées (0 pour toutes les zones)</param>
        /// <returns>Nombre de zones de la configuration informatique ; -1 en cas d'erreur</returns>
        public Int32 SceneGetZonesNb(Int64 SessionId, String SupplierId)
        {
            // SupplierId is a string, and the summary gives "0" as the value for all zones. It is
            // forwarded unchanged.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetZonesNb(SupplierId);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de la zone possédant le Rang, le rang est compris entre 0 et nb-1 où nb est le nombre de zones dans la configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du Fournisseur pour lequel les zones doivent être trouvées (0 pour toutes les zones)</param>
        /// <param name="Rank">Rang de la zone</param>
        /// <returns>Identifiant de la zone ; -1 en cas d'erreur</returns>
        public Int32 SceneGetZoneId(Int64 SessionId, String SupplierId, Int32 Rank)
        {
            // Use the same SupplierId as in SceneGetZonesNb so that Rank runs from 0 to the count
            // minus 1 over the same zones.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetZoneId(SupplierId, Rank);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de la zone active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Identifiant de la zone active</returns>
        public Int32 SceneGetActiveZoneId(Int64 SessionId)
        {
            // The zone id is passed through without conversion.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetActiveZoneId();
            return FncResult;
        }

        /// <summary>
        /// Remplace le contenu d'un catalogue par un autre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileNameOld">Nom de fichier du catalogue à remplacer</param>
        /// <param name="CatalogFileNameNew">Nom de fichier du catalogue de remplacement</param>
        /// <returns>Nombre de modifications effectuées (-1 si erreur, 0 si aucune)</returns>
        public Int32 SceneChangeCatalog(Int64 SessionId, String CatalogFileNameOld, String CatalogFileNameNew)
        {
            // The result is a count, not a Boolean: -1 means an error and 0 means nothing changed,
            // so callers must test both.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneChangeCatalog(CatalogFileNameOld, CatalogFileNameNew);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre de catalogues génériques
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Nombre de catalogues génériques ; -1 en cas d'erreur</returns>
        public Int32 SceneGetGenericsNb(Int64 SessionId)
        {
            // The count bounds GenericRank for the Generic methods below.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetGenericsNb();
            return FncResult;
        }

        /// <summary>
        /// Supprime le catalogue générique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Rang du catalogue générique à supprimer</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneDeleteGeneric(Int64 SessionId, Int32 GenericRank)
        {
            // GenericRank is forwarded unchecked. Re-read SceneGetGenericsNb afterwards instead of
            // reusing an old count.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneDeleteGeneric(GenericRank);
            return FncResult;
        }

        /// <summary>
        /// Ajoute un catalogue générique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="CatalogFileName">Nom du catalogue générique à ajouter</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneAddGeneric(Int64 SessionId, String CatalogFileName)
        {
            // The catalog file name is forwarded as given.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneAddGeneric(CatalogFileName);
            return FncResult;
        }

        /// <summary>
        /// Insère un catalogue générique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Rang avant lequel insérer le catalogue générique</param>
        /// <param name="CatalogFileName">Nom du catalogue générique à ajouter</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneInsertGeneric(Int64 SessionId, Int32 GenericRank, String CatalogFileName)
        {
            // The catalog goes in before GenericRank, so the generics previously at that rank and
            // after move back by one.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneInsertGeneric(GenericRank, CatalogFileName);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre de formes de la configuration informatique
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Nombre de formes de la configuration informatique ; -1 en cas d'erreur</returns>
        public Int32 SceneGetShapesNb(Int64 SessionId)
        {
            // The count bounds ShapeRank for the shape methods below.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetShapesNb();
            return FncResult;
        }

        /// <summary>
        /// Ajoute une forme
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ShapePointsList">Liste des points de la forme</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneAddShape(Int64 SessionId, String ShapePointsList)
        {
            // ShapePointsList is forwarded unparsed, and the new shape's rank is not returned.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneAddShape(ShapePointsList);
            return FncResult;
        }

        /// <summary>
        /// Récupère la forme
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ShapeRank">Identifiant de la forme dont la forme est demandée</param>
        /// <returns>Forme de la sélection ; Null en cas d'erreur</returns>
        public String SceneGetShape(Int64 SessionId, Int32 ShapeRank)
        {
            // ShapeRank is forwarded unchecked, and null comes back when it is out of range.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetShape(ShapeRank);
            return FncResult;
        }

        /// <summary>
        /// Modifie la forme
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ShapeRank">Rang de la forme à modifier</param>
        /// <param name="ShapePointsList">Liste des points de la forme</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneSetShape(Int64 SessionId, Int32 ShapeRank, String ShapePointsList)
        {
            // The whole point list of that shape is replaced by the new string.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSetShape(ShapeRank, ShapePointsList);
            return FncResult;
        }

        /// <summary>
        /// Supprime la forme
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ShapeRank">Rang de la forme à supprimer</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneDeleteShape(Int64 SessionId, Int32 ShapeRank)
        {
            // After a deletion, ranks read earlier may no longer point to the same shapes, so
            // count again.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneDeleteShape(ShapeRank);
            return FncResult;
        }

        /// <summary>
        /// Supprime toutes les formes
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneDeleteAllShapes(Int64 SessionId)
        {
            // Every shape goes in one engine call.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneDeleteAllShapes();
            return FncResult;
        }

        /// <summary>
        /// Retourne le rang de la forme active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Rang de la forme active</returns>
        public Int32 SceneGetActiveShapeRank(Int64 SessionId)
        {
            // The rank is returned as is.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetActiveShapeRank();
            return FncResult;
        }

        /// <summary>
        /// Fixe le rang de la forme active
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ShapeRank">Rang de la forme à rendre active</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneSetActiveShapeRank(Int64 SessionId, Int32 ShapeRank)
        {
            // ShapeRank is forwarded unchecked, and the Boolean shows whether the engine accepted
            // it.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSetActiveShapeRank(ShapeRank);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'information sur la configuration informatique passée en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="InfoType">Type d'information (valeur d'unité en incrément)</param>
        /// <returns>Valeur de l'information demandée ; Null en cas d'erreur</returns>
        public String SceneGetInfo(Int64 SessionId, Int32 InfoType)
        {
            // InfoType is cast unchecked to the engine's SceneEnum.SceneInfo. For example, 17,
            // which the nested SceneInfo enum names SCNINFO_FILENAMEWITHPATH, is passed as 17, and
            // the string or null comes back.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetInfo((SceneEnum.SceneInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Fixe une information à une configuration informatique passée en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">Valeur de l'information à fixer</param>
        /// <param name="InfoType">Type d'information</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneSetInfo(Int64 SessionId, String Value, Int32 InfoType)
        {
            // Value comes before the cast InfoType, and the string is stored in the form the
            // engine accepts.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneSetInfo(Value, (SceneEnum.SceneInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Transforme une valeur de propriété d'une configuration informatique dans la précision du plan en incréments
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="Value">Valeur de propriété</param>
        /// <returns>Valeur convertie en incréments ; -1 en cas d'erreur</returns>
        public Int32 SceneValueToIncrements(Int64 SessionId, String Value)
        {
            // This is the scene-level version of ObjectValueToIncrements, with the same -1 on
            // error.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneValueToIncrements(Value);
            return FncResult;
        }

        /// <summary>
        /// Transforme une valeur de propriété exprimée en incréments d'une configuration informatique en une valeur exprimée dans son unité de mesure
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="IncrementsNumber">Valeur de propriété en incréments</param>
        /// <returns>Valeur convertie ; Null en cas d'erreur</returns>
        public String SceneIncrementsToValue(Int64 SessionId, Int32 IncrementsNumber)
        {
            // This is the inverse of SceneValueToIncrements, returning the string or null.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneIncrementsToValue(IncrementsNumber);
            return FncResult;
        }

        /// <summary>
        /// Met à jour les prix de tous les objets de la configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SceneUpdatePrices(Int64 SessionId)
        {
            // Every object in the project is repriced in a single call.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneUpdatePrices();
            return FncResult;
        }

        /// <summary>
        /// Retourne la propriété d'évènement de la configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>Propriété d'événement de la configuration ; -1 en cas d'erreur</returns>
        public Int32 SceneGetEventMask(Int64 SessionId)
        {
            // The Int32 mask is returned raw, with -1 on error.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SceneGetEventMask();
            return FncResult;
        }

        /// <summary>
        /// Fixe la propriété d'évènement de la configuration
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="EventMask">Propriété d'événement</param>
        /// <returns>Propriété d'évènement avant le changement ; -1 en cas d'erreur</returns>
        public Int32 SceneSetEventMask(Int64 SessionId, Int32 EventMask)
        {
            // The Int32 is cast to the engine's SceneEnum.ObjectEventMask and the previous mask is
            // cast back to Int32. Combined bits survive the round trip: 3, for example, is
            // ON_PLACE plus ON_DELETE in the nested enum.
            _scene.SessionId = SessionId;
            var FncResult = (Int32)_scene.SceneSetEventMask((SceneEnum.ObjectEventMask)EventMask);
            return FncResult;
        }

        /// <summary>
        /// Redéfinit le point 0,0 de la configuration informatique.
        ///   L'origine des X et des Y devient X, Y et l'angle de rotation est modifié de OXYAngle
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="X">Composante X du point de référence</param>
        /// <param name="Y">Composante Y du point de référence</param>
        /// <param name="Z">Composante Z du point de référence</param>
        /// <param name="OXYAngle">Valeur de l'angle par rapport à l'axe X des OXY de référence ; -9999999 : l'angle n'est pas changé</param>
        /// <returns>1 si OK ; 0 si pas OK</returns>
        public Int32 SceneSetReference(Int64 SessionId, Int32 X, Int32 Y, Int32 Z, Double OXYAngle)
        {
            // OXYAngle is forwarded unchanged, so -9999999 reaches the engine as the "keep the
            // angle" value.
            _scene.SessionId = SessionId;
            // The engine's Boolean is mapped to 1 for success and 0 for failure, to match the
            // Int32 COM signature.
            var FncResult = _scene.SceneSetReference(X, Y, Z, OXYAngle);
            return FncResult ? 1 : 0;
        }

        /// <summary>
        /// Redéfinit le point 0,0 de la configuration informatique en fonction d'un objet
        ///   L'origine des X et des Y devient X et Y de l'objet (X, Y, Z est à l'inverse suivant UseZ)
        ///   et l'angle de rotation devient l'angle de l'objet
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ObjectId">Identifiant de l'objet</param>
        /// <param name="UseZ">Utilisation des XYZ de l'objet</param>
        /// <returns>1 si OK ; 0 si pas OK</returns>
        public Int32 SceneSetReferenceFromObject(Int64 SessionId, Int32 ObjectId, [MarshalAs(UnmanagedType.U1)] Boolean UseZ)
        {
            // UseZ is forwarded as a one-byte Boolean and decides whether the object's Z is used
            // as well.
            _scene.SessionId = SessionId;
            // true becomes 1 and false becomes 0, the same mapping as SceneSetReference.
            var FncResult = _scene.SceneSetReferenceFromObject(ObjectId, UseZ);
            return FncResult ? 1 : 0;
        }

        /// <summary>
        /// Retourne le nom du fichier catalogue du catalogue générique d'identifiant GenericRank
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Identifiant du canal dont le nom de fichier catalogue est demandé</param>
        /// <returns>Nom du fichier catalogue du catalogue générique demandé ; Null en cas d'erreur</returns>
        public String GenericGetCatalogFileName(Int64 SessionId, Int32 GenericRank)
        {
            // GenericRank is forwarded unchecked, and null comes back on an invalid rank.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GenericGetCatalogFileName(GenericRank);
            return FncResult;
        }

        /// <summary>
        /// Modifie le nom du fichier catalogue du catalogue générique d'identifiant GenericRank
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Identifiant du catalogue générique</param>
        /// <param name="CatalogFileName">Nom du fichier catalogue du catalogue générique</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GenericSetCatalogFileName(Int64 SessionId, Int32 GenericRank, String CatalogFileName)
        {
            // Only the file name is replaced. The generic keeps its rank.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GenericSetCatalogFileName(GenericRank, CatalogFileName);
            return FncResult;
        }

        /// <summary>
        /// Retourne la partie de la liste des finitions de la configuration informatique dont le type est dans la plage ParentHeadingInfo
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Identifiant du catalogue générique pour lequel on souhaite obtenir l'information</param>
        /// <returns>Liste des finitions de la configuration informatique ; Null en cas d'erreur</returns>
        public String GenericGetFinishesConfig(Int64 SessionId, Int32 GenericRank)
        {
            // The finishes string is returned raw, or null.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GenericGetFinishesConfig(GenericRank);
            return FncResult;
        }

        /// <summary>
        /// Modifie la partie de la liste des finitions de la configuration informatique dont le type est dans la plage ParentHeadingInfo à l'aide de la chaîne FinishesList
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Identifiant du catalogue générique pour lequel on souhaite obtenir l'information</param>
        /// <param name="FinishesList">Liste des finitions de la configuration informatique</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GenericSetFinishesConfig(Int64 SessionId, Int32 GenericRank, String FinishesList)
        {
            // FinishesList is forwarded unparsed and replaces that part of the finishes as a
            // whole.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GenericSetFinishesConfig(GenericRank, FinishesList);
            return FncResult;
        }

        /// <summary>
        /// Modifie la partie de la liste des finitions de la configuration informatique dont le type est dans la plage ParentHeadingInfo à l'aide de la chaîne FinishesList
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="GenericRank">Identifiant du catalogue générique pour lequel on souhaite obtenir l'information</param>
        /// <param name="FinishesList">Liste des finitions de la configuration informatique</param>
        /// <param name="ModifiedLineRank">Rang de la ligne dont la finition est changée</param>
        /// <param name="NewFinish">Identifiant de la finition</param>
        /// <param name="Modify">Modifier le catalogue</param>
        /// <returns>Finitions à appliquer ; Null en cas d'erreur</returns>
        public String GenericModifyFinishesConfig(Int64 SessionId, Int32 GenericRank, String FinishesList, Int32 ModifiedLineRank, Int32 NewFinish, Int32 Modify)
        {
            // Modify becomes a Boolean. With 0, the finishes that would apply are returned without
            // changing the catalog, which lets a caller preview the result.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GenericModifyFinishesConfig(GenericRank, FinishesList, ModifiedLineRank, NewFinish, Convert.ToBoolean(Modify));
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets de la liste du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <returns>Nombre d'objets de la liste du chapitre demandé ; -1 en cas d'erreur</returns>
        public Int32 HeadingGetObjectsNb(Int64 SessionId, Int32 HeadingRank, Int32 Factorized)
        {
            // Factorized is turned into a Boolean. The count differs with it, so pass the same
            // value to HeadingGetObjectId and HeadingGetObjectOccurrencesNb.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetObjectsNb(HeadingRank, Convert.ToBoolean(Factorized));
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet du chapitre est le rang Rank
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <param name="Rank">Rang de l'objet dans le chapitre</param>
        /// <returns>Identifiant de l'objet dans le chapitre ; -1 en cas d'erreur</returns>
        public Int32 HeadingGetObjectId(Int64 SessionId, Int32 HeadingRank, Int32 Factorized, Int32 Rank)
        {
            // Rank must be below the count from HeadingGetObjectsNb with the same HeadingRank and
            // Factorized. The engine returns -1 otherwise.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetObjectId(HeadingRank, Convert.ToBoolean(Factorized), Rank);
            return FncResult;
        }

        /// <summary>
        /// Obtient le nombre d'occurences de l'objet du chapitre est le rang Rank 
        ///   (Utile si on veut savoir combien de fois l'objet est dans le chapitre)
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <param name="Rank">Rang de l'objet dans le chapitre</param>
        /// <returns>Nombre d'occurences de l'objet dans le chapitre ; -1 en cas d'erreur</returns>
        public Int32 HeadingGetObjectOccurrencesNb(Int64 SessionId, Int32 HeadingRank, Int32 Factorized, Int32 Rank)
        {
            // This uses the same HeadingRank, Factorized and Rank triple as HeadingGetObjectId, so
            // it gives the repeat count of that same line.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetObjectOccurrencesNb(HeadingRank, Convert.ToBoolean(Factorized), Rank);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets parents de la liste du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <returns>Nombre d'objets parents de la liste du chapitre demandé ; -1 en cas d'erreur</returns>
        public Int32 HeadingGetParentsNb(Int64 SessionId, Int32 HeadingRank, Int32 Factorized)
        {
            // Factorized becomes a Boolean. Keep it the same for HeadingGetParentId and
            // HeadingGetParentOccurrencesNb.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetParentsNb(HeadingRank, Convert.ToBoolean(Factorized));
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet parent du chapitre est le rang Rank
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <param name="Rank">Rang de l'objet parent dans le chapitre</param>
        /// <returns>Identifiant de l'objet parent dans le chapitre ; -1 en cas d'erreur</returns>
        public Int32 HeadingGetParentId(Int64 SessionId, Int32 HeadingRank, Int32 Factorized, Int32 Rank)
        {
            // Rank is bounded by HeadingGetParentsNb for the same flags, and out of range gives
            // -1.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetParentId(HeadingRank, Convert.ToBoolean(Factorized), Rank);
            return FncResult;
        }

        /// <summary>
        /// Obtient le nombre d'occurences de l'objet parent du chapitre est le rang Rank 
        ///   (Utile si on veut savoir combien de fois l'objet parent est dans le chapitre)
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <param name="Rank">Rang de l'objet parent dans le chapitre</param>
        /// <returns>Nombre d'occurences de l'objet parent dans le chapitre ; -1 en cas d'erreur</returns>
        public Int32 HeadingGetParentOccurrencesNb(Int64 SessionId, Int32 HeadingRank, Int32 Factorized, Int32 Rank)
        {
            // This is the parent counterpart of HeadingGetObjectOccurrencesNb, with the same
            // argument pattern.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetParentOccurrencesNb(HeadingRank, Convert.ToBoolean(Factorized), Rank);
            return FncResult;
        }

        /// <summary>
        /// Retourne l'information sur le chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="InfoType">Type d'information (nom)</param>
        /// <returns>Valeur de l'information demandée ; Null en cas d'erreur</returns>
        public String HeadingGetInfo(Int64 SessionId, Int32 HeadingRank, Int32 InfoType)
        {
            // InfoType is cast unchecked to the engine's SceneEnum.HeadingInfo. For example, 2,
            // which the nested HeadingInfo enum names HDRINFO_NAME, goes through as 2.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetInfo(HeadingRank, (SceneEnum.HeadingInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Modifie l'information du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Value">Valeur de l'information à modifier (nom du chapitre)</param>
        /// <param name="InfoType">Type d'information (nom)</param>
        /// <returns>Booleen (succès / échec)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean HeadingSetInfo(Int64 SessionId, Int32 HeadingRank, String Value, Int32 InfoType)
        {
            // Value comes before the cast InfoType, and the engine's Boolean is returned.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingSetInfo(HeadingRank, Value, (SceneEnum.HeadingInfo)InfoType);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des identifiants des objets du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Mask">Masque détaillant la composition de la liste</param>
        /// <returns>Liste des identifiants des objets du chapitre ; Null en cas d'erreur</returns>
        public String HeadingGetObjectIdList(Int64 SessionId, Int32 HeadingRank, SceneEnum.HeadingObjectIdList Mask)
        {
            // Mask already arrives typed as the engine's SceneEnum.HeadingObjectIdList, so it is
            // forwarded without a cast.
            _scene.SessionId = SessionId;
            var FncResult = _scene.HeadingGetObjectIdList(HeadingRank, Mask);
            return FncResult;
        }

        /// <summary>
        /// Retourne le nombre d'objets propres à un fournisseur de la liste du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du Fournisseur pour lequel le nombre d'objets doit être calculé (0 pour toutes les zones)</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <returns>Nombre d'objets de la liste du chapitre demandé pour un fournisseur ; -1 en cas d'erreur</returns>
        public Int32 SupplierGetObjectsNb(Int64 SessionId, String SupplierId, Int32 HeadingRank, Int32 Factorized)
        {
            // SupplierId stays a string and Factorized becomes a Boolean. Use the same values with
            // SupplierGetObjectId.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SupplierGetObjectsNb(SupplierId, HeadingRank, Convert.ToBoolean(Factorized));
            return FncResult;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet de rang Rank d'un fournisseur du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du Fournisseur pour lequel le nombre d'objets doit être calculé (0 pour toutes les zones)</param>
        /// <param name="HeadingRank">Rang du chapitre</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <param name="Rank">Rang de l'objet dans le chapitre</param>
        /// <returns>Identifiant de l'objet d'un fournisseur dans le chapitre ; -1 en cas d'erreur</returns>
        public Int32 SupplierGetObjectId(Int64 SessionId, String SupplierId, Int32 HeadingRank, Int32 Factorized, Int32 Rank)
        {
            // Rank is bounded by SupplierGetObjectsNb for the same SupplierId, HeadingRank and
            // Factorized. -1 is returned otherwise.
            _scene.SessionId = SessionId;
            var FncResult = _scene.SupplierGetObjectId(SupplierId, HeadingRank, Convert.ToBoolean(Factorized), Rank);
            return FncResult;
        }

        /// <summary>
        /// Retourne la liste des objets de la liste du chapitre passé en paramètre
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="SupplierId">Identifiant du Fournisseur pour lequel le nombre d'objets doit être calculé (0 pour toutes les zones)</param>
        /// <param name="HeadingRank">Rang du chapitre ; Attention si ce chapitre contient des lignes factorisées</param>
        /// <param name="Factorized">Tenir compte ou non des lignes factorisées</param>
        /// <returns>Liste des objets de la liste du chapitre ; Null en cas d'erreur</returns>
        public String EstimateGetObjectList(Int64 SessionId, String SupplierId, Int32 HeadingRank, Int32 Factorized)
        {
            // Factorized becomes a Boolean, and the list string or null is returned as is.
            _scene.SessionId = SessionId;
            var FncResult = _scene.EstimateGetObjectList(SupplierId, HeadingRank, Convert.ToBoolean(Factorized));
            return FncResult;
        }

        /// <summary>
        /// Charge la configuration des Lignes à Nouveau
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="LayersFileName">Nom du ficher contenant les configurations des lignes à nouveau</param>
        /// <param name="LayersSetName">Nom du set à charger</param>
        /// <returns>1 si OK ; 0 si pas OK</returns>
        public Int32 LayersSetLoad(Int64 SessionId, String LayersFileName, String LayersSetName)
        {
            // Both names are forwarded unchanged. An unknown set name shows up only as failure.
            _scene.SessionId = SessionId;
            // The engine's Boolean becomes 1 or 0 for the Int32 COM signature.
            var FncResult = _scene.LayersSetLoad(LayersFileName, LayersSetName);
            return FncResult ? 1 : 0;
        }

        /// <summary>
        /// Retourne l'identifiant de l'objet pointé par les coordonnées PixelX et PixelY
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <param name="ImageResX">Largeur de l'image en pixels</param>
        /// <param name="ImageResY">Hauteur de l'image en pixels</param>
        /// <param name="PixelX">Composante X du point source exprimé en pixels</param>
        /// <param name="PixelY">Composante Y du point source exprimé en pixels</param>
        /// <param name="PreviousObjectId">Si le même endroit est pointé, pointe l'objet suivant</param>
        /// <returns>Identifiant de l'objet pointé ; 0 s'il n'y a pas d'objet pointé et -1 en cas d'erreur</returns>
        public Int32 GetPointedObject(Int64 SessionId, Int32 ImageResX, Int32 ImageResY, Int32 PixelX, Int32 PixelY, Int32 PreviousObjectId)
        {
            // PreviousObjectId lets a caller step through objects stacked under one pixel. Pass 0
            // for the first click, then the id just returned to get the next. A result of 0 means
            // nothing is under the pixel, and -1 means an error.
            _scene.SessionId = SessionId;
            var FncResult = _scene.GetPointedObject(ImageResX, ImageResY, PixelX, PixelY, PreviousObjectId);
            return FncResult;
        }

        /// <summary>
        /// Teste si la DLL est chargée
        /// </summary>
        /// <param name="SessionId">Numéro de session</param>
        /// <returns>true si chargée, false sinon</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean IsLoaded(Int64 SessionId)
        {
            // The engine's Boolean is returned as one byte, with no extra checks here.
            _scene.SessionId = SessionId;
            var FncResult = _scene.IsLoaded();
            return FncResult;
        }

        /// <summary>
        /// Lists the objects standing against the given wall within MaxDistance, which is taken in
        /// increments as for ObjectIsAgainstWall. The engine's id string is returned unchanged.
        /// </summary>
        public String ObjectsAgainstWallGetList(Int64 SessionId, Int32 WallId, Int32 MaxDistance)
        {
            // Bind the session before searching along the wall.
            _scene.SessionId = SessionId;
            var FncResult = _scene.ObjectsAgainstWallGetList(WallId, MaxDistance);
            return FncResult;
        }

        /// <summary>
        /// Méthode dont l'unique but est de servir pour SpySession
        /// </summary>
        public void bww()
        {

        }

        /// <summary>
        /// La méthode Dispose principale. Elle peut-être appelé par l'utilisateur
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // With disposing false nothing is released. Only the explicit path through Dispose()
            // touches the wrapped managed object.
            if (!disposing) return;
            // Libération des ressources managées
            ((IDisposable)_scene).Dispose();
        }

        /// <summary>
        /// Public entry point for releasing the wrapped engine. Methods called afterwards still
        /// reach the same _scene object, whose state after disposal this class does not track.
        /// </summary>
        public void Dispose()
        {
            // The actual release is delegated to the virtual overload, so a derived class can add
            // its own clean-up there.
            Dispose(true);
            // Éviter que GC ne gère le dispose
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Names for altitude codes. Placement methods take AltitudeType as a plain Int32 and
        /// forward it unchanged, so these values only matter if they equal the engine's numbers.
        /// </summary>
        public enum AltitudeType : int
        {
            /// <summary>
            /// -1 stands apart from the two real choices, ON at 0 and UNDER at 1.
            /// </summary>
            ALTITUDETYPE_DEFAULT = -1,
            ALTITUDETYPE_ON = 0,
            ALTITUDETYPE_UNDER = 1,
        }

        /// <summary>
        /// Names for component kinds. -1 marks an object that is not a component, and 0 to 8 are
        /// the kinds. The numbers are what cross COM, so they must not be renumbered.
        /// </summary>
        public enum ComponentType : int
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
            COMPTYPE_SUBSET = 8,
        }

        /// <summary>
        /// Names for the DepthLevel values that EditPlaceDimensions forwards as a plain Int32, from
        /// 0 (none) to 4.
        /// </summary>
        public enum DimensionLevel : int
        {
            DIMENSIONLEVEL_NONE = 0,
            DIMENSIONLEVEL_BASE_UNIT = 1,
            DIMENSIONLEVEL_WALL_UNIT = 2,
            DIMENSIONLEVEL_WALL = 3,
            DIMENSIONLEVEL_4 = 4,
        }

        /// <summary>
        /// Names for the DimensionType Int32 of EditPlaceDimensions. The simple type is 0, the
        /// multiple variants are 1 to 5, the cumulated variants are 6 to 10, and angular and radius
        /// are 11 and 12.
        /// </summary>
        public enum DimensionType : int
        {
            DIMENSIONTYPE_SIMPLE = 0,
            DIMENSIONTYPE_MULTIPLE_TOP = 1,
            DIMENSIONTYPE_MULTIPLE_LEFT = 2,
            DIMENSIONTYPE_MULTIPLE_BOTTOM = 3,
            DIMENSIONTYPE_MULTIPLE_RIGHT = 4,
            DIMENSIONTYPE_MULTIPLE_OUTLINE = 5,
            DIMENSIONTYPE_CUMULED_TOP = 6,
            DIMENSIONTYPE_CUMULED_LEFT = 7,
            DIMENSIONTYPE_CUMULED_BOTTOM = 8,
            DIMENSIONTYPE_CUMULED_RIGHT = 9,
            DIMENSIONTYPE_CUMULED_OUTLINE = 10,
            DIMENSIONTYPE_ANGULAR = 11,
            DIMENSIONTYPE_RADIUS = 12,
        }

        /// <summary>
        /// Names for the DimensionViewMode Int32 of EditPlaceDimensions. -1 selects the current
        /// view, and 0 to 2 name fixed views.
        /// </summary>
        public enum DimensionViewMode : int
        {
            DIMENSIONVIEWMODE_CURRENT = -1,
            DIMENSIONVIEWMODE_2D = 0,
            DIMENSIONVIEWMODE_ELEVATION = 1,
            DIMENSIONVIEWMODE_3D = 2,
        }

        /// <summary>
        /// Names for the HandingType Int32 that placement and image methods forward unchanged.
        /// </summary>
        public enum HandingType : int
        {
            HANDINGTYPE_NONE = 0,
            HANDINGTYPE_LEFT = 1,
            HANDINGTYPE_RIGHT = 2,
        }

        /// <summary>
        /// Names for the HeadingInfo codes that HeadingGetInfo and HeadingSetInfo cast to the
        /// engine enum. Renumbering them here would not change the engine's numbers.
        /// </summary>
        public enum HeadingInfo : int
        {
            HDRINFO_DISCOUNTPERCENTS = 0,
            HDRINFO_DISCOUNTVALUE = 1,
            HDRINFO_NAME = 2,
            HDRINFO_TOPICID = 3,
            HDRINFO_VATCOEFF1 = 4,
            HDRINFO_VATCOEFF2 = 5,
            HDRINFO_VATCOEFF3 = 6,
            HDRINFO_GENERICRANK = 7,
            HDRINFO_TOPICTYPE = 8,
        }

        /// <summary>
        /// Bit flags for event masks. Each value except NONE and ALL is a distinct power of two, so
        /// masks are combined with OR. For example, ON_PLACE | ON_CHANGE = 5.
        /// </summary>
        public enum ObjectEventMask : int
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
            /// -1 has every bit set in two's complement, so it includes every flag above and any
            /// future bit.
            /// </summary>
            OBJEVENTMASK_ALL = -1,
        }

        /// <summary>
        /// Names for object extra-information kinds: comment at 0 and custom at 1.
        /// </summary>
        public enum ObjectExtraInfo : int
        {
            OBJEXTINFO_COMMENT = 0,
            OBJEXTINFO_CUSTOM = 1,
        }

        /// <summary>
        /// Names for the InfoType codes of ObjectGetInfo, ObjectGetInfoAsLong and ObjectSetInfo.
        /// Each member has an explicit number and they are not consecutive, so source order says
        /// nothing about value, and a number must never be reused or shifted.
        /// </summary>
        public enum ObjectInfo : int
        {
            OBJINFO_CATALOGFILENAME = 0,
            OBJINFO_CATALOGNAME = 1,
            OBJINFO_CATALOGCODE = 2,
            OBJINFO_SECTIONNAME = 3,
            OBJINFO_BLOCKCODE = 4,
            OBJINFO_NAME = 5,
            OBJINFO_CODE = 6,
            OBJINFO_KEYREF = 7,
            OBJINFO_REF = 8,
            OBJINFO_USERREF = 9,
            OBJINFO_HANDING = 10,
            OBJINFO_HANDINGTYPE = 11,
            OBJINFO_DIMX = 12,
            OBJINFO_DIMY = 13,
            OBJINFO_DIMZ = 14,
            OBJINFO_ISDIMXVAR = 15,
            OBJINFO_ISDIMYVAR = 16,
            OBJINFO_ISDIMZVAR = 17,
            OBJINFO_ORDERDIMX = 18,
            OBJINFO_ORDERDIMY = 19,
            OBJINFO_ORDERDIMZ = 20,
            OBJINFO_POSX = 21,
            OBJINFO_POSY = 22,
            OBJINFO_POSZ = 23,
            OBJINFO_ANGLEXY = 24,
            OBJINFO_ANGLEYZ = 25,
            OBJINFO_ANGLEZX = 26,
            OBJINFO_DISTLEFTWALL = 27,
            OBJINFO_DISTRIGHTWALL = 28,
            OBJINFO_UNITTEXT = 29,
            OBJINFO_UNITVALUE = 30,
            OBJINFO_ID = 31,
            OBJINFO_TYPE = 32,
            OBJINFO_COMPONENTTYPE = 33,
            OBJINFO_NUMBER = 34,
            OBJINFO_QUANTITY = 35,
            OBJINFO_LENGTH = 36,
            OBJINFO_AREA = 37,
            OBJINFO_LEFTCUTANGLE = 38,
            OBJINFO_RIGHTCUTANGLE = 39,
            OBJINFO_LEFTCUTLENGTH = 40,
            OBJINFO_RIGHTCUTLENGTH = 41,
            OBJINFO_LAYER = 42,
            OBJINFO_PRICE = 43,
            OBJINFO_GROUPNAME = 44,
            OBJINFO_GROUPNUMBER = 45,
            OBJINFO_PRIORITY = 46,
            OBJINFO_PAGE = 47,
            OBJINFO_VATTYPE = 48,
            OBJINFO_DESCRIPTION = 49,
            OBJINFO_COMMENT_CUSTOMER = 50,
            OBJINFO_COMMENT_SUPPLIER = 51,
            OBJINFO_COMMENT_FITTER = 52,
            OBJINFO_XML = 53,
            OBJINFO_VALUE = 54,
            OBJINFO_ON_OR_UNDER = 55,
            /// <summary>
            /// The source order places this after 55, but its number is 178. Only the explicit
            /// value counts.
            /// </summary>
            OBJINFO_ON_OR_UNDER_TEXT = 178,
            OBJINFO_PRICETYPE = 56,
            OBJINFO_PRICEPERQUANTITY = 57,
            OBJINFO_ISVALID = 58,
            /// <summary>
            /// Declared among the low numbers but valued 227. Search by value, not by position,
            /// when matching engine codes.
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
            OBJINFO_MODELFINISHNAME = 83,
            OBJINFO_MODELFINISHCODE = 99,
            OBJINFO_FAMILYFINISHTYPE = 115,
            OBJINFO_FAMILYFINISHNAME = 131,
            OBJINFO_FAMILYFINISHCODE = 147,
            OBJINFO_TEXTURE = 163,
            OBJINFO_COMPONENTLEVEL = 171,
            OBJINFO_BASEPRICE = 172,
            OBJINFO_GROSSSELLINGPRICE = 173,
            OBJINFO_FAMILYNAME = 174,
            OBJINFO_FAMILYCODE = 175,
            OBJINFO_SECTIONCODE = 176,
            OBJINFO_TOPIC = 177,
            OBJINFO_OCCURRENCESNB = 179,
            OBJINFO_ISGRAPHIC = 180,
            OBJINFO_ECOPARTPRICE = 181,
            OBJINFO_GENERICRANK = 182,
            OBJINFO_HEADINGRANK = 183,
            OBJINFO_GENERICNAME = 184,
            OBJINFO_HEADINGNAME = 185,
            OBJINFO_ISQUOTED = 186,
            OBJINFO_TOBEORDERED = 187,
            OBJINFO_CATALOG_DIMX = 188,
            OBJINFO_CATALOG_DIMY = 189,
            OBJINFO_CATALOG_DIMZ = 190,
            OBJINFO_DISCOUNTVALUE = 191,
            OBJINFO_DISCOUNTTYPE = 192,
            OBJINFO_DISCOUNTABSOLUTE = 193,
            OBJINFO_POINTVALUE = 194,
            OBJINFO_BOTTOMSALESCOEFF = 195,
            OBJINFO_DEFAULTSALESCOEFF = 196,
            OBJINFO_PURCHASECOEFF = 197,
            OBJINFO_WIZARDNAME = 198,
            OBJINFO_WIZARDCODE = 199,
            OBJINFO_DIMX_NUM = 200,
            OBJINFO_DIMX_DEN = 201,
            OBJINFO_DIMX_FIX = 202,
            OBJINFO_DIMY_NUM = 203,
            OBJINFO_DIMY_DEN = 204,
            OBJINFO_DIMY_FIX = 205,
            OBJINFO_DIMZ_NUM = 206,
            OBJINFO_DIMZ_DEN = 207,
            OBJINFO_DIMZ_FIX = 208,
            OBJINFO_POSX_NUM = 209,
            OBJINFO_POSX_DEN = 210,
            OBJINFO_POSX_FIX = 211,
            OBJINFO_POSY_NUM = 212,
            OBJINFO_POSY_DEN = 213,
            OBJINFO_POSY_FIX = 214,
            OBJINFO_POSZ_NUM = 215,
            OBJINFO_POSZ_DEN = 216,
            OBJINFO_POSZ_FIX = 217,
            OBJINFO_ISHIDDEN = 218,
            OBJINFO_SPECSUPPLIERTERMVALUE = 219,
            OBJINFO_SPECSTORETERMVALUE = 220,
            OBJINFO_SPECSELLERTERMVALUE = 221,
            OBJINFO_SPECSUPPLIERTERMTYPE = 222,
            OBJINFO_SPECSTORETERMTYPE = 223,
            OBJINFO_SPECSELLERTERMTYPE = 224,
            OBJINFO_SPECSUPPLIERTERMTOCLIENT = 225,
            OBJINFO_TOBEINVOICED = 226,
            OBJINFO_ISLINKEDCOMPONENT = 228,
            OBJINFO_ECOPARTMOBCODE = 229,
            OBJINFO_RIGHTSQUARE_POSX = 230,
            OBJINFO_RIGHTSQUARE_POSY = 231,
            OBJINFO_RIGHTSQUARE_POSZ = 232,
            OBJINFO_ANGLEXY_PLUS_180 = 233,
            OBJINFO_ECOPARTMOBWEIGHT = 234,
            OBJINFO_ISINPOOL = 236,
            OBJINFO_CATALOGSAVETIME = 237,
            OBJINFO_ISPERQUANTITY = 238,
            OBJINFO_HASEXTENSIONLINES = 239,
            OBJINFO_HASVISIBLEDETAILS = 240,
            OBJINFO_HOSTID = 241,
            OBJINFO_PARENTID = 242,
            OBJINFO_SUBTYPE = 243,
            OBJINFO_DIMX_LONG = 244,
            OBJINFO_DIMY_LONG = 245,
            OBJINFO_DIMZ_LONG = 246,
            OBJINFO_POSX_LONG = 247,
            OBJINFO_POSY_LONG = 248,
            OBJINFO_POSZ_LONG = 249,
            OBJINFO_DIMZ_DISPLAY2 = 250,
            OBJINFO_HOSTED_RESIZE_FAILED = 251,
            OBJINFO_LEFT_LINKED_OBJECTID = 252,
            OBJINFO_RIGHT_LINKED_OBJECTID = 253,
            OBJINFO_PATH = 254,
            OBJINFO_HIGHEST_NUMBER = 255,
            OBJINFO_UNITID = 256,
            OBJINFO_MARK_2D_OFFSETX = 257,
            OBJINFO_MARK_2D_OFFSETY = 258,
            OBJINFO_MARK_ELEVATION_OFFSETX = 259,
            OBJINFO_MARK_ELEVATION_OFFSETY = 260,
            OBJINFO_MARK_RED = 261,
            OBJINFO_MARK_ORANGE = 262,
            OBJINFO_MARK_GREEN = 263,
            OBJINFO_MARK_TEXT = 264,
            OBJINFO_NONGENERIC_MODEL_TEXT = 265,
            OBJINFO_IS_PLINTH_HEIGHT_DEPENDANT = 266,
            OBJINFO_ZONEID = 267,
            OBJINFO_IS_AUTOMATIC_WIDTH = 268,
            OBJINFO_IS_AUTOMATIC_DEPTH = 269,
            OBJINFO_IS_AUTOMATIC_HEIGHT = 270,
            OBJINFO_POSX_ORIGINAL = 271,
            OBJINFO_POSY_ORIGINAL = 272,
            OBJINFO_POSZ_ORIGINAL = 273,
            OBJINFO_POSX_ORIGINAL_LONG = 274,
            OBJINFO_POSY_ORIGINAL_LONG = 275,
            OBJINFO_POSZ_ORIGINAL_LONG = 276,
            OBJINFO_NEW_CATALOG_FILENAME = 277,
            OBJINFO_NEW_CATALOG_ERROR = 278,
            OBJINFO_ISVALID_AND_PLACED = 279,
        }

        /// <summary>
        /// Special ObjectIdList values. The summary of SceneGetObjectIdList mentions -1 and -2,
        /// which here name all catalogued objects and all objects. They are passed as strings such
        /// as "-2".
        /// </summary>
        public enum ObjectList : int
        {
            OBJLIST_ALLHEADINGS = 0,
            OBJLIST_ALLCATALOGUEDOBJECTS = -1,
            OBJLIST_ALLOBJECTS = -2,
        }

        /// <summary>
        /// Names for object types, numbered 0 to 26 with no gaps. These are integers a caller can
        /// compare against engine answers about an object's type.
        /// </summary>
        public enum ObjectType : int
        {
            OBJTYPE_STANDARD = 0,
            OBJTYPE_DOOR = 1,
            OBJTYPE_WINDOW = 2,
            OBJTYPE_RECESS = 3,
            OBJTYPE_PLAN = 4,
            OBJTYPE_PLANARTICLE = 5,
            OBJTYPE_LINEAR = 6,
            OBJTYPE_WALL = 7,
            OBJTYPE_TEXT = 8,
            OBJTYPE_LINEARDIMENSION = 9,
            OBJTYPE_ARROW = 10,
            OBJTYPE_PLANNINGAREA = 11,
            OBJTYPE_ELEVATIONSYMBOL = 12,
            OBJTYPE_ANGULARDIMENSION = 13,
            OBJTYPE_DXF3D = 14,
            OBJTYPE_WMF = 15,
            OBJTYPE_GROUP = 16,
            OBJTYPE_OPEN = 17,
            OBJTYPE_METAFILE = 18,
            OBJTYPE_DXF2D = 19,
            OBJTYPE_BMP = 20,
            OBJTYPE_ENVELOPE = 21,
            OBJTYPE_TECHNICALSYMBOL = 22,
            OBJTYPE_LIGHTSOURCE = 23,
            OBJTYPE_TILE = 24,
            OBJTYPE_RADIUSDIMENSION = 25,
            OBJTYPE_EMF = 26,
        }

        /// <summary>
        /// Names for the ListType of FileExportBOMList. The values 0 and 1 are the same numbers its
        /// remark lists for the engine's SceneExportType.
        /// </summary>
        public enum SceneExportType : int
        {
            SCNBOMEXPTYPE_ALL = 0,
            SCNBOMEXPTYPE_PANCUTLIST = 1,
        }

        /// <summary>
        /// Names for scene extra-information kinds, numbered like ObjectExtraInfo: comment at 0 and
        /// custom at 1.
        /// </summary>
        public enum SceneExtraInfo : int
        {
            SCNEXTINFO_COMMENT = 0,
            SCNEXTINFO_CUSTOM = 1,
        }

        /// <summary>
        /// Names for the SceneInfo codes that SceneGetInfo and SceneSetInfo cast to the engine
        /// enum, numbered 0 to 49 in order.
        /// </summary>
        public enum SceneInfo : int
        {
            SCNINFO_AUTO_2D_DIMENSIONS = 0,
            SCNINFO_AUTO_ELEVATION_DIMENSIONS = 1,
            SCNINFO_UNITTEXT = 2,
            SCNINFO_UNITVALUE = 3,
            SCNINFO_LASTOBJDROPPOSX = 4,
            SCNINFO_LASTOBJDROPPOSY = 5,
            SCNINFO_LASTOBJDROPPOSZ = 6,
            SCNINFO_LASTOBJDROPANGLEXY = 7,
            SCNINFO_DRAWING_SURFACE_2D = 8,
            SCNINFO_DRAWING_SURFACE_ELEVATION = 9,
            SCNINFO_DRAWING_SURFACE_3D = 10,
            SCNINFO_DRAWING_OUTLINE_2D = 11,
            SCNINFO_DRAWING_OUTLINE_ELEVATION = 12,
            SCNINFO_DRAWING_OUTLINE_3D = 13,
            SCNINFO_DRAWING_SHADOWS_2D = 14,
            SCNINFO_DRAWING_SHADOWS_ELEVATION = 15,
            SCNINFO_DRAWING_SHADOWS_3D = 16,
            SCNINFO_FILENAMEWITHPATH = 17,
            SCNINFO_LANGUAGECODE = 18,
            SCNINFO_CURRENCYCODE = 19,
            SCNINFO_MODIFIED = 20,
            SCNINFO_DRAWING_BLACK_AND_WHITE_2D = 21,
            SCNINFO_DRAWING_BLACK_AND_WHITE_EL = 22,
            SCNINFO_DRAWING_BLACK_AND_WHITE_3D = 23,
            SCNINFO_ECOPART_DEEE_ON = 24,
            SCNINFO_ECOPART_MOB_ON = 25,
            SCNINFO_TIME_CREATE_LONG = 26,
            SCNINFO_TIME_CREATE_INTL_SHORTDATE = 27,
            SCNINFO_TIME_CREATE_YYYYMMDD = 28,
            SCNINFO_TIME_CREATE_HHMMSS = 29,
            SCNINFO_TIME_SAVE_LONG = 30,
            SCNINFO_TIME_SAVE_INTL_SHORTDATE = 31,
            SCNINFO_TIME_SAVE_YYYYMMDD = 32,
            SCNINFO_SFD_TIME_SAVE_HHMMSS = 33,
            SCNINFO_TIME_UPDATE_LONG = 34,
            SCNINFO_TIME_UPDATE_INTL_SHORTDATE = 35,
            SCNINFO_TIME_UPDATE_YYYYMMDD = 36,
            SCNINFO_TIME_UPDATE_HHMMSS = 37,
            SCNINFO_AUTOMATIC_3DFILE_DOWNLOAD_OFF = 38,
            SCNINFO_DIMX = 39,
            SCNINFO_DIMY = 40,
            SCNINFO_DIMZ = 41,
            SCNINFO_DRAWING_OUTLINE_THICKNESS_2D = 42,
            SCNINFO_DRAWING_OUTLINE_THICKNESS_ELEVATION = 43,
            SCNINFO_DRAWING_OUTLINE_THICKNESS_3D = 44,
            SCNINFO_MARKING_TYPE = 45,
            SCNINFO_AUTOMATIC_LINEARS_UPDATE = 46,
            SCNINFO_UNITDIVISIONSNB = 47,
            SCNINFO_IS_ACTIVE_VERSION = 48,
            SCNINFO_NAME = 49,
        }

        /// <summary>
        /// Shape point properties. The two values occupy separate bits, 1 and 2.
        /// </summary>
        public enum ShapePointProperty : int
        {
            SHAPEPOINTPROP_SELECTED = 1,
            SHAPEPOINTPROP_ARC = 2,
        }

        /// <summary>
        /// Names for the SnapDirection Int32 of ObjectGetSnappedIdList, where 0 means any
        /// direction.
        /// </summary>
        public enum SnapDirection : int
        {
            SNAPDIRECTION_ANY = 0,
            SNAPDIRECTION_LEFT = 1,
            SNAPDIRECTION_RIGHT = 2,
        }

        /// <summary>
        /// Names for the SnapType Int32 of ObjectGetSnappedIdList, where 0 means any type.
        /// </summary>
        public enum SnapType : int
        {
            SNAPTYPE_ANY = 0,
            SNAPTYPE_ANCHOR = 1,
            SNAPTYPE_RECIPIENT = 2,
        }

        /// <summary>
        /// Names for the ViewMode Int32 taken by ViewSetMode and the image exports, 0 to 8 in
        /// order. The cast in those methods targets the engine's own enum, so only the numbers
        /// carry over.
        /// </summary>
        public enum ViewMode : int
        {
            VIEWMODE_2D = 0,
            VIEWMODE_ELEVATION = 1,
            VIEWMODE_REALELEVATION = 2,
            VIEWMODE_3D = 3,
            VIEWMODE_REAL3D = 4,
            VIEWMODE_PHOTO3D = 5,
            VIEWMODE_FINALPHOTO3D = 6,
            VIEWMODE_DXREAL3D = 7,
            VIEWMODE_DXPHOTO3D = 8,
        }

        /// <summary>
        /// A second, separate numbering of view modes. The same number names different modes here
        /// and in ViewMode; 3 is VIEWMODE_3D there but VIEWMODE_VECTWIRE here. A caller must know
        /// which numbering a value belongs to.
        /// </summary>
        public enum ViewMode65 : int
        {
            VIEWMODE_TOP = 0,
            VIEWMODE_VECTELEVATION = 1,
            VIEWMODE_VECTREALELEVATION = 2,
            VIEWMODE_VECTWIRE = 3,
            VIEWMODE_VECTREAL = 4,
            /// <summary>
            /// The values in this enum are not in source order (11, 10, 7, 8, 6). Match them by
            /// number, never by position.
            /// </summary>
            VIEWMODE_OGLWIRE = 11,
            VIEWMODE_OGLHIDDENFACES = 10,
            VIEWMODE_OGLREAL = 7,
            VIEWMODE_OGLPHOTO = 8,
            VIEWMODE_FINALPHOTO = 6,
        }

        /// <summary>
        /// Names for the ViewType Int32 that EditPlaceText and ObjectGetDistanceFromObject cast to
        /// the engine enum.
        /// </summary>
        public enum ViewType : int
        {
            VIEWTYPE_TOP = 0,
            VIEWTYPE_ELEVATION = 1,
            VIEWTYPE_PERSPECTIVE = 2,
        }

    }
}
