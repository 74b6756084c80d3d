/*
 * Extends the SDK scene with typed getters and setters over its string-based info channel. It also
 * converts between scene units and millimetres, classifies view modes and edits through the
 * selection. Reads go through GetStringInfo and return a neutral value (empty, 0, false or -1)
 * when the scene is unknown or the info is empty. Writes go through SetStringInfo, which turns the
 * event mask off for the write and restores it afterwards. Scene2MillimeterCoeff, built from
 * UNITVALUE and UNITDIVISIONSNB, drives Dimension and the millimetre conversions AppliComponent
 * uses. Operations that need a temporary selection or view mode save the current one and restore
 * it before returning.
 */
using ALVIMEX.FilterBuilder;
using ALVIMEX.InSitu.Ini;
using ALVIMEX.Maths;
using ALVIMEX.SDK;
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;

namespace ALVIMEX.SDKComponent
{
    public class SceneComponent : ALVIMEX.SDK.Scene
    {
        #region [Constructeur]
        public SceneComponent()
            : base()
        {
        }

        ~SceneComponent()
        {
        }
        #endregion

        /// <summary>
        /// True only for the five vector view modes listed. Every other mode, including the OpenGL
        /// and final photo modes, gives false.
        /// </summary>
        public static bool IsVectorial(SDK.SceneEnum.ViewMode viewMode)
        {
            return viewMode == SDK.SceneEnum.ViewMode.TOP || viewMode == SDK.SceneEnum.ViewMode.VECTELEVATION ||
                   viewMode == SDK.SceneEnum.ViewMode.VECTREALELEVATION || viewMode == SDK.SceneEnum.ViewMode.VECTWIRE ||
                   viewMode == SDK.SceneEnum.ViewMode.VECTREAL;
        }

        /// <summary>
        /// True for the OpenGL modes and FINALPHOTO. No mode appears in both this list and the one
        /// in IsVectorial.
        /// </summary>
        public static bool IsBitmap(SDK.SceneEnum.ViewMode viewMode)
        {
            return viewMode == SDK.SceneEnum.ViewMode.OGLWIRE || viewMode == SDK.SceneEnum.ViewMode.OGLHIDDENFACES ||
                   viewMode == SDK.SceneEnum.ViewMode.OGLREAL ||
                   viewMode == SDK.SceneEnum.ViewMode.OGLPHOTO || viewMode == SDK.SceneEnum.ViewMode.OGLPHOTOVR ||
                   viewMode == SDK.SceneEnum.ViewMode.FINALPHOTO;
        }

        /// <summary>
        /// True for any mode in either list. Modes in neither list give false.
        /// </summary>
        public static bool IsBitmapOrVectorial(SDK.SceneEnum.ViewMode viewMode)
        {
            if (IsBitmap(viewMode))
                return true;
            if (IsVectorial(viewMode))
                return true;
            return false;
        }

        #region [Methode interne]

        /// <summary>
        /// Counts seconds from the Unix epoch taken as local wall time, with no UTC conversion. For
        /// example, 86400 gives local midnight one day after the epoch.
        /// </summary>
        private DateTime GetDateTimeFromSeconds(long seconds)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return dt.AddSeconds(seconds);
        }
        #endregion

        #region [Methode Model]
        [Category("SceneInfo")]
        [Description("SaveTime")]
        public DateTime SaveTime
        {
            get
            {
                // An unknown scene or empty info gives 0 seconds, so the epoch itself is returned
                // rather than an error.
                return GetDateTimeFromSeconds(GetInteger32Info(SDK.SceneEnum.SceneInfo.TIME_SAVE_LONG));
            }
            private set
            { }
        }

