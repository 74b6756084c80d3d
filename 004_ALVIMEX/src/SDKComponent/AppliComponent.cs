/*
 * Extends the SDK application object with a scene wrapper and typed helpers for user rights,
 * directories, plugins, article queries and catalog unit conversion. The constructor creates one
 * SceneComponent and installs it as the base Scene, so members that read Scene and members that
 * read SceneComponent act on the same object. Directory getters build paths from SDK info strings,
 * and the INI-backed ones rebuild their reader from SpaceIniFilePath on each call. Article queries
 * walk the scene or its selection by index and wrap each object id in an Article. Catalog unit
 * coefficients are computed on demand and recorded per catalog name in a public dictionary.
 */
using ALVIMEX.FilterBuilder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using ALVIMEX.Model;
using ALVIMEX.SDK;
using ALVIMEX.InSitu.Ini;
using ALVIMEX.Config;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace ALVIMEX.SDKComponent
{
    [DefaultProperty("Appli")]
    public class AppliComponent : ALVIMEX.SDK.Appli
    {
        private SceneComponent _scene;
        public SceneComponent SceneComponent
        {
            get
            {
                return _scene;
            }
        }

        /// <summary>
        /// Builds the scene wrapper before anything reads Scene, and starts the empty per-catalog
        /// coefficient dictionary that Catalog2MillimeterCoeff fills.
        /// </summary>
        public AppliComponent()
            : base()
        {
            _scene = new SceneComponent();
            // Installing the wrapper as the base Scene makes Scene and SceneComponent the same
            // instance, so calls through either one share state.
            this.Scene = _scene;
            myCatalogUnit2MillimeterCoefficientDict = new Dictionary<string, double>();
        }

        ~AppliComponent()
        {
        }

        /// <summary>
        /// Returns the current user's attribute bit field, or 0 when there is no current user or
        /// the attribute string is empty.
        /// </summary>
        public int UserRights()
        {
            string sUserIdent = GetCurrentUserIdent();
            if (!String.IsNullOrEmpty(sUserIdent))
            {
                int nRank = GetUserRankFromIdent(sUserIdent);
                string stringRight = UserGetInfo(nRank, ALVIMEX.SDK.AppliEnum.UserInfo.ATTRIBUTS);
                if (!String.IsNullOrEmpty(stringRight))
                {
                    // The attribute string is read as hexadecimal, so "1F" gives 31. A non-hex
                    // string makes int.Parse throw, and nothing here catches it.
                    int right = int.Parse(stringRight, System.Globalization.NumberStyles.HexNumber);
                    return right;
                }
            }
            return 0;
        }

        public bool UserIsAdministrator()
        {
            int user_right = UserRights();
            // Only bit 0 is tested, so rights 0x1F and 0x01 both mean administrator while 0x1E
            // does not.
            return (user_right & 0x0000001) > 0;
        }
        #region [Model ALVIMEX.Model ]

        [Category("Scene")]
        [Description("ActiveArticle")]
        public ALVIMEX.Model.Article ActiveArticle
        {
            get
            {
                Int32 objectId = Scene.SceneGetActiveObjectId();
                // Even with no active object (-1) an Article is returned, never null, so callers
                // must check its id rather than test for null.
                if (objectId == -1) return new ALVIMEX.Model.Article(this, -1);

                return new ALVIMEX.Model.Article(this, objectId);
            }
            private set
            { }
        }

        [Category("Scene")]
        [Description("SceneDimX")]
        public double SceneDimX
        {
            get
            {
                // GetDimension multiplies the raw DIMX value by the inverse of
                // Millimeter2SceneCoeff, which is Scene2MillimeterCoeff. DIMX 5000 with unit value
                // 1 and 10 divisions gives 5000 × 0.1 = 500.0. The result is -1 when the scene is
                // unknown or the info is empty.
                return SceneComponent.GetDimension(ALVIMEX.SDK.SceneEnum.SceneInfo.DIMX, 1.0 / SceneComponent.Millimeter2SceneCoeff);
            }
            private set
            { }
        }
        [Category("Scene")]
        [Description("SceneDimY")]
        public double SceneDimY
        {
            get
            {
                // Same conversion as SceneDimX, applied to DIMY.
                return SceneComponent.GetDimension(ALVIMEX.SDK.SceneEnum.SceneInfo.DIMY, 1.0 / SceneComponent.Millimeter2SceneCoeff);
            }
            private set
            { }
        }



        [Category("Scene")]
        [Description("SceneFilePath")]
        public string SceneFilePath
        {
            get
            {
                return Scene.SceneGetInfo(SDK.SceneEnum.SceneInfo.FILENAMEWITHPATH);
            }
            private set
            { }
        }


        [Category("Scene")]
        [Description("SceneName")]
        public string SceneName
        {
            get
            {
                return Scene.SceneGetInfo(SDK.SceneEnum.SceneInfo.NAME);
            }
            private set
            { }
        }

        #endregion

        #region [Appli ]


        [Category("Appli")]
        [Description("Language")]
        public string Language
        {
            get
            {
                return GetLanguage();
            }
        }

        [Category("Appli")]
        [Description("ExeDir")]
        public string ExeDir
        {
            get
            {
                string path = AppliGetInfo(ALVIMEX.SDK.AppliEnum.Info.EXE_DIR);
                // Drops one trailing backslash so callers can append further segments, turning
                // "dir\" into "dir".
                if (path.EndsWith(@"\"))
                {
                    path = path.Remove(path.Length - 1);
                }
                return path;
            }
        }

        [Category("Appli")]
        [Description("SpaceIniFilePath")]
        public string SpaceIniFilePath
        {
            get
            {
                // Combines the raw SDK executable directory with SPACE.INI and returns the
                // combined path when it is non-empty.
                string exePath = AppliGetInfo(ALVIMEX.SDK.AppliEnum.Info.EXE_DIR);
                string inipath = System.IO.Path.Combine(exePath, "SPACE.INI");
                if (!String.IsNullOrEmpty(inipath)) //Cas Sdk
                    return inipath;

                //Si le chemin n'est pas trouvé avec le SDK, on le determine manuellement
                inipath = string.Empty;
                string sExeDir = ExeDir;
                if (!System.IO.Directory.Exists(sExeDir))
                    return inipath;

                inipath = System.IO.Path.Combine(sExeDir, ALVIMEX.InSitu.Ini.Const.FileNameSpaceIni);
                return inipath;
            }
        }

        [Category("Appli")]
        [Description("ScenesDir")]
        public string ScenesDir
        {
            get
            {

                return AppliGetInfo(ALVIMEX.SDK.AppliEnum.Info.SCENES_DIR);
            }
        }

        [Category("Appli")]
        [Description("CatalogDir")]
        public string CatalogDir
        {
            get
            {
                return AppliGetInfo(ALVIMEX.SDK.AppliEnum.Info.CATALOGS_DIR);
            }
        }

        [Category("Appli")]
        [Description("DocDir")]
        public string DocDir
        {
            get
            {
                // A new IniFile is built on every read, so nothing is cached between calls.
                return ALVIMEX.InSitu.Ini.Reader.DocDir(new IniFile(SpaceIniFilePath));
            }
        }

        [Category("Appli")]
        [Description("DocDirMulti")]
        public string DocDirMulti
        {
            get
            {
                // Same per-call IniFile construction as DocDir, read through the multi-directory
                // reader.
                return ALVIMEX.InSitu.Ini.Reader.DocDirMulti(new IniFile(SpaceIniFilePath));
            }
        }



        [Category("Appli")]
        [Description("ScriptsDir")]
        public string ScriptsDir
        {
            get
            {
                // The path is ExeDir\Scripts. The result of DirPathExists is ignored, and the path
                // is returned either way.
                string[] tmp = new string[] { ExeDir, "Scripts" };
                string res = System.IO.Path.Combine(tmp);

                ALVIMEX.IO.Path.DirPathExists(res, false);
                return res;
            }
        }
        /// <summary>
        /// Returns CatalogDir\Cache\&lt;catalogFileName&gt;, or null for a null or empty name. Like
        /// ScriptsDir, it calls DirPathExists and returns the path whatever that result is.
        /// </summary>
        public string GetResourceCacheDir(string catalogFileName)
        {
            if (String.IsNullOrEmpty(catalogFileName))
                return null;
            string[] dirCache = new string[] { CatalogDir, "Cache", catalogFileName };
            string res = System.IO.Path.Combine(dirCache);

            ALVIMEX.IO.Path.DirPathExists(res, false);
            return res;
        }
        /// <summary>
        /// Appends .cat to the name, so "Base" gives CatalogDir\Base.cat. A null or empty name
        /// gives an empty string rather than null, unlike GetResourceCacheDir.
        /// </summary>
        public string GetCatalogFilePath(string catalogFileName)
        {
            if (String.IsNullOrEmpty(catalogFileName))
                return string.Empty;
            string[] filecatPath = new string[] { CatalogDir, catalogFileName + ".cat" };
            string res = System.IO.Path.Combine(filecatPath);
            return res;
        }

        public IWin32Window GetNativeIWin32Window()
        {
            // The host passes its window handle as a call parameter, and the handle is read
            // through Int32 before it becomes an IntPtr.
            Int32 resourceParam = Convert.ToInt32(GetCallParamsInfo(AppliEnum.CallParamId.HWND));
            IntPtr res = (IntPtr)resourceParam;
            // FromHandle returns the managed Control that owns the handle, or null when the window
            // is not a WinForms control of this process.
            IWin32Window win32window = Control.FromHandle(res);
            // Sous Mono, Form.Show(owner) ne prend pour propriétaire qu'un Control de ce domaine : sinon, pas de fenêtre propriétaire
            if (win32window != null || Type.GetType("Mono.Runtime") != null)
                return win32window;

            // For a native window, the raw handle is wrapped so WinForms dialogs can still take it
            // as their owner.
            return new OwnerWindow(res);
        }

        /// <summary>
        /// Minimal IWin32Window that only exposes a raw handle. It neither owns nor closes the
        /// window.
        /// </summary>
        private sealed class OwnerWindow : IWin32Window
        {
            private readonly IntPtr _handle;
            public OwnerWindow(IntPtr handle) { _handle = handle; }
            public IntPtr Handle { get { return _handle; } }
        }
        #endregion

        #region [Method applicatif]
        /// <summary>
        /// Succeeds at once when the SDK already reports valid. Otherwise a missing licence shows a
        /// message box and returns false, and a present licence falls back to a second IsValid
        /// check.
        /// </summary>
        public bool Start(Int32 iCallParamsBlock)
        {
            if (IsValid())
            {
                return true;
            }
            if (!IsLicenceValid())
            {
                MessageBox.Show("ALVIMEX.SDK can't detect a valid licence (hardware key or hours)");
                return false;
            }

            return IsValid();

        }

        public bool End()
        {
            return true;
        }
        public bool IsPluginEnabled(string fileName)
        {
            // A rank of -1 means no plugin has that file name, which is reported as not enabled.
            // The rank is looked up again for the actual query.
            if (GetPluginRankFromFileName(fileName) == -1)
            {
                return false;
            }
            string res = PluginGetInfo(GetPluginRankFromFileName(fileName), AppliEnum.PluginInfo.IS_ENABLED);
            return ALVIMEX.StringTools.Convert.ToBoolean(res);

        }

        /// <summary>
        /// Same rank lookup as IsPluginEnabled, but reads IS_LOADED instead of IS_ENABLED.
        /// </summary>
        public bool IsPluginLoaded(string fileName)
        {
            if (GetPluginRankFromFileName(fileName) == -1)
            {
                return false;
            }
            string res = PluginGetInfo(GetPluginRankFromFileName(fileName), AppliEnum.PluginInfo.IS_LOADED);
            return ALVIMEX.StringTools.Convert.ToBoolean(res);
        }

       

        public bool SetPluginEnabled(string moduleName, bool bTrueOrFalse)
        {
            if (GetPluginRankFromFileName(moduleName) == -1)
            {
                return false;
            }

            // Writes the enabled flag as "1" or "0" and returns the SDK's write result. The method
            // also returns false when the plugin is not found.
            return PluginSetInfo(GetPluginRankFromFileName(moduleName), bTrueOrFalse == true ? @"1" : @"0", AppliEnum.PluginInfo.IS_ENABLED);
        }
        #endregion

        #region [Methode Model]

        public ALVIMEX.Model.Articles GetArticleList(ALVIMEX.FilterBuilder.FilterClauseDict filter)
        {
            // The filter must not be null. It is turned into the SDK clause format, and the
            // matching ids come back as one string.
            string sObjectIdList = Scene.SceneGetObjectIdList(null, filter.ToFilterClause());
            // An empty id list yields null rather than an empty Articles, so callers must
            // null-check.
            if (string.IsNullOrEmpty(sObjectIdList))
                return null;
            return new Articles(this, sObjectIdList);
        }

        /// <summary>
        /// Walks every scene object by index, skipping children when bFilterHasParent is true. An
        /// object is kept unless a non-empty regex fails to match its non-empty info field.
        /// Regex.Match is unanchored, so "ABC" matches "X_ABC_2". Objects whose info is empty are
        /// kept without testing the pattern.
        /// </summary>
        public ALVIMEX.Model.Articles GetArticleList(SceneEnum.ObjectInfo info, bool bFilterHasParent = true, string catalogNameRegExp = "")
        {
            ALVIMEX.Model.Articles ret = new Articles();
            int objectsNb = Scene.SceneGetObjectsNb();
            for (int index = 0; index < objectsNb; ++index)
            {
                ALVIMEX.Model.Article curArticle = new ALVIMEX.Model.Article(this, Scene.SceneGetObjectId(index));
                if (bFilterHasParent && curArticle.HasParent())
                    continue;
                if (!String.IsNullOrEmpty(catalogNameRegExp) && (!String.IsNullOrEmpty(curArticle.GetStringInfo(info))))
                {
                    Match matchField = Regex.Match(curArticle.GetStringInfo(info), catalogNameRegExp);
                    if (!matchField.Success)
                    {
                        // A non-matching object is still kept when its Type is 17.
                        if (curArticle.Type == 17)
                        {
                            ret.Add(curArticle);
                        }
                        continue;
                    }
                }
                ret.Add(curArticle);

            }


            return ret;
        }

        public ALVIMEX.Model.Articles GetSelectActiveList()
        {
            ALVIMEX.Model.Articles articleList = new Articles();
            int nbSelect = Scene.SelectionGetObjectsNb();
            for (int index = 0; index < nbSelect; ++index)
            {
                ALVIMEX.Model.Article curArticle = new ALVIMEX.Model.Article(this, Scene.SelectionGetObjectId(index));
                // Selection entries that resolve to id -1 are skipped.
                if (curArticle.ObjectId == -1)
                    continue;

                // Objects with an empty Ref and objects of Type 17 are left out of the result.
                if ((String.IsNullOrEmpty(curArticle.Ref)) | (curArticle.Type == 17))
                    continue;
                articleList.Add(curArticle);
            }

            return articleList;
        }

        #endregion

        #region [Methodes ]

        /// <summary>
        /// Reciprocal of Catalog2MillimeterCoeff, so a catalog in inches (25.4) gives about
        /// 0.03937.
        /// </summary>
        public double Millimeter2CatalogCoeff(string catalogFileName)
        {
            return 1.0 / Catalog2MillimeterCoeff(catalogFileName);
        }

        public double Catalog2MillimeterCoeff(string catalogFileName)
        {

            double dUnit2MillimeterCoeff;
            try
            {

                double sceneUnit = SceneComponent.Scene2UnitValue;

                
                // A null name throws on ToUpper, and the catch below turns that into a return of
                // 1.0.
                if (catalogFileName.ToUpper()=="SYSTEM"|| catalogFileName.ToUpper()== "@TX_PAL")
                {
                    myCatalogUnit2MillimeterCoefficientDict[catalogFileName] = sceneUnit;
                    return sceneUnit;
                }

                string unitStr = CatalogGetInfo(catalogFileName, ALVIMEX.SDK.CatalogEnum.InfoId.UNITRANK);
                if (String.IsNullOrEmpty(unitStr))
                {
                    myCatalogUnit2MillimeterCoefficientDict[catalogFileName] = sceneUnit;
                    return sceneUnit;
                }

                // A non-numeric rank throws here and also ends in the catch, returning 1.0 without
                // recording anything.
                int unit = Convert.ToInt32(unitStr);
                double coefficientMilimeter = 1.0;
                // Ranks outside 0 to 12 keep the initial 1.0 and are still recorded.
                switch (unit)
                {
                    case 0: // Millimeter
                        coefficientMilimeter = 1;
                        break;
                    case 1: // Centimeter, one decimal
                        coefficientMilimeter = 10;
                        break;
                    case 2: // Inch, decimal
                        coefficientMilimeter = 25.4;
                        break;
                    case 3: // Inch, 1/32
                        coefficientMilimeter = 25.4;
                        break;
                    case 4: // Inch, 1/16
                        coefficientMilimeter = 25.4;
                        break;
                    case 5: // Inch, 1/8
                        coefficientMilimeter = 25.4;
                        break;
                    case 6: // Meter
                        coefficientMilimeter = 1;
                        break;
                    case 7: // Hundred
                        coefficientMilimeter = 1;
                        break;
                    case 8: // 10's
                        coefficientMilimeter = 0.1;
                        break;
                    case 9: // 100's
                        coefficientMilimeter = 0.01;
                        break;
                    case 10: // Variable 10th
                        coefficientMilimeter = 10;
                        break;
                    case 11: // Variable 100th
                        coefficientMilimeter = 100;
                        break;
                    case 12: // 1
                        coefficientMilimeter = 1;
                        break;
                }

                // Each call overwrites the entry, so the dictionary holds the last value computed
                // for each name.
                myCatalogUnit2MillimeterCoefficientDict[catalogFileName] = coefficientMilimeter;


                return coefficientMilimeter;

            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }

            return 1.0;
        }

        /// <summary>
        /// Filled only by Catalog2MillimeterCoeff and keyed by the catalog name in its original
        /// case, so "Base" and "BASE" are separate entries.
        /// </summary>
        public Dictionary<string, double> myCatalogUnit2MillimeterCoefficientDict;
        #endregion




    }
}
