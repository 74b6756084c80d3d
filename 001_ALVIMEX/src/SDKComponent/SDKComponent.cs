/*
 * Wraps the host application and its scene for plugin code. AppliComponent extends Appli with user
 * rights, folder paths, plugin state, article queries and catalog unit conversion. SceneComponent
 * extends Scene with typed info getters and setters, unit coefficients, dimensions,
 * selection-based deletion and bounds queries. The AppliComponent constructor creates one
 * SceneComponent and installs it as the base Scene, so Scene and SceneComponent refer to the same
 * object. The host returns scene values as strings, which are parsed here, with empty strings
 * turned into defaults such as 0, 1.0 or -1.0.
 */
using ALVIMEX.Maths;
using ALVIMEX.Model;
using ALVIMEX.SDK;
using ALVIMEX.SDK.AppliEnum;
using ALVIMEX.SDK.InfoCommand;
using ALVIMEX.SDK.SceneEnum;
using ALVIMEX.SDK.TxtEnum;
using ALVIMEX.SDK.XmlBaseEnum;
using ALVIMEX.SDK.XmlObjectEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ALVIMEX.SDKComponent  // this namespace is used into Xml plugin
{
    [DefaultProperty("Appli")]
    public class AppliComponent : Appli
    {
        /// <summary>
        /// A cache keyed by the catalog file name exactly as passed, with case kept. Each call to
        /// Catalog2MillimeterCoeff that does not throw writes the coefficient it returns into it.
        /// </summary>
        public Dictionary<string,double> myCatalogUnit2MillimeterCoefficientDict;
        private SceneComponent _scene;
        public SceneComponent SceneComponent
        {
            get { return _scene; }
        }

        public AppliComponent()
            : base()
        {
            // The scene wrapper has to exist before base.Scene is set. From then on, calls through
            // Scene and through SceneComponent reach this same instance.
            _scene = new SceneComponent();
            base.Scene = _scene;
            myCatalogUnit2MillimeterCoefficientDict = new Dictionary<string, double>();
        }
        ~AppliComponent()
        {
        }

        /// <summary>
        /// Returns the current user's rights as a bit field. The host stores the rights as a hex
        /// string, so "3" gives 3 and "1F" gives 31. When there is no identified user or no rights
        /// string, the result is 0, which means no bits are set.
        /// </summary>
        public int UserRights()
        {
            string ident = GetCurrentUserIdent();
            if (!String.IsNullOrEmpty(ident))
            {
                int rank = GetUserRankFromIdent(ident);
                string rights = UserGetInfo(rank, UserInfo.ID_USER_RIGHTS);
                if (!String.IsNullOrEmpty(rights))
                {
                    // int.Parse with HexNumber throws on text that is not hex, and this method
                    // does not catch that exception.
                    return int.Parse(rights, System.Globalization.NumberStyles.HexNumber);
                }
            }
            return 0;
        }

        public bool UserIsAdministrator()
        {
            // Checks only the lowest bit. A rights value of 3 gives 3 & 1 = 1, so the user is an
            // administrator, while 16 (hex "10") gives 0, so the user is not.
            return ((UserRights() & 0x01) > 0);
        }

        #region Properties

        [CategoryAttribute("Scene")]
        [DescriptionAttribute("ActiveArticle")]
        public Article ActiveArticle
        {
            get
            {
                // An id of -1 means no active object. It is passed to Article as -1 as well, so
                // callers always get an Article back, never null, and must check its id.
                int objectIdTmp = Scene.SceneGetActiveObjectId();
                if (objectIdTmp == -1)
                    return new Article(this, -1);
                else
                    return new Article(this, objectIdTmp);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Scene")]
        [DescriptionAttribute("SceneDimX")]
        public double SceneDimX
        {
            get
            {
                // Passing 1 / Millimeter2SceneCoeff gives Scene2MillimeterCoeff, so the raw scene
                // value is scaled into millimetres and rounded to one decimal. The result is -1
                // when the value is missing.
                return SceneComponent.GetDimension(SceneInfo.ID_SCENE_DIMENSION_XMIN, 1.0d / SceneComponent.Millimeter2SceneCoeff);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Scene")]
        [DescriptionAttribute("SceneDimY")]
        public double SceneDimY
        {
            get
            {
                return SceneComponent.GetDimension(SceneInfo.ID_SCENE_DIMENSION_YMIN, 1.0d / SceneComponent.Millimeter2SceneCoeff);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Scene")]
        [DescriptionAttribute("SceneFilePath")]
        public string SceneFilePath
        {
            get
            {
                return Scene.SceneGetInfo(SceneInfo.ID_SCENE_FILE);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Scene")]
        [DescriptionAttribute("SceneName")]
        public string SceneName
        {
            get
            {
                return Scene.SceneGetInfo(SceneInfo.V_SCENE_NAME);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("Language")]
        public string Language
        {
            get
            {
                return GetLanguage();
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("ExeDir")]
        public string ExeDir
        {
            get
            {
                string rep = AppliGetInfo(Info.ID_INFO_CURRENT_PATH);
                // Drops one trailing backslash so that later Path.Combine calls and string joins
                // do not produce a doubled separator.
                if (rep.EndsWith(@"\"))
                {
                    rep = rep.Remove(rep.Length - 1);
                }
                return rep;
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("SpaceIniFilePath")]
        public string SpaceIniFilePath
        {
            get
            {
                // The file name is appended to the host's current path as that path comes back,
                // trailing backslash included. Path.Combine handles either form.
                string spaceIniPath = Path.Combine(AppliGetInfo(Info.ID_INFO_CURRENT_PATH), "SPACE.INI");
                if (String.IsNullOrEmpty(spaceIniPath))
                {
                    spaceIniPath = String.Empty;
                    string exeDirPath = ExeDir;
                    if (!Directory.Exists(exeDirPath))
                    {
                        return spaceIniPath;
                    }
                    spaceIniPath = Path.Combine(exeDirPath, ALVIMEX.InSitu.Ini.Const.FileNameSpaceIni);
                }
                return spaceIniPath;
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("ScenesDir")]
        public string ScenesDir
        {
            get
            {
                return AppliGetInfo(Info.ID_INFO_DIR_SCENES);
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("CatalogDir")]
        public string CatalogDir
        {
            get
            {
                return AppliGetInfo(Info.ID_INFO_DIR_CATALOGS);
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("DocDir")]
        public string DocDir
        {
            get
            {
                // Opens the ini file found by SpaceIniFilePath on each read. Nothing is cached, so
                // edits to the file show up on the next access.
                return ALVIMEX.InSitu.Ini.Reader.DocDir(new ALVIMEX.Config.IniFile(this.SpaceIniFilePath));
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("DocDirMulti")]
        public string DocDirMulti
        {
            get
            {
                return ALVIMEX.InSitu.Ini.Reader.DocDirMulti(new ALVIMEX.Config.IniFile(this.SpaceIniFilePath));
            }
        }

        [CategoryAttribute("Appli")]
        [DescriptionAttribute("ScriptsDir")]
        public string ScriptsDir
        {
            get
            {
                string rep = Path.Combine(this.ExeDir, "Scripts");
                // The DirPathExists result is not used, so the combined path is returned whether
                // or not the folder is there.
                ALVIMEX.IO.Path.DirPathExists(rep, false);
                return rep;
            }
        }

        /// <summary>
        /// Returns the folder CatalogDir\Cache\&lt;catalogFileName&gt;. For a null or empty name it
        /// returns null, where GetCatalogFilePath returns an empty string.
        /// </summary>
        public string GetResourceCacheDir(string catalogFileName)
        {
            if (string.IsNullOrEmpty (catalogFileName))
            {
                return null;
            }
            string rep = Path.Combine(CatalogDir, "Cache", catalogFileName);
            ALVIMEX.IO.Path.DirPathExists(rep, false);
            return rep;
        }

        public string GetCatalogFilePath(string catalogFileName)
        {
            if (string.IsNullOrEmpty(catalogFileName))
            {
                return string.Empty;
            }
            // The name is given without its extension. For example, "Kitchen" becomes
            // CatalogDir\Kitchen.cat.
            return Path.Combine(CatalogDir,  catalogFileName + ".cat");
        }
        #endregion

        public IWin32Window GetNativeIWin32Window()
        {
            // The host sends the window handle as a call parameter string. It is converted to a
            // 32-bit integer and then to an IntPtr so it can be wrapped as a dialog owner.
            IntPtr hwnd = (IntPtr)System.Convert.ToInt32(GetCallParamsInfo(CallParamId.ID_CALL_PARAMS_HWND));
            Control c = Control.FromHandle(hwnd);
            // The owner wrapper lets WinForms dialogs such as MessageBox.Show(owner, ...) be
            // parented to the host's native window, even though that window is not a managed
            // Control.
            OwnerWindow mwin = new OwnerWindow(hwnd);
            return mwin;
        }

        /// <summary>
        /// A minimal IWin32Window that only carries a native handle. It does not own the window or
        /// manage its lifetime.
        /// </summary>
        private sealed class OwnerWindow : IWin32Window
        {
            private readonly IntPtr _handle;
            public OwnerWindow(IntPtr handle) { _handle = handle; }
            public IntPtr Handle { get { return _handle; } }
        }

        /// <summary>
        /// Returns true at once if validation already passed. Otherwise it needs a valid licence,
        /// shows a message and returns false when there is none, and finally reports what IsValid
        /// says.
        /// </summary>
        public bool Start(int iCallParamsBlock)
        {
            // * Gestion de la validit support extensions et SDK
            if (this.IsValid())
                return true;
            if (!this.IsLicenceValid())
            {
                MessageBox.Show("ALVIMEX.SDK can't detect a valid licence (hardware key or hours)");
                return false;
            }
            this.IsValid();
            return this.IsValid();
        }

        /// <summary>
        /// Always returns true. The IsValid call result is not used.
        /// </summary>
        public bool End()
        {
            this.IsValid();
            return true;
        }

        /// <summary>
        /// A file name that the host does not list gives rank -1, and the method then returns false
        /// without asking the host anything.
        /// </summary>
        public bool IsPluginEnabled(string fileName)
        {
            int index = GetPluginRankFromFileName(fileName);
            if (index == -1)
            {
                return false;
            }
            return (StringTools.Convert.ToBoolean(PluginGetInfo(index, PluginInfo.ID_PLUGIN_ENABLED)));
        }

        public bool IsPluginLoaded (string fileName)
        {
            int index = GetPluginRankFromFileName(fileName);
            if (index == -1)
            {
                return false;
            }
            return (StringTools.Convert.ToBoolean(PluginGetInfo(index, PluginInfo.ID_PLUGIN_LOADED)));
        }

        public bool SetPluginEnabled(string moduleName, bool bTrueOrFalse)
        {
            int index = GetPluginRankFromFileName(moduleName);
            if (index == -1)
            {
                return false;
            }
            // The host stores the enabled flag as the string "1" or "0". The return value is the
            // host's write result, or false if the plugin is unknown.
            return PluginSetInfo(index, bTrueOrFalse ? "1" : "0", PluginInfo.ID_PLUGIN_ENABLED);
        }

        /// <summary>
        /// Return the article list matching the filter
        /// </summary>
        /// <returns></returns>
        public Articles GetArticleList(ALVIMEX.FilterBuilder.FilterClauseDict filter)
        {
            // Passing null as the first argument leaves only the filter clause to select the
            // objects. The host returns the matching ids as one string, which Articles parses.
            string strIdList = this.Scene.SceneGetObjectIdList(null, filter.ToFilterClause());
            if (string.IsNullOrEmpty(strIdList))
            {
                // This overload returns null when nothing matches, while the regex overload
                // returns an empty list, so callers must handle both.
                return null;
            }
            return new Articles(this, strIdList);
        }

        /// <summary>
        /// Return article list starting string catalogName
        /// </summary>
        /// <returns></returns>
        public Articles GetArticleList(ObjectInfo info, bool bFilterHasParent = true, string catalogNameRegExp = "")
        {
            // Walks every scene object by index and builds a fresh Article for each one, so the
            // cost grows with the scene size.
            Articles article_list = new Articles();
            int sceneArticleCount = this.Scene.SceneGetObjectsNb();
            for (int n = 0; n < sceneArticleCount; n++)
            {
                Article article_cur = new Article(this, this.Scene.SceneGetObjectId(n));
                // When bFilterHasParent is true, sub-articles are skipped and only top-level
                // articles are kept.
                if ((bFilterHasParent && article_cur.HasParent()))
                    continue;
                string typeTmp = article_cur.Ref;

                string catalogNameTmp = article_cur.GetStringInfo(info);
                // An article is filtered by the pattern only when both the pattern and the
                // article's info value are non-empty. With an empty pattern, or an article that
                // has no value for that info, the article is kept.
                if (!string.IsNullOrEmpty(catalogNameRegExp) && !string.IsNullOrEmpty(catalogNameTmp))
                {
                    // Regex.Match looks for the pattern anywhere in the value unless the pattern
                    // is anchored. For example, the pattern "^ABC" keeps "ABC_01" and rejects
                    // "X_ABC".
                    if (!Regex.Match(catalogNameTmp, catalogNameRegExp).Success)
                    {
                        // An article whose value does not match is still kept if it is of type
                        // SCENE, so the scene entry survives the pattern filter.
                        if (article_cur.Type == (uint)LeafType.SCENE)
                            article_list.Add(article_cur);
                        continue;
                    }
                }
                article_list.Add(article_cur);

            }
            return article_list;
        }

        public Articles GetSelectActiveList()
        {
            // Builds the selection list from the host's selection indices.
            Articles selectR10_list = new Articles();
            int selectedArticleCount = this.Scene.SelectionGetObjectsNb();
            for (int i = 0; i < selectedArticleCount; i++)
            {
                Article article_cur = new Article(this, Scene.SelectionGetObjectId(i));
                if (article_cur.ObjectId != -1)
                {
                    string typeTmp = article_cur.Ref;

                    // An article is kept only if it has a non-empty Ref and is not the SCENE
                    // entry, which leaves out the scene itself and any reference-less objects that
                    // are selected.
                    bool bValidType = !(string.IsNullOrEmpty(typeTmp) || article_cur.Type == (uint)LeafType.SCENE);

                    if (bValidType)
                        selectR10_list.Add(article_cur);
                }
            }
            return selectR10_list;
        }

        /// <summary>
        /// The reciprocal of Catalog2MillimeterCoeff. For example, a coefficient of 10.0 gives 0.1,
        /// which converts millimetres back into catalog units.
        /// </summary>
        public Double Millimeter2CatalogCoeff(string catalogFileName)
        {
            return 1.0d / Catalog2MillimeterCoeff(catalogFileName);
        }

        public Double Catalog2MillimeterCoeff(string catalogFileName)
        {
            try
            {
                // The scene's own unit value is the fallback coefficient for the two special
                // catalog names and for catalogs that report no unit.
                Double sceneToMillimeterCoeff = SceneComponent.Scene2UnitValue;
                // Compares the name in upper case, so "system" and "@tx_pal" match as well. A null
                // name throws here, is caught below, and gives 1.0.
                if (catalogFileName.ToUpper() == "SYSTEM" || (catalogFileName.ToUpper() == "@TX_PAL"))
                {
                    myCatalogUnit2MillimeterCoefficientDict[catalogFileName] = sceneToMillimeterCoeff;
                    return sceneToMillimeterCoeff;
                }
                string catalogUnitStr = this.CatalogGetInfo(catalogFileName, ALVIMEX.SDK.CatalogEnum.InfoId.CATALOG_UNITSTR_ID);
                if (String.IsNullOrEmpty(catalogUnitStr))
                {
                    myCatalogUnit2MillimeterCoefficientDict[catalogFileName] = sceneToMillimeterCoeff;
                    return sceneToMillimeterCoeff;
                }
                // The unit string has to be an integer code, or Convert.ToInt32 throws and the
                // catch returns 1.0 without caching anything. Any code outside 0 to 12 keeps the
                // default 1.0.
                int unitStr = System.Convert.ToInt32(catalogUnitStr);
                Double coeff = 1.0d;
                switch (unitStr)
                {
                    // Traced example: code 1 sets coeff to 10.0, which is cached and returned, so
                    // 5 catalog units become 50 mm.
                    case 0: coeff = 1.0; break;
                    case 1: coeff = 10.0; break;
                    case 2: coeff = 25.4; break;
                    case 3: coeff = 25.4; break;
                    case 4: coeff = 25.4; break;
                    case 5: coeff = 25.4; break;
                    case 6: coeff = 1.0; break;
                    case 7: coeff = 1.0; break;
                    case 8: coeff = 0.1; break;
                    case 9: coeff = 0.01; break;
                    case 10: coeff = 10.0; break;
                    case 11: coeff = 100.0; break;
                    case 12: coeff = 1.0; break;
                }
                myCatalogUnit2MillimeterCoefficientDict[catalogFileName] = coeff;
                return coeff;
            }
            catch (Exception e)
            {
                // Errors are only written to trace output. The caller cannot tell a failure from a
                // genuine coefficient of 1.0.
                Trace.WriteLine(e.Message);
            }
            return 1.0d;
        }
    }

}


namespace ALVIMEX.SDKComponent  // this namespace is used into Xml plugin
{
    /// <summary>
    /// Wraps the component api
    /// </summary>
    public class SceneComponent : ALVIMEX.SDK.Scene
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SceneComponent()
            : base()
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SceneComponent()
        {
        }

        #region View Properties

        /// <summary>
        /// The five 3D modes here are counted as vector views, and every other mode gives false.
        /// </summary>
        public static bool IsVectorial(ViewMode viewMode)
        {
            return (viewMode == ViewMode.VIEW_3D) || (viewMode == ViewMode.VIEW_3DLIGHT) || (viewMode == ViewMode.VIEW_3DBOUNDS) || (viewMode == ViewMode.VIEW_3DPALETTE) || (viewMode == ViewMode.VIEW_3DSPACE);
        }

        public static bool IsBitmap(ViewMode viewMode)
        {
            // The real-time, quality, historical and capture modes are counted as bitmap views.
            // The sets in IsVectorial and IsBitmap do not overlap.
            return (viewMode == ViewMode.VIEW_RT3D) || (viewMode == ViewMode.VIEW_RT3DQUALITY) || (viewMode == ViewMode.VIEW_RT3DHISTORICAL) || (viewMode == ViewMode.VIEW_RT3DQUALITYHISTORICAL) || (viewMode == ViewMode.VIEW_CAPTURE) || (viewMode == ViewMode.VIEW_CAPTUREHISTORICAL);
        }

        /// <summary>
        /// True if current view is 3D or RT3D
        /// </summary>
        /// <returns>true or false</returns>
        public static bool IsBitmapOrVectorial(ViewMode viewMode)
        {
            if (IsBitmap(viewMode))
                return true;
            return IsVectorial(viewMode);
        }
        #endregion

        #region SceneInfo


        /// <summary>
        /// Turns a count of seconds since the Unix epoch into a DateTime. The epoch is built with
        /// Local kind, so the seconds are added to local time with no conversion from UTC.
        /// </summary>
        private DateTime GetDateTimeFromSeconds(long seconds)
        {
            // La date sous Unix se compte  partir du 01/01/1970
            DateTime timeOrigin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return timeOrigin.AddSeconds(seconds);
        }

        [CategoryAttribute("SceneInfo")]
        [DescriptionAttribute("SaveTime")]
        public DateTime SaveTime
        {
            get
            {
                // GetInteger32Info returns 0 when the value is missing, so a scene that was never
                // saved shows the epoch itself.
                return GetDateTimeFromSeconds(GetInteger32Info(SceneInfo.ID_SCENE_SAVE_DATE_INFO));
            }
            private set
            {
            }
        }

        [CategoryAttribute("SceneInfo")]
        [DescriptionAttribute("UpdateTime")]
        public DateTime UpdateTime
        {
            get
            {
                return GetDateTimeFromSeconds(GetInteger32Info(SceneInfo.ID_SCENE_UPDATE_DATE_INFO));
            }
            private set
            {
            }
        }

        [CategoryAttribute("SceneInfo")]
        [DescriptionAttribute("FilePath")]
        public string FilePath
        {
            get
            {
                return GetStringInfo(SceneInfo.ID_SCENE_FILE);
            }
            private set
            {
            }
        }

        #endregion

        #region Units

        [BrowsableAttribute(false)]
        public double Millimeter2SceneCoeff
        {
            // The reciprocal of Scene2MillimeterCoeff. With a coefficient of 0.1, a millimetre
            // length becomes 10 scene units.
            get { return 1.0d / Scene2MillimeterCoeff; }
            private set { }
        }

        [CategoryAttribute("Units")]
        [DescriptionAttribute("Scene2MillimeterCoeff")]
        public double Scene2MillimeterCoeff
        {
            // Traced example: a unit value of 10 with 100 divisions gives 0.1 mm per scene unit.
            // Both inputs fall back to 1.0 when missing, so an empty scene gives 1.0.
            get { return Scene2UnitValue / SceneUnitDivisionsNb; }
            private set { }
        }

        [CategoryAttribute("Units")]
        [DescriptionAttribute("SceneUnitDivisionsNb")]
        public double SceneUnitDivisionsNb
        {
            get 
            {
                // A value of zero would be passed through and make Scene2MillimeterCoeff infinite.
                // Only an empty value is replaced by the default here.
                string strTmp = SceneGetInfo(SceneInfo.ID_SCENE_UNIT_DIVISIONS_NB);
                if (String.IsNullOrEmpty(strTmp))
                {
                    return 1.0d;
                }
                return StringTools.Convert.ToDouble(strTmp); 
            }
            private set { }
        }

        [CategoryAttribute("Units")]
        [DescriptionAttribute("Scene2UnitValue")]
        public double Scene2UnitValue
        {
            get 
            {
                string strTmp = SceneGetInfo(SceneInfo.ID_SCENE_MILLIMETER_COEFF);
                if (String.IsNullOrEmpty(strTmp))
                {
                    return 1.0d;
                }
                return StringTools.Convert.ToDouble(strTmp);
            }
            private set
            {}
        }



        #endregion

        #region Dimensions

        [CategoryAttribute("Info")]
        [DescriptionAttribute("Dimension")]
        public Vec2d ToUpperLeft
        {
            get
            {
                Vec2d dim = Dimension;
                // Places the origin at the centre and returns the upper-left corner. For example,
                // a 2000 by 1000 dimension gives (-1000, 500).
                return new Vec2d(-dim.x * 0.5, dim.y * 0.5);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Info")]
        [DescriptionAttribute("Dimension")]
        public Vec2d Dimension
        {
            get
            {
                // Scales the raw integer scene extents by Scene2MillimeterCoeff, so the resulting
                // vector is in millimetres.
                return ALVIMEX.Maths.Convert.ToVec2f(GetInternalDimension(), Scene2MillimeterCoeff);
            }
            private set
            {
            }
        }

        #endregion

        #region Scene infos

        [CategoryAttribute("Info")]
        [DescriptionAttribute("Modified")]
        public bool Modified
        {
            get
            {
                return GetBooleanInfo(SceneInfo.ID_SCENE_MODIFIED);
            }
            private set
            {
            }
        }

        [CategoryAttribute("Info")]
        [DescriptionAttribute("LanguageCode")]
        public string LanguageCode
        {
            get
            {
                return SceneGetInfo(SceneInfo.ID_SCENE_LANGUAGE_CODE);
            }
            private set
            {
            }
        }

        #endregion

        /// <summary>
        /// Provide the same value as SPXgetSceneDimensions;
        /// </summary>
        /// <returns></returns>
        private Vec2i GetInternalDimension()
        {
            Vec2i dimension = new Vec2i();
            // The XMIN and YMIN info ids are the ones read as the scene's X and Y extents. A
            // missing value reads as 0.
            dimension.xi = GetInteger32Info(SceneInfo.ID_SCENE_DIMENSION_XMIN);
            dimension.yi = GetInteger32Info(SceneInfo.ID_SCENE_DIMENSION_YMIN);
            return dimension;
        }

        private void SetInternalDimension(Vec2i internalDimension)
        {
            SetInteger32Info(SceneInfo.ID_SCENE_DIMENSION_XMIN, internalDimension.xi);
            SetInteger32Info(SceneInfo.ID_SCENE_DIMENSION_YMIN, internalDimension.yi);
        }

        public bool DeselectAll()
        {
            // Setting an empty id list clears the selection. The result is the host's success
            // flag.
            return (SelectionSetList(string.Empty) == true);
        }

        /// <summary>
        /// This method set the scene reference according to the object id
        /// </summary>
        /// <param name="article">ALVIMEX.Model.Article</param>
        public void SetReferenceFromObject(Article article, bool bUseArticleZ = false)
        {
            // No scene is loaded, so there is no reference to change and nothing is done.
            if (IsUnknown())
            {
                return;
            }
            if (article != null)
            {
                SceneSetReferenceFromObject(article.ObjectId, bUseArticleZ);
            }
            else
            {
                // A null article resets the reference to the origin instead of throwing.
                ResetSceneReference();
            }
        }

        /// <summary>
        /// Reset reference to 0,0,0
        /// </summary>
        public void ResetSceneReference()
        {
            SceneSetReference(0, 0, 0, 0.0);
        }

        /// <summary>
        /// Use this function to delete articles from the scene
        /// </summary>
        /// <param name="article_list"></param>
        /// <returns></returns>
        public bool DeleteArticleList(Articles article_list)
        {
            // An empty list returns false at once and does not touch the selection. A null list
            // would throw on Count.
            if (article_list.Count == 0)
            {
                return false;
            }
            return DeleteFromIdList(article_list.ToIds());
        }

        /// <summary>
        /// Deletion works on the selection, so the user's selection is saved and put back around
        /// it. The return value says whether the ids could be selected, not whether EditDelete
        /// succeeded.
        /// </summary>
        public bool DeleteFromIdList(string ids)
        {
            string storedSelection = SelectionGetList();
            DeselectAll();
            bool res = SelectionSetList(ids);
            if (res)
            {
                EditDelete();
            }
            // Restores the saved list even after a deletion, so the list may still name objects
            // that no longer exist. The result of this call is ignored.
            SelectionSetList(storedSelection);
            return res;
        }

        public bool GetBndBox2d(ViewMode viewMode, ref double xmin, ref double ymin, ref double xmax, ref double ymax)
        {
            if (IsUnknown())
            {
                return false;
            }
            // The bounds depend on the view mode, so the current mode is saved, the requested mode
            // is set, and the saved mode is restored on both return paths.
            ViewMode tmpViewMode = ViewGetMode();
            ViewSetMode(viewMode);
            string viewBound = ViewGet2DBounds();
            // The host sends the bounds as "xmin,ymin,xmax,ymax". Any other number of parts leaves
            // the ref arguments unchanged and returns false.
            string[] bounds = viewBound.Split(',');
            if (bounds.Length != 4)
            {
                ViewSetMode(tmpViewMode);
                return false;
            }
            xmin = StringTools.Convert.ToDouble(bounds[0]);
            ymin = StringTools.Convert.ToDouble(bounds[1]);
            xmax = StringTools.Convert.ToDouble(bounds[2]);
            ymax = StringTools.Convert.ToDouble(bounds[3]);
            ViewSetMode(tmpViewMode);

            return true;
        }

        public Double GetDimension(SceneInfo objectInfoId ,Double unitCoeff)
        {
            if (IsUnknown())
            {
                return -1.0d;
            }
            string info = GetStringInfo(objectInfoId);
            if (string.IsNullOrEmpty(info))
            {
                return -1.0d;
            }
            // Coefficient : Scene cm
            return Math.Round(StringTools.Convert.ToDouble(info) * unitCoeff, 1);
        }

        public bool SetDimension(SceneInfo objectInfoId, Double info, Double unitCoeff)
        {
            if (IsUnknown())
            {
                return false;
            }
            // Convert.ToInt32 rounds halves to the even integer, so 1234.5 is stored as 1234 and
            // 1235.5 as 1236. Values outside the Int32 range throw.
            int infoTmp = System.Convert.ToInt32(info * unitCoeff); 
            return SetStringInfo(objectInfoId, infoTmp.ToString());
        }

        public bool GetBooleanInfo(SceneInfo objinfo_id)
        {
            if (IsUnknown())
            {
                return false;
            }
            string info = GetStringInfo(objinfo_id);
            if (string.IsNullOrEmpty(info))
            {
                return false;
            }
            return StringTools.Convert.ToBoolean(info);
        }

        public int GetInteger32Info(SceneInfo objinfo_id)
        {
            if (IsUnknown())
            {
                return 0;
            }
            string info = GetStringInfo(objinfo_id);
            if (string.IsNullOrEmpty(info))
            {
                return 0;
            }
            // A value that is not an integer, such as "12.5", throws FormatException here and is
            // not caught.
            return System.Convert.ToInt32(info);
        }

        public double GetDoubleinfo(SceneInfo objinfo_id)
        {
            if (IsUnknown())
            {
                return 0.0d;
            }
            string info = GetStringInfo(objinfo_id);
            if (string.IsNullOrEmpty(info))
            {
                return 0.0d;
            }
            return StringTools.Convert.ToDouble(info);
        }

        public bool SetDoubleInfo(SceneInfo info_type, Double value)
        {
            if (IsUnknown())
            {
                return false;
            }
            // Writes the number with double.ToString under the current culture, so a comma culture
            // writes "1,5" for 1.5.
            return SetStringInfo(info_type, value.ToString());
        }

        public bool SetInteger32Info(SceneInfo info_type, int value)
        {
            if (IsUnknown())
            {
                return false;
            }
            return SetStringInfo(info_type, value.ToString());
        }

        public ObjectEventMask StopEventPropagate()
        {
            // Replaces the scene event mask with OBJECT_EVENT and returns the mask that was there
            // before. The caller must pass that value back to RestoreEventPropagate.
            return SceneSetEventMask(ObjectEventMask.OBJECT_EVENT);
        }

        public ObjectEventMask RestoreEventPropagate(ObjectEventMask event_mask)
        {
            return SceneSetEventMask(event_mask);
        }

        public bool SetStringInfo(SceneInfo info_type, string info)
        {
            if (IsUnknown())
            {
                return false;
            }
            // Swaps the event mask around the host write and restores it right after. Exceptions
            // are not caught, so a throw from SceneSetInfo would leave the swapped mask in place.
            ObjectEventMask event_mask = StopEventPropagate();
            bool res = SceneSetInfo(info, info_type);
            RestoreEventPropagate(event_mask);
            return res;
        }

        public string GetStringInfo(SceneInfo objinfo_id)
        {
            if (IsUnknown())
            {
                return string.Empty;
            }
            return SceneGetInfo(objinfo_id);
        }

        /// <summary>
        /// Has the same guard and host call as GetStringInfo, so both names return identical
        /// results.
        /// </summary>
        public string GetStringinfo(SceneInfo objinfo_id)
        {
            if (IsUnknown())
            {
                return string.Empty;
            }
            return SceneGetInfo(objinfo_id);
        }
    }
}