        [Category("SceneInfo")]
        [Description("UpdateTime")]
        public DateTime UpdateTime
        {
            get
            {
                return GetDateTimeFromSeconds(GetInteger32Info(SDK.SceneEnum.SceneInfo.TIME_UPDATE_LONG));
            }
            private set
            { }
        }
        [Category("SceneInfo")]
        [Description("FilePath")]
        public string FilePath
        {
            get
            {
                return GetStringInfo(SDK.SceneEnum.SceneInfo.FILENAMEWITHPATH);
            }
            private set
            { }
        }
        [Browsable(false)]
        public double Millimeter2SceneCoeff
        {
            get
            {
                // Reciprocal of Scene2MillimeterCoeff, so a coefficient of 0.1 gives 10.
                return 1.0 / Scene2MillimeterCoeff;
            }
            private set
            { }
        }

        [Category("Units")]
        [Description("Scene2MillimeterCoeff")]
        public double Scene2MillimeterCoeff
        {
            get
            {
                // Unit value divided by the number of divisions, each defaulting to 1.0 when
                // empty. UNITVALUE 1 with 10 divisions gives 0.1.
                return (Scene2UnitValue / SceneUnitDivisionsNb);
            }
            private set
            { }
        }

        [Category("Units")]
        [Description("SceneUnitDivisionsNb")]
        public double SceneUnitDivisionsNb
        {
            get
            {
                string divStr = SceneGetInfo(SDK.SceneEnum.SceneInfo.UNITDIVISIONSNB);
                if (String.IsNullOrEmpty(divStr))
                    return 1.0;
                return ALVIMEX.StringTools.Convert.ToDouble(divStr);
            }
            private set
            { }
        }

        [Category("Units")]
        [Description("Scene2UnitValue")]
        public double Scene2UnitValue
        {
            get
            {
                string unit = SceneGetInfo(SDK.SceneEnum.SceneInfo.UNITVALUE);
                if (String.IsNullOrEmpty(unit))
                    return 1.0;
                return ALVIMEX.StringTools.Convert.ToDouble(unit);
            }
            private set
            { }
        }


        [Category("Info")]
        [Description("Dimension")]
        public Vec2d ToUpperLeft
        {
            get
            {
                // Moves from the scene centre to its upper-left corner with y pointing up. A 600
                // by 400 dimension gives (-300, 200).
                Vec2d dim = Dimension;
                return new Vec2d(-0.5 * dim.x, 0.5 * dim.y);
            }
            private set
            { }
        }
        [Category("Info")]
        [Description("Dimension")]
        public Vec2d Dimension
        {
            get
            {
                // The raw integer DIMX/DIMY size is converted with Scene2MillimeterCoeff. An
                // unknown scene gives a 0 by 0 size.
                Vec2i dim = GetInternalDimension();

                return (ALVIMEX.Maths.Convert.ToVec2f(dim, Scene2MillimeterCoeff));

            }
            private set
            { }

        }

        [Category("Info")]
        [Description("Modified")]
        public bool Modified
        {
            get
            {
                return GetBooleanInfo(ALVIMEX.SDK.SceneEnum.SceneInfo.MODIFIED);
            }
            private set
            { }
        }

        [Category("Info")]
        [Description("LanguageCode")]
        public string LanguageCode
        {
            get
            {
                return SceneGetInfo(ALVIMEX.SDK.SceneEnum.SceneInfo.LANGUAGECODE);
            }
            private set
            { }
        }

        private ALVIMEX.Maths.Vec2i GetInternalDimension()
        {
            ALVIMEX.Maths.Vec2i size = new ALVIMEX.Maths.Vec2i();

            size.xi = GetInteger32Info(ALVIMEX.SDK.SceneEnum.SceneInfo.DIMX);
            size.yi = GetInteger32Info(ALVIMEX.SDK.SceneEnum.SceneInfo.DIMY);

            return size;

        }

        /// <summary>
        /// Writes each axis separately, so each write gets its own event-mask suppression, and a
        /// failure on one axis does not undo the other.
        /// </summary>
        private void SetInternalDimension(Vec2i internalDimension)
        {
            SetInteger32Info(ALVIMEX.SDK.SceneEnum.SceneInfo.DIMX, internalDimension.xi);
            SetInteger32Info(ALVIMEX.SDK.SceneEnum.SceneInfo.DIMY, internalDimension.yi);
        }
        #endregion

        #region [Method Component]
        /// <summary>
        /// An empty id list clears the selection.
        /// </summary>
        public bool DeselectAll()
        {
            return SelectionSetList(string.Empty);
        }

        public void SetReferenceFromObject(ALVIMEX.Model.Article article, bool bUseArticleZ = false)
        {
            // Does nothing for an unknown scene. A null article clears the reference instead of
            // setting one.
            if (IsUnknown())
                return;
            if (article != null) // set scene reference/cotation
            {
                SceneSetReferenceFromObject(article.ObjectId, bUseArticleZ);
            }
            else
            {
                ResetSceneReference();
            }
        }

        public void ResetSceneReference()
        {
            // All four reference values are set to zero.
            SceneSetReference(0, 0, 0, 0);
        }

        public bool DeleteArticleList(ALVIMEX.Model.Articles article_list)
        {
            // An empty list returns false without touching the selection.
            if (article_list.Count == 0)
                return false;
            return DeleteFromIdList(article_list.ToIds());
        }

        /// <summary>
        /// Deletes by borrowing the selection. The current selection is saved and replaced by the
        /// ids, EditDelete runs only if that selection was accepted, and the saved selection is put
        /// back on both paths. The result reports whether the ids could be selected, not whether
        /// the delete succeeded.
        /// </summary>
        public bool DeleteFromIdList(string ids)
        {
            string save = SelectionGetList();
            DeselectAll();
            bool res = SelectionSetList(ids);
            if (res)
            {
                EditDelete();
            }
            SelectionSetList(save);
            return res;
        }

        /// <summary>
        /// Reads the 2D bounds for the given view mode by switching to it and switching back before
        /// every return. The SDK returns "xmin,ymin,xmax,ymax", so "0,0,1200,800" fills the refs
        /// with 0, 0, 1200 and 800. Any other number of fields returns false and leaves the refs
        /// unchanged.
        /// </summary>
        public bool GetBndBox2d(ALVIMEX.SDK.SceneEnum.ViewMode viewMode, ref double xmin, ref double ymin, ref double xmax, ref double ymax)
        {
            if (this.IsUnknown())
            {
                return false;
            }
            ALVIMEX.SDK.SceneEnum.ViewMode origin = this.ViewGetMode();
            this.ViewSetMode(viewMode);
            string res = this.ViewGet2DBounds();

            string[] values = res.Split(new char[] { ',' });
            if (values.Length != 4)
            {
                this.ViewSetMode(origin);
                return false;
            }
            xmin = ALVIMEX.StringTools.Convert.ToDouble(values[0]);
            ymin = ALVIMEX.StringTools.Convert.ToDouble(values[1]);
            xmax = ALVIMEX.StringTools.Convert.ToDouble(values[2]);
            ymax = ALVIMEX.StringTools.Convert.ToDouble(values[3]);
            this.ViewSetMode(origin);
            return true;
        }

        /// <summary>
        /// Get after apply unit
        /// </summary>
        public double GetDimension(ALVIMEX.SDK.SceneEnum.SceneInfo objectInfoId, double unitCoeff)
        {
            if (IsUnknown())
                return -1;
            string info = GetStringInfo(objectInfoId);
            if (String.IsNullOrEmpty(info))
                return -1;
            // Multiplies the raw info by the coefficient and rounds to one decimal, so 1234 × 0.1
            // gives 123.4. The -1 returned above marks an unknown scene or empty info.
            return Math.Round(ALVIMEX.StringTools.Convert.ToDouble(info) * unitCoeff, 1);
        }

        /// <summary>
        /// set after apply unit
        /// </summary>
        public bool SetDimension(ALVIMEX.SDK.SceneEnum.SceneInfo objectInfoId, double info, double unitCoeff)
        {
            if (IsUnknown())
                return false;
            // Reverse of GetDimension, so 500 with coefficient 10 gives 5000. Convert.ToInt32
            // rounds halves to even (12.5 becomes 12) and throws OverflowException beyond the
            // Int32 range.
            Int32 studioDimension = System.Convert.ToInt32(info * unitCoeff);
            return SetStringInfo(objectInfoId, studioDimension.ToString());
        }


        /// <summary>
        /// False for an unknown scene or empty info. Otherwise the string is parsed by
        /// StringTools.Convert.ToBoolean.
        /// </summary>
        public bool GetBooleanInfo(ALVIMEX.SDK.SceneEnum.SceneInfo objinfo_id)
        {
            if (IsUnknown())
                return false;
            string res = GetStringInfo(objinfo_id);
            if (String.IsNullOrEmpty(res))
                return false;
            return ALVIMEX.StringTools.Convert.ToBoolean(res); 
        }

        public Int32 GetInteger32Info(ALVIMEX.SDK.SceneEnum.SceneInfo objinfo_id)
        {
            if (IsUnknown())
                return 0;
            string res = GetStringInfo(objinfo_id);
            if (String.IsNullOrEmpty(res))
                return 0;
            // Convert.ToInt32 on a string accepts only integer text, so "12.5" throws
            // FormatException here.
            return System.Convert.ToInt32(res);
        }

        public double GetDoubleinfo(ALVIMEX.SDK.SceneEnum.SceneInfo objinfo_id)
        {
            if (IsUnknown())
                return 0.0;
            string res = GetStringInfo(objinfo_id);
            if (String.IsNullOrEmpty(res))
                return 0.0;
            return ALVIMEX.StringTools.Convert.ToDouble(res);
        }

        public bool SetDoubleInfo(ALVIMEX.SDK.SceneEnum.SceneInfo info_type, double value)
        {
            if (IsUnknown())
                return false;
            return SetStringInfo(info_type, value.ToString());
        }

        public bool SetInteger32Info(ALVIMEX.SDK.SceneEnum.SceneInfo info_type, Int32 value)
        {
            if (IsUnknown())
                return false;
            return SetStringInfo(info_type, value.ToString());
        }

        /// <summary>
        /// Turns all object events off and returns whatever SceneSetEventMask gives back.
        /// SetStringInfo keeps that value as the mask to restore.
        /// </summary>
        public ALVIMEX.SDK.SceneEnum.ObjectEventMask StopEventPropagate()
        {
            System.Diagnostics.Debug.WriteLine("StopEventPropagate");
            return SceneSetEventMask(SDK.SceneEnum.ObjectEventMask.NONE);
        }

        /// <summary>
        /// Reinstates the mask that StopEventPropagate returned.
        /// </summary>
        public ALVIMEX.SDK.SceneEnum.ObjectEventMask RestoreEventPropagate(SDK.SceneEnum.ObjectEventMask event_mask)
        {
            System.Diagnostics.Debug.WriteLine("RestoreEventPropagate");
            return SceneSetEventMask(event_mask);
        }

        public bool SetStringInfo(ALVIMEX.SDK.SceneEnum.SceneInfo info_type, string info)
        {
            if (IsUnknown())
                return false;
            // Events are suppressed so that setting an info value does not propagate object
            // events. The saved mask is restored even when the write returns false.
            SDK.SceneEnum.ObjectEventMask old_mask = StopEventPropagate();
            System.Diagnostics.Debug.WriteLine("SetStringInfo({0}, {1})", info, info_type);
            bool res = SceneSetInfo(info, info_type);
            RestoreEventPropagate(old_mask);
            return res;
        }

        /// <summary>
        /// An unknown scene yields an empty string without calling the SDK.
        /// </summary>
        public string GetStringInfo(ALVIMEX.SDK.SceneEnum.SceneInfo objinfo_id)
        {
            if (IsUnknown())
                return string.Empty;
            return SceneGetInfo(objinfo_id);
        }

        /// <summary>
        /// Behaves the same as GetStringInfo.
        /// </summary>
        public string GetStringinfo(ALVIMEX.SDK.SceneEnum.SceneInfo objinfo_id)
        {
            if (IsUnknown())
                return string.Empty;
            return SceneGetInfo(objinfo_id);
        }

        #endregion



    }
}
