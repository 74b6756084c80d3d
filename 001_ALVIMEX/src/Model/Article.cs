/*
 * Wraps one scene object, identified by an integer id, and reads and writes its properties as
 * strings keyed by SceneEnum.ObjectInfo through CurrentAppli.Scene. Typed getters and setters
 * funnel into GetStringInfo and SetStringInfo. An id of -1 marks an unknown article: guarded
 * getters then return -1, 0, false or an empty string, and guarded setters return false without
 * calling the scene. Dimensions use the catalog coefficient and positions use the scene
 * coefficient to convert between millimetres and stored integers. Hierarchy queries build
 * FilterClauseDict where clauses and run them under a scene reference set from this object, which
 * is reset afterwards.
 */
using ALVIMEX.FilterBuilder;
using ALVIMEX.Maths;
using ALVIMEX.SDK;
using ALVIMEX.SDKComponent;
using ALVIMEX.StringTools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ALVIMEX.Model
{
    /// <summary>
    /// Represents a block in the scene
    /// </summary>
    [DefaultPropertyAttribute(nameof(Article))]
    public class Article : Component
    {
        #region Properties

        /// <summary>
        /// Scene component of appli
        /// </summary>
        [Browsable(false)]
        public AppliComponent CurrentAppli { get; private set; }

        /// <summary>
        /// Catalog name
        /// </summary>
        [Category("Catalog")]
        [Description("CatalogName")]
        public string CatalogName
        {
            // Goes through GetStringInfo, so an unknown article yields an empty string instead of
            // a scene call.
            get { return GetStringInfo(SceneEnum.ObjectInfo.CATALOG); }
        }

        /// <summary>
        /// Catalog file name
        /// </summary>
        public string CatalogFileName
        {
            // The same value keys the lazy lookup in Millimeter2CatalogCoeff and is the first half
            // of BuildBlockCodeFilter.
            get { return GetStringInfo(SceneEnum.ObjectInfo.CATALOGFILENAME); }
        }

        /// <summary>
        /// Catalog code
        /// </summary>
        [Category("Catalog")]
        [Description("CatalogCode")]
        public string CatalogCode
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.CATALOGCODE); }
        }

        /// <summary>
        /// Parent of object
        /// </summary>
        [Category("Hierarchy")]
        [Description("Parent")]
        public Article Parent
        {
            get
            {
                // GetInteger32Info returns -1 for a stored -1, for an empty string and for an
                // unknown own id, so all three give a null Parent. Each read builds a fresh
                // wrapper, so compare results with Equals, which matches on ObjectId, rather than
                // by reference.
                int parentId = GetInteger32Info(SceneEnum.ObjectInfo.PARENTID);

                return parentId != -1
                    ? new Article(CurrentAppli, parentId)
                    : null;
            }
        }

        /// <summary>
        /// Block to whom this object was hosted
        /// </summary>
        [Category("Hierarchy")]
        [Description("Host")]
        public Article Host
        {
            get
            {
                // Same -1 convention as Parent. The new wrapper shares this article's
                // CurrentAppli.
                int hostId = GetInteger32Info(SceneEnum.ObjectInfo.HOSTID);

                return hostId != -1
                    ? new Article(CurrentAppli, hostId)
                    : null;
            }
            set
            {
                // Null is checked first, because the next branch dereferences value. Null clears
                // the host by writing "-1". Assigning an article with this article's own id is
                // ignored, so nothing is written. Writes go through SetStringInfo, so the object's
                // events are masked during the change.
                if (value == null)
                    SetStringInfo(SceneEnum.ObjectInfo.HOSTID, "-1");
                else if (this.ObjectId != value.ObjectId)
                {
                    SetStringInfo(SceneEnum.ObjectInfo.HOSTID, value.ObjectId.ToString());
                }
            }
        }

        /// <summary>
        /// Heading rank
        /// </summary>
        [Category("Bloc")]
        [Description("HeadingRank")]
        public int HeadingRank
        {
            // Reads -1 when unknown or unset, because of the GetInteger32Info fallback.
            get { return GetInteger32Info(SceneEnum.ObjectInfo.HEADINGRANK); }
        }

        /// <summary>
        /// Heading
        /// </summary>
        [Category("Bloc")]
        [Description("Heading")]
        public string Heading
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.HEADING); }
        }

        /// <summary>
        /// Block Code
        /// </summary>
        [Category("Bloc")]
        [Description("BlockCode")]
        public string BlockCode
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.BLOCCODE); }
        }

        /// <summary>
        /// Number which group elements of one block
        /// </summary>
        [Category("Bloc")]
        [Description("Number")]
        public int Number
        {
            // Text that is not an integer makes System.Convert.ToInt32 throw here.
            get { return GetInteger32Info(SceneEnum.ObjectInfo.NUMBER); }
            // SetInteger32Info reports success as a bool, but a property setter has to drop it, so
            // a write on an unknown article fails silently.
            set { SetInteger32Info(SceneEnum.ObjectInfo.NUMBER, value); }
        }

        /// <summary>
        /// Name
        /// </summary>
        [Category("Bloc")]
        [Description("Name")]
        public string Name
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.NAME); }
        }

        /// <summary>
        /// Topic Code
        /// </summary>
        [Category("Bloc")]
        [Description("Topic")]
        public int Topic
        {
            get { return GetInteger32Info(SceneEnum.ObjectInfo.TOPIC); }
        }

        /// <summary>
        /// Layer
        /// </summary>
        [Category("Bloc")]
        [Description("Layer")]
        public int Layer
        {
            // Same integer round trip as Number; the value is stored as its decimal text.
            get { return GetInteger32Info(SceneEnum.ObjectInfo.LAYER); }
            set { SetInteger32Info(SceneEnum.ObjectInfo.LAYER, value); }
        }

        /// <summary>
        /// Block Type
        /// </summary>
        [Category("Bloc")]
        [Description("Type")]
        public int Type
        {
            get { return GetInteger32Info(SceneEnum.ObjectInfo.TYPE); }
        }

        /// <summary>
        /// Block SubType
        /// </summary>
        [Category("Bloc")]
        [Description("SubType")]
        public int SubType
        {
            get { return GetInteger32Info(SceneEnum.ObjectInfo.SUBTYPE); }
        }

        /// <summary>
        /// Block Script
        /// </summary>
        [Category("Bloc")]
        [Description("Script")]
        public string Script
        {
            // Calls the scene directly without the IsUnknown guard, so an unknown article passes
            // -1 to ObjectGetScript.
            get { return CurrentAppli.Scene.ObjectGetScript(ObjectId); }
        }

        /// <summary>
        /// Block Description
        /// </summary>
        [Category("Bloc")]
        [Description("Description")]
        public string Description
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.DESCRIPTION); }
        }

        /// <summary>
        /// IsSelected
        /// </summary>
        [Category("Bloc")]
        [Description("Selected")]
        public bool IsSelected
        {
            // GetBooleanInfo returns true only for a stored 1, so 0, -1, an empty value or any
            // other integer all read as false.
            get { return GetBooleanInfo(SceneEnum.ObjectInfo.SELECTED); }
            set { SetBooleanInfo(SceneEnum.ObjectInfo.SELECTED, value); }
        }

        /// <summary>
        /// IsActive
        /// </summary>
        [Category("Bloc")]
        [Description("Active")]
        public bool IsActive
        {
            get { return GetBooleanInfo(SceneEnum.ObjectInfo.ACTIVE); }
            set { SetBooleanInfo(SceneEnum.ObjectInfo.ACTIVE, value); }
        }

        /// <summary>
        /// Checks whether open.
        /// </summary>
        [Category("Bloc")]
        [Description("IsOpen")]
        public virtual bool IsOpen
        {
            // Returns false for an unknown article before any scene read. The setter has no such
            // check, but SetBooleanInfo itself does nothing when the id is unknown.
            get { return !IsUnknown() && GetBooleanInfo(SceneEnum.ObjectInfo.OPEN); }
            set { SetBooleanInfo(SceneEnum.ObjectInfo.OPEN, value); }
        }

        /// <summary>
        /// Checks whether validates.
        /// </summary>
        [Category("Bloc")]
        [Description("IsValid")]
        public virtual bool IsValid
        {
            // Read-only here; validity is also used as a filter column by GetSubObjectList and
            // GetHostedList.
            get { return !IsUnknown() && GetBooleanInfo(SceneEnum.ObjectInfo.ISVALID); }
        }

        /// <summary>
        /// Checks whether .IsPlaced (ObjectInfo.ISPLACED)
        /// </summary>
        [Category("Bloc")]
        [Description(".IsPlaced (ObjectInfo.ISPLACED)")]
        public virtual bool IsPlaced
        {
            // ISPLACED is also the column that the bool overload of GetSubObjectList filters on.
            get { return GetBooleanInfo(SceneEnum.ObjectInfo.ISPLACED); }
            set { SetBooleanInfo(SceneEnum.ObjectInfo.ISPLACED, value); }
        }

        /// <summary>
        /// Get Var String property, eg:
        /// Debug
        /// </summary>
        [Category("Debug")]
        [Description("VarString")]
        public string VarString
        {
            get
            {
                // Unguarded scene call; an unknown article asks the scene about id -1.
                return CurrentAppli.Scene.ObjectGetVarString(ObjectId);
            }
        }

        /// <summary>
        /// This XML string represents all the properties of this object
        /// </summary>
        [Category("Debug")]
        [Description("XmlString")]
        public string XmlString
        {
            get
            {
                // Unguarded scene call, like VarString.
                return CurrentAppli.Scene.ObjectGetXmlString(ObjectId);
            }
        }

        /// <summary>
        /// Finish configuration property
        /// </summary>
        [Category("Debug")]
        [Description("Finishes")]
        public string Finishes
        {
            get
            {
                // Returns the same raw text that GetFinishes parses into its two arrays.
                return CurrentAppli.Scene.ObjectGetFinishesConfig(ObjectId);
            }
        }

        /// <summary>
        /// KeyRef: this property is only valid for an assembly
        /// </summary>
        [Category("Article")]
        [Description("KeyRef")]
        public string KeyRef
        {
            // Stored and read as plain text with no conversion.
            get { return GetStringInfo(SceneEnum.ObjectInfo.KEYREF); }
            set { SetStringInfo(SceneEnum.ObjectInfo.KEYREF, value); }
        }

        /// <summary>
        /// Number of article
        /// </summary>
        [Category("Article")]
        [Description("Quantity")]
        public int Quantity
        {
            get { return GetInteger32Info(SceneEnum.ObjectInfo.QUANTITY); }
        }


        /// <summary>
        /// Reference number of article
        /// </summary>
        [Category("Article")]
        [Description("Ref")]
        public string Ref
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.REF); }
        }

        /// <summary>
        /// Handing
        /// </summary>
        [Category("Article")]
        [Description("Handing")]
        public string Handing
        {
            // Backed by the LEVER_SIDE info key.
            get { return GetStringInfo(SceneEnum.ObjectInfo.LEVER_SIDE); }
            set { SetStringInfo(SceneEnum.ObjectInfo.LEVER_SIDE, value); }
        }

        /// <summary>
        /// GrossSellingPrice
        /// </summary>
        [Category("Article")]
        [Description("GrossSellingPrice")]
        public double GrossSellingPrice
        {
            // GetDoubleInfo returns 0 both for an unknown article and for an empty value, so 0
            // does not prove a real price of zero.
            get { return GetDoubleInfo(SceneEnum.ObjectInfo.GROSS_SELLING_PRICE); }
        }

        /// <summary>
        /// Reference number of article
        /// </summary>
        [Category("Article")]
        [Description("CodeNoDoublons")]
        public string CodeNoDoublons
        {
            get { return GetStringInfo(SceneEnum.ObjectInfo.CODE_NO_DOUBLONS); }
        }

        /// <summary>
        /// Dimension of article in millimeters
        /// </summary>
        [Category("Article")]
        [Description("DimensionX")]
        public double DimensionX
        {
            // GetObjectInfo multiplies the stored integer by 1 / coefficient and rounds to one
            // decimal. With a coefficient of 10, a stored 6005 reads 600.5 mm. An empty value or
            // an unknown id reads -1 and is not scaled. For an unknown id the coefficient is 0 and
            // 1 / 0 is positive infinity rather than an exception, but it is never used.
            get { return GetObjectInfo(SceneEnum.ObjectInfo.DIMENSIONX, 1 / Millimeter2CatalogCoeff); }
            // The setter multiplies by the coefficient and rounds to an integer. With a
            // coefficient of 10, 600.54 becomes 6005.4 and is stored as 6005.
            set { SetObjectInfo(SceneEnum.ObjectInfo.DIMENSIONX, value, Millimeter2CatalogCoeff); }
        }

        /// <summary>
        /// Dimension of article in millimeters
        /// </summary>
        [Category("Article")]
        [Description("DimensionY")]
        public double DimensionY
        {
            // Same catalog-unit conversion and -1 fallback as DimensionX.
            get { return GetObjectInfo(SceneEnum.ObjectInfo.DIMENSIONY, 1 / Millimeter2CatalogCoeff); }
            set { SetObjectInfo(SceneEnum.ObjectInfo.DIMENSIONY, value,  Millimeter2CatalogCoeff); }
        }

        /// <summary>
        /// Dimension of article in millimeters
        /// </summary>
        [Category("Article")]
        [Description("DimensionZ")]
        public double DimensionZ
        {
            // Same catalog-unit conversion and -1 fallback as DimensionX.
            get { return GetObjectInfo(SceneEnum.ObjectInfo.DIMENSIONZ,  1 / Millimeter2CatalogCoeff); }
            set { SetObjectInfo(SceneEnum.ObjectInfo.DIMENSIONZ, value,  Millimeter2CatalogCoeff); }
        }

        /// <summary>
        /// Position in millimeters
        /// </summary>
        [Category("Article")]
        [Description("PositionX")]
        public double PositionX
        {
            // Positions use the scene coefficient, not the catalog one, so dimension and position
            // integers may be in different units. A -1 read is returned unscaled, so it cannot be
            // told apart from a real -1 mm position.
            get { return GetObjectInfo(SceneEnum.ObjectInfo.POSITIONX, 1 / Millimeter2SceneCoeff); }
            set { SetObjectInfo(SceneEnum.ObjectInfo.POSITIONX, value, Millimeter2SceneCoeff); }
        }

        /// <summary>
        /// Position of article in millimeters
        /// </summary>
        [Category("Article")]
        [Description("PositionY")]
        public double PositionY
        {
            // Same scene-unit conversion as PositionX.
            get { return GetObjectInfo(SceneEnum.ObjectInfo.POSITIONY, 1 / Millimeter2SceneCoeff); }
            set { SetObjectInfo(SceneEnum.ObjectInfo.POSITIONY, value, Millimeter2SceneCoeff); }
        }

        /// <summary>
        /// Position of article in millimeters
        /// </summary>
        [Category("Article")]
        [Description("PositionZ")]
        public double PositionZ
        {
            // Same scene-unit conversion as PositionX.
            get { return GetObjectInfo(SceneEnum.ObjectInfo.POSITIONZ, 1 / Millimeter2SceneCoeff); }
            set { SetObjectInfo(SceneEnum.ObjectInfo.POSITIONZ, value, Millimeter2SceneCoeff); }
        }

        /// <summary>
        /// Current object Id
        /// </summary>
        [Category("Article")]
        [Description("Id")]
        public int ObjectId { get; private set; }

        /// <summary>
        /// Angle value
        /// </summary>
        [Category("Article")]
        [Description("Angle")]
        public double AngleOXY
        {
            get { return GetDoubleInfo(SceneEnum.ObjectInfo.ANGLEOXY); }
            set { SetDoubleInfo(SceneEnum.ObjectInfo.ANGLEOXY, value); }
        }

        /// <summary>
        /// Custom info of article
        /// </summary>
        [Category("Article")]
        [Description("CustomInfo")]
        public string CustomInfo
        {
            // Passes null as the second argument to the scene and has no unknown-id guard.
            get { return CurrentAppli.Scene.ObjectGetCustomInfo(ObjectId, null); }
        }

        /// <summary>
        /// Dimension of article as a triplet in millimeters
        /// </summary>
        [Browsable(false)]
        public Vec3d Dimension
        {
            get
            {
                // Reads the three raw integers, each -1 if missing, and passes them to
                // Convert.ToVec3f with 1 / Millimeter2CatalogCoeff. Unlike DimensionX, there is no
                // rounding, and a missing -1 component is scaled too. The result is cached in
                // _dimension, but every get reads the scene again.
                Vec3i internalDim = GetInternalDimension();
                _dimension = ALVIMEX.Maths.Convert.ToVec3f(internalDim, 1 / Millimeter2CatalogCoeff);
                return _dimension;
            }
            set
            {
                // The millimetre value is kept in _dimension before conversion. The write goes
                // through three SetInteger32Info calls, each one guarded and event-masked.
                _dimension = value;
                Vec3i internalDimension = ALVIMEX.Maths.Convert.ToVec3i(_dimension, Millimeter2CatalogCoeff);
                SetInternalDimension(internalDimension);
            }
        }

        /// <summary>
        ///  Position of article as a triplet in millimeters
        /// </summary>
        [Browsable(false)]
        public Vec3d Position
        {
            get
            {
                // Same pattern as Dimension, but with the scene coefficient and the POSITION keys.
                Vec3i internalDim = GetInternalPosition();
                _position = ALVIMEX.Maths.Convert.ToVec3f(internalDim, 1 / Millimeter2SceneCoeff);
                return _position;
            }
            set
            {
                // _position keeps the millimetre value given; the scene receives the converted
                // integers.
                _position = value;
                Vec3i internalDimension = ALVIMEX.Maths.Convert.ToVec3i(_position, Millimeter2SceneCoeff);
                SetInternalPosition(internalDimension);
            }
        }

        /// <summary>
        /// Number of children
        /// </summary>
        [Category("Hierarchy")]
        [Description("ChildrenNb")]
        public int ChildrenNb
        {
            get
            {
                // Children maps an empty list to null, hence the null check. Each access to
                // Children runs a new scene query, so this getter queries twice when children
                // exist.
                if (Children == null)
                    return 0;

                return Children.Count;
            }
        }

        /// <summary>
        /// Number of hosted articles
        /// </summary>
        [Category("Hierarchy")]
        [Description("Nb Hosted articles")]
        public int HostedNb
        {
            get
            {
                // Same null-for-empty handling as ChildrenNb; Hosted is evaluated twice when the
                // list is not empty.
                if (Hosted == null)
                    return 0;

                return Hosted.Count;
            }
        }

        /// <summary>
        /// Number of snapped articles
        /// </summary>
        [Category("Hierarchy")]
        [Description("SnappedNb")]
        public int SnappedNb
        {
            get
            {
                // Same null-for-empty handling; GetSnappedList runs twice when the list is not
                // empty.
                if (Snapped == null)
                    return 0;

                return Snapped.Count;
            }
        }

        /// <summary>
        /// Children
        /// </summary>
        [Category("Hierarchy")]
        [Description("Children : means sub component (&) of one and only one Parent. It is (Parent->Children) relation type")]
        public Articles Children
        {
            get
            {
                // Callers must check for null, because an empty result becomes null here.
                // GetChildren itself returns the list as it is.
                var list = GetChildren();
                return list.Count > 0 ? list : null;
            }
        }

        /// <summary>
        /// Hosted articles
        /// </summary>
        [Category("Hierarchy")]
        [Description("Hosted : means dragged into a Host. It is (Host->Hosted) relation type")]
        public Articles Hosted
        {
            get
            {
                // Null when nothing is hosted; GetHostedList adds an ISVALID filter that Children
                // does not use.
                var list =  GetHostedList();
                return list.Count > 0 ? list : null;
            }
        }

        /// <summary>
        /// Snapped articles
        /// </summary>
        [Category("Hierarchy")]
        [Description("Snapped : means close to other objects")]
        public Articles Snapped
        {
            get
            {
                // Null when the snapped id list gives no articles.
                var list = GetSnappedList();
                return list.Count > 0 ? list : null;
            }
        }

        /// <summary>
        /// SubObjectList
        /// </summary>
        [Category("Hierarchy")]
        [Description("SubObjectList")]
        public Articles SubObjectList
        {
            get
            {
                // string.Empty selects the string overload with no filter clause, not the bool
                // overload with its valid and placed defaults.
                var list = GetSubObjectList(string.Empty);
                return list.Count > 0 ? list : null;
            }
        }


        #endregion

        #region Fields

        /// <summary>
        /// Dimension of article as a triplet in millimeters
        /// </summary>
        private Vec3d _dimension = null;

        /// <summary>
        ///  Position of article as a triplet in millimeters
        /// </summary>
        private Vec3d _position = null;

        /// <summary>
        /// Millimeter2CatalogCoeff
        /// </summary>
        private double _millimeter2CatalogCoeff = 0;

        /// <summary>
        /// Millimeter2SceneCoeff
        /// </summary>
        private double _millimeter2SceneCoeff = 0;

        #endregion

        #region Static Methods

        /// <summary>
        /// Convert object to string based on format using ALVIMEX model
        /// </summary>
        /// <param name="article"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string FormatName(Article article, string format)
        {
            // For each ObjectInfo name, in enum declaration order, every "%NAME" token is replaced
            // case-insensitively with the article's string value for that key. For example, "%ref"
            // becomes the value of REF. The evaluator runs only on matches, so only keys that
            // appear in the format are read from the scene. Text substituted earlier is scanned by
            // later passes, so a value that contains "%" and a later key name is replaced again. A
            // shorter key name that comes first in the enum and is a prefix of a longer one takes
            // part of the longer token.
            string formatString = format;

            // Enum.GetValues returns the members in the order of their underlying values; that
            // order decides the replacement sequence.
            foreach (SceneEnum.ObjectInfo objectInfo in (SceneEnum.ObjectInfo[])Enum.GetValues(typeof(SceneEnum.ObjectInfo)))
            {
                string key = objectInfo.ToString();
                // Regex.Escape makes the key match literally. Each iteration captures its own
                // objectInfo, so the lambda reads the key of its own pass.
                formatString = Regex.Replace(formatString, Regex.Escape("%" + key), m => article.GetStringInfo(objectInfo), RegexOptions.IgnoreCase);
            }

            // An empty article returns empty strings from GetStringInfo, so every token found is
            // replaced with nothing.
            return formatString;
        }

        #endregion

        #region Constructor

        /// <summary>
        ///  Constructor of the article
        /// </summary>
        /// <param name="appli"></param>
        /// <param name="object_id"></param>
        public Article(AppliComponent appli, int object_id)
        {
            // No validation: -1 creates an unknown article whose guarded getters return defaults.
            this.ObjectId = object_id;
            this.CurrentAppli = appli;
            // Both caches start as new vectors, not null, even though each get of Dimension or
            // Position replaces them.
            _dimension = new Vec3d();
            _position = new Vec3d();
        }

        /// <summary>
        /// Constructor of the article
        /// </summary>
        /// <param name="appli"></param>
        /// <param name="object_id"></param>
        public Article(AppliComponent appli, string object_id)
        {
            // -1 is the fallback. Null, an empty string, or text that Convert.ToInt32 rejects all
            // leave the article unknown. For example, "42" gives id 42 and "abc" gives -1.
            this.ObjectId = -1;

            if (!string.IsNullOrEmpty(object_id))
            {
                try
                {
                    // Format and overflow failures are caught below, so construction itself does
                    // not throw for bad text.
                    this.ObjectId = System.Convert.ToInt32(object_id);
                }
                catch (Exception)
                {
                }
            }

            // Set after the id is parsed; no scene call is made during construction.
            this.CurrentAppli = appli;
            _dimension = new Vec3d();
            _position = new Vec3d();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Builds "CatalogFileName = blockCode" filter
        /// </summary>
        /// <returns></returns>
        public FilterClauseDict BuildBlockCodeFilter()
        {
            // Both values are empty strings for an unknown article, because they come from
            // GetStringInfo.
            return new FilterClauseDict(this.CatalogFileName, this.BlockCode);
        }

        /// <summary>
        /// Hash representation of article
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Returning the id keeps hashing consistent with Equals, so two wrappers of one object
            // land in the same set or dictionary slot. All unknown articles hash to -1 and compare
            // equal.
            return ObjectId;
        }

        /// <summary>
        /// Checks whether equal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Any non-Article, including null, makes the result false before the typed overload
            // runs.
            Article other = obj as Article;

            if (other == null)
                return false;

            // The call binds to Equals(Article), because other is typed as Article.
            return Equals(other);
        }

        /// <summary>
        /// Equality check
        /// </summary>
        /// <param name="b">The block to check</param>
        /// <returns>True if objectId==b.objectId</returns>
        public bool Equals(Article b)
        {
            // Equality depends only on the id, not on CurrentAppli. The argument must not be null,
            // because it is dereferenced; Equals(object) filters null first.
            return ObjectId == b.ObjectId;
        }

        /// <summary>
        /// Checks whether the internal C++ object id is valid, i.e., not unknown
        /// </summary>
        /// <returns></returns>
        public bool IsObjectIdValid()
        {
            // The inverse of IsUnknown; AddInScene and both unit coefficients depend on it.
            return !IsUnknown();
        }

        /// <summary>
        /// Check whether is unknown
        /// </summary>
        /// <returns></returns>
        public bool IsUnknown()
        {
            // -1 is the only id treated as unknown; every guarded accessor checks it first.
            return ObjectId == -1;
        }

        /// <summary>
        /// Optional ISPLACED and ISVALID clauses are combined with AND with a scope clause. For an
        /// unknown article, the scope is objects whose PARENTID and HOSTID are both -1. Otherwise
        /// it is objects whose parent or host is this id. OR is set only on that second dictionary;
        /// the first uses the default operator of FilterClauseDict.
        /// </summary>
        public Articles GetSubObjectList(bool bIsValid = true, bool bIsPlaced = true)
        {
            var validFilter = new FilterClauseDict();
            if (bIsPlaced)
                validFilter.Add(SceneEnum.ObjectInfo.ISPLACED, true);
            if (bIsValid)
                validFilter.Add(SceneEnum.ObjectInfo.ISVALID, true);

            var parentFilter = new FilterClauseDict();
            parentFilter.Add(SceneEnum.ObjectInfo.PARENTID, -1);
            parentFilter.Add(SceneEnum.ObjectInfo.HOSTID, -1);

            var parentHostFilter = new FilterClauseDict();
            parentHostFilter.LogicalOperator = "OR";
            parentHostFilter.Add(SceneEnum.ObjectInfo.PARENTID, ObjectId);
            parentHostFilter.Add(SceneEnum.ObjectInfo.HOSTID, ObjectId);

            string filter;
            // The unknown case scopes the query to objects with no parent and no host instead of
            // matching PARENTID = -1 OR HOSTID = -1.
            if(ObjectId==-1)
                filter = FilterClauseDict.ToWhereClause(new List<FilterClauseDict>()
                {
                   validFilter, parentFilter
                }, "AND");
            else
                filter = FilterClauseDict.ToWhereClause(new List<FilterClauseDict>()
                {
                   validFilter, parentHostFilter
                }, "AND");

            // Resolves to the string overload, which also passes ObjectId as the root id, so an
            // unknown article queries with root "-1".
            return GetSubObjectList(filter);
        }

        /// <summary>
        /// Gets ObjectInfo.KEYWORD and Evaluates "KEYWORD" attributes given as parameter
        /// </summary>
        /// <returns></returns>
        public string ObjectGetKeywordInfo(string keyword)
        {
            // Passes the keyword straight to the scene, with no unknown-id guard.
            return CurrentAppli.Scene.ObjectGetKeywordInfo(ObjectId, keyword);
        }

        /// <summary>
        /// Gets object info as double
        /// </summary>
        /// <param name="objectInfo"></param>
        /// <returns></returns>
        public double GetDoubleInfo(SceneEnum.ObjectInfo objectInfo)
        {
            if (IsUnknown())
                return 0;

            string str = GetStringInfo(objectInfo);

            if (string.IsNullOrEmpty(str))
                return 0;

            return ALVIMEX.StringTools.Convert.ToDouble(str);
        }

        /// <summary>
        /// Stores value.ToString() text and returns false without writing when the id is unknown.
        /// </summary>
        public bool SetDoubleInfo(SceneEnum.ObjectInfo objectInfo, double value)
        {
            if (IsUnknown())
                return false;

            return SetStringInfo(objectInfo, value.ToString());
        }

        /// <summary>
        /// Gets object info as Integer32
        /// </summary>
        /// <param name="objectInfo"></param>
        /// <returns></returns>
        public int GetInteger32Info(SceneEnum.ObjectInfo objectInfo)
        {
            // -1 doubles as the fallback for an unknown id and for empty text, so a stored -1
            // looks the same as a missing value. Non-integer text such as "1.5" makes
            // Convert.ToInt32 throw.
            if (IsUnknown())
                return -1;

            string str = GetStringInfo(objectInfo);

            if (string.IsNullOrEmpty(str))
                return -1;

            return System.Convert.ToInt32(str);
        }

        /// <summary>
        /// Gets object dimension knowing the default unit
        /// </summary>
        /// <param name="objectInfo"></param>
        /// <param name="unitCoeff"></param>
        /// <returns></returns>
        public double GetObjectInfo(SceneEnum.ObjectInfo objectInfo, double unitCoeff)
        {
            // The -1 sentinel is returned before scaling. Otherwise the parsed value times
            // unitCoeff is rounded to one decimal: 1234 × 0.1 gives 123.4.
            if (IsUnknown())
                return -1;

            string str = GetStringInfo(objectInfo);

            if (string.IsNullOrEmpty(str))
                return -1;

            return System.Math.Round(ALVIMEX.StringTools.Convert.ToDouble(str) * unitCoeff, 1);
        }

        /// <summary>
        /// Sets object dimension knowing the default unit
        /// </summary>
        /// <param name="objectInfo"></param>
        /// <param name="info"></param>
        /// <param name="unitCoeff"></param>
        /// <returns></returns>
        public bool SetObjectInfo(SceneEnum.ObjectInfo objectInfo, double info, double unitCoeff)
        {
            if (IsUnknown())
                return false;

            // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to the
            // even value, so 12.5 stores 12 and 13.5 stores 14. A product outside the int range
            // throws OverflowException.
            int iInfo = System.Convert.ToInt32(info * unitCoeff);
            return SetStringInfo(objectInfo, iInfo.ToString());
        }

        public bool SetBooleanInfo(SceneEnum.ObjectInfo objectInfo, bool value)
        {
            // Booleans are stored as the integers 1 and 0, which GetBooleanInfo reads back.
            if (IsUnknown())
                return false;

            return SetInteger32Info(objectInfo, value ? 1 : 0);
        }

        public bool GetBooleanInfo(SceneEnum.ObjectInfo objectInfo)
        {
            if (IsUnknown())
                return false;

            // GetInteger32Info returns -1 for empty text, which falls to false below.
            int val = GetInteger32Info(objectInfo);

            if (val == 1)
                return true;
            return false;
        }

        public bool SetInteger32Info(SceneEnum.ObjectInfo objectInfo, int value)
        {
            if (IsUnknown())
                return false;

            // Integers become their decimal text before going through the single write path.
            return SetStringInfo(objectInfo, value.ToString());
        }

        /// <summary>
        /// Gets object information
        /// </summary>
        /// <param name="objectInfo"></param>
        /// <returns></returns>
        public string GetStringInfo(SceneEnum.ObjectInfo objectInfo)
        {
            // This is the one read path shared by every typed getter; an unknown id returns an
            // empty string without a scene call.
            if (IsUnknown())
                return string.Empty;

            return CurrentAppli.Scene.ObjectGetInfo(ObjectId, objectInfo);
        }

        /// <summary>
        ///  Sets object information without propagating events
        /// </summary>
        /// <param name="objectInfo"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool SetStringInfo(SceneEnum.ObjectInfo objectInfo, string info)
        {
            if (IsUnknown())
                return false;

            // The event mask is set to 0 before the write and restored afterwards with the value
            // that ObjectSetEventMask returned. The order matters: restoring before ObjectSetInfo
            // would let the change raise events.
            var event_mask = StopEventPropagate();
            var res = CurrentAppli.Scene.ObjectSetInfo(ObjectId, info, objectInfo);
            RestoreEventPropagate(event_mask);
            return res;
        }

        /// <summary>
        /// Get the object Dimension.
        /// </summary>
        /// <returns>Internal dimension as a triplet</returns>
        private Vec3i GetInternalDimension()
        {
            // Raw scene integers; a missing component is -1 and is not converted.
            return new Vec3i
            {
                xi = GetInteger32Info(SceneEnum.ObjectInfo.DIMENSIONX),
                yi = GetInteger32Info(SceneEnum.ObjectInfo.DIMENSIONY),
                zi = GetInteger32Info(SceneEnum.ObjectInfo.DIMENSIONZ)
            };
        }

        /// <summary>
        /// Set the Dimension to the  Object
        /// </summary>
        /// <param name="internalDimension"></param>
        private void SetInternalDimension(Vec3i internalDimension)
        {
            // Three separate writes, each masking and restoring events on its own.
            SetInteger32Info(SceneEnum.ObjectInfo.DIMENSIONX, internalDimension.xi);
            SetInteger32Info(SceneEnum.ObjectInfo.DIMENSIONY, internalDimension.yi);
            SetInteger32Info(SceneEnum.ObjectInfo.DIMENSIONZ, internalDimension.zi);
        }

        /// <summary>
        /// Get the internal Position.
        /// </summary>
        /// <returns></returns>
        private Vec3i GetInternalPosition()
        {
            // Same as GetInternalDimension, but for the POSITION keys.
            return new Vec3i
            {
                xi = GetInteger32Info(SceneEnum.ObjectInfo.POSITIONX),
                yi = GetInteger32Info(SceneEnum.ObjectInfo.POSITIONY),
                zi = GetInteger32Info(SceneEnum.ObjectInfo.POSITIONZ)
            };
        }

        /// <summary>
        /// Set the internal position.
        /// </summary>
        /// <param name="internalPosition"></param>
        private void SetInternalPosition(Vec3i internalPosition)
        {
            // Three event-masked writes, one per axis.
            SetInteger32Info(SceneEnum.ObjectInfo.POSITIONX, internalPosition.xi);
            SetInteger32Info(SceneEnum.ObjectInfo.POSITIONY, internalPosition.yi);
            SetInteger32Info(SceneEnum.ObjectInfo.POSITIONZ, internalPosition.zi);
        }

        /// <summary>
        /// Select 3d object
        /// </summary>
        /// <param name="multiselect">can be multiselected</param>
        public void Select(bool multiselect)
        {
            // Goes through SceneComponent instead of Scene; multiselect is passed through
            // unchanged.
            this.CurrentAppli.SceneComponent.ObjectSelect(this.ObjectId, multiselect);
        }

        /// <summary>
        /// Updates script and recreate entity according to predefined values
        /// </summary>
        /// <param name="Script"></param>
        public void UpdateScript(string Script)
        {
            // Unguarded; the script text goes straight to the scene for this id.
            CurrentAppli.Scene.ObjectUpdateScript(ObjectId, Script);
        }

        /// <summary>
        /// Check object “is left” to other
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool IsLeft(Article another)
        {
            // PositionX and DimensionX of another are read while the scene reference is set from
            // this object. The reference is reset afterwards, so the comparison uses coordinates
            // under that reference.
            CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

            // The right edge of another must be at or below 0. Another at X = -600 with width 600
            // gives 0 <= 0, so touching counts as left.
            bool res = another.PositionX + another.DimensionX <= 0;

            CurrentAppli.SceneComponent.ResetSceneReference();

            return res;
        }

        /// <summary>
        /// Check object “is right” to other
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool IsRight(Article another)
        {
            CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

            // Both sides are read under the reference from this object. With this at 0 and width
            // 600, another at 600 gives 600 >= 600, which is true.
            bool res = another.PositionX >= (PositionX + DimensionX );

            CurrentAppli.SceneComponent.ResetSceneReference();

            return res;
        }

        /// <summary>
        /// Check objects intersection
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool Intersect(Article another)
        {
            // Equal position and dimension counts as intersecting, even for zero-size boxes.
            if (this.SameGeometry(another))
                return true;

            // Each getter reads the scene again, so the four vectors are captured once here.
            Vec3d p1 = this.Position, d1 = this.Dimension, p2 = another.Position, d2 = another.Dimension;
            // && binds tighter than ||, so any equal position returns true; otherwise all three
            // axes must overlap strictly. For example, x ranges 0..600 and 600..1200 fail on 600 <
            // 600, so boxes that only touch do not intersect.
            return p1 == p2 || p1.x < p2.x + d2.x && p2.x < p1.x + d1.x
                && p1.y < p2.y + d2.y && p2.y < p1.y + d1.y
                && p1.z < p2.z + d2.z && p2.z < p1.z + d1.z;
        }

        /// <summary>
        /// Check objects snap on
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool IsSnappedOn(Article another)
        {
            // Requires a different id and an equal position; dimensions are not compared.
            return this.Equals(another) == false &&this.Position == another.Position;
        }

        /// <summary>
        /// Check whether a block object is top most than another.
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool IsHigher(Article another)
        {
            // Compares top faces. A box at z = 0 with height 720 against one at z = 100 with
            // height 600 gives 720 - 700 > 0, so it is higher. Equal tops return false.
            return (this.Position.z + this.Dimension.z) - (another.Position.z + another.Dimension.z) > 0;
        }

        /// <summary>
        /// Check the same geometry
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool SameGeometry(Article another)
        {
            // Both the position and the dimension must compare equal under the == operator of
            // Vec3d.
            if (this.Position == another.Position && this.Dimension == another.Dimension)
                return true;
            return false;
        }

        /// <summary>
        /// Temporary transformation of event mask
        /// </summary>
        /// <returns></returns>
        private int StopEventPropagate()
        {
            // Setting mask 0 for this object; its return value is what RestoreEventPropagate puts
            // back.
            return CurrentAppli.Scene.ObjectSetEventMask(this.ObjectId, 0);
        }

        /// <summary>
        /// Restore event mask
        /// </summary>
        /// <param name="event_mask"></param>
        /// <returns></returns>
        private int RestoreEventPropagate(int event_mask)
        {
            // Writes the saved mask back for the same object id.
            return CurrentAppli.Scene.ObjectSetEventMask(this.ObjectId, event_mask);
        }
        #endregion 
        
        /// <summary>
        /// Delete an object
        /// </summary>
        /// <returns>True if deleted</returns>
        public bool DeleteFromScene()
        {
            // The id is passed as a one-element id list string; the returned bool is whatever
            // SceneComponent reports.
            return CurrentAppli.SceneComponent.DeleteFromIdList(this.ObjectId.ToString());
        }

        /// <summary>
        /// Article creation.
        /// The dimension must be in millimeters
        /// The position must be in millimeters
        /// The angle must be in degrees
        /// </summary>
        /// <param name="catalogName"></param>
        /// <param name="articleRef"></param>
        /// <param name="dimension"></param>
        /// <param name="position"></param>
        /// <param name="angleXY"></param>
        /// <returns></returns>
        public bool AddInScene(string catalogName, string articleRef, Vec3d dimension, Vec3d position, double angleXY)
        {
            // The article is not placed yet, so the catalog coefficient comes from the catalogName
            // argument rather than from CatalogFileName. The scene coefficient is read from
            // SceneComponent directly, because the Millimeter2SceneCoeff property returns its
            // stored 0 while the id is unknown.
            Vec3i internalDimension = ALVIMEX.Maths.Convert.ToVec3i(dimension, CurrentAppli.Millimeter2CatalogCoeff(catalogName));
            Vec3i internalPosition = ALVIMEX.Maths.Convert.ToVec3i(position, CurrentAppli.SceneComponent.Millimeter2SceneCoeff);

            // Resolves to the private Vec3i overload, which does the placement.
            return AddInScene(catalogName, articleRef, internalDimension, internalPosition, angleXY);
        }

        /// <summary>
        /// Article creation.
        /// The dimension and position are in internal units
        /// The angle must be in degrees
        /// </summary>
        /// <param name="articleRef"></param>
        /// <returns></returns>
        private bool AddInScene(string catalogName, string articleRef, Vec3i dimension, Vec3i position, double angleXY)
        {
            // The id returned by the scene replaces ObjectId, so this wrapper now refers to the
            // new object. The remaining arguments are fixed zeros and false. A cached
            // _millimeter2CatalogCoeff of 0 is filled on the next read.
            this.ObjectId = CurrentAppli.Scene.EditPlaceObject(catalogName, articleRef, 0, dimension.xi, dimension.yi, dimension.zi, position.xi, position.yi, position.zi, 0, angleXY, false, false, false);
            return IsObjectIdValid();
        }

        public Articles GetChildren(string filterClause = "")
        {
            // Children are objects with no host and a parent other than -1; any caller clause is
            // attached to the first dictionary. The comparison operator "<>" is set only on the
            // second dictionary.
            var parentIdFilter = new FilterClauseDict();
            parentIdFilter.Add(SceneEnum.ObjectInfo.HOSTID, -1);
            parentIdFilter.SetFilterClause(filterClause);

            var hostIdClause = new FilterClauseDict();
            hostIdClause.ComparisonOperator = "<>";
            hostIdClause.Add(SceneEnum.ObjectInfo.PARENTID, -1);

            var filters = new List<FilterClauseDict>()
            {
                parentIdFilter, hostIdClause
            };

            // The list overload combines the dictionaries with AND and scopes the query to this
            // object through GetSubObjectList.
            return GetChildren(filters);
        }

        public Articles GetChildren(List<FilterClauseDict> filters)
        {
            // No extra clauses are added; callers control the whole filter list.
            return GetSubObjectList(FilterClauseDict.ToWhereClause(filters, "AND"));
        }

        public Articles GetHostedList(string filterClause = "")
        {
            // Hosted objects have no parent, are valid and have a host other than -1, which is the
            // reverse of the GetChildren test.
            var hostIdFilter = new FilterClauseDict();
            hostIdFilter.Add(SceneEnum.ObjectInfo.PARENTID, -1);
            hostIdFilter.Add(SceneEnum.ObjectInfo.ISVALID, 1);

            var parentIdClause = new FilterClauseDict();
            parentIdClause.ComparisonOperator = "<>";
            parentIdClause.Add(SceneEnum.ObjectInfo.HOSTID, -1);

            var filters = new List<FilterClauseDict>()
            {
                hostIdFilter, parentIdClause
            };

            string filter = FilterClauseDict.ToWhereClause(filters, "AND");
            // The caller's clause is combined with AND with the built one through ConcatAND,
            // instead of being attached inside a dictionary as GetChildren does.
            filter = StringBuilder.ConcatAND(filterClause, filter);
            return GetSubObjectList(filter);
        }

        public Articles GetSnappedList(string filterClause = "")
        {
           // The snapped ids come straight from ObjectGetSnappedIdList with fixed zero and false
           // arguments and are wrapped in an Articles list.
           return new Articles(this.CurrentAppli, this.CurrentAppli.Scene.ObjectGetSnappedIdList(this.ObjectId, 0, 0, false, 0, 0));
        }

        public Articles GetSubObjectList(string filterClause = "")
        {
            // The scene reference is set from this object before the query and reset after it, the
            // same bracketing used by IsLeft and IsRight.
            CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

            // This article's id, as text, is the root of the sub-object query, and the filter
            // clause is applied by the scene.
            string idList = CurrentAppli.Scene.SceneGetSubObjectIdList(ObjectId.ToString(), filterClause);

            CurrentAppli.SceneComponent.ResetSceneReference();

            // Articles is built from the id list string returned by the scene.
            return new Articles(CurrentAppli, idList);
        }

        #region SetVarString & VarStringItem

        /// <summary>
        /// The scene call takes the value before the name, the reverse of this method's parameters.
        /// </summary>
        public bool SetVarStringItem(string name, string value)
        {
            return CurrentAppli.Scene.ObjectSetVarStringItem(ObjectId, value, name);
        }

        /// <summary>
        /// Get varString item
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetVarStringItem(string name)
        {
            // Looks up one named item for this id, with no unknown-id guard.
            return CurrentAppli.Scene.ObjectGetVarStringItem(ObjectId, name);
        }

        #endregion

        /// <summary>
        /// Emit a trace to log object. Used for debug
        /// </summary>
        public void Trace()
        {
        }

        #region ToString

        /// <summary>
        /// Get detailed representation
        /// </summary>
        /// <returns></returns>
        public string ToDetailedString()
        {
            // Appends VarString, which is read from the scene on every call.
            return string.Format("{0} VarString = [{1}]", ToString(), VarString);
        }

        /// <summary>
        /// Get short representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Name, BlockCode, Ref and KeyRef are each read from the scene; for an unknown article
            // they are empty and only the id -1 shows.
            return string.Format("Article ObjectId = [{0}] Name = [{1}] BlockCode = [{2}] Ref = [{3}] KeyRef = [{4}] ", ObjectId, Name, BlockCode, Ref, KeyRef);
        }
        #endregion

        public bool HasParent()
        {
            // Builds a Parent wrapper just to test it for null, so the parent id is read from the
            // scene once per call.
            return Parent != null;
        }

        /// <summary>
        /// Millimeter2 Catalog convertion
        /// </summary>
        [Category("Units")]
        [Description("Millimeter2CatalogCoeff")]
        public double Millimeter2CatalogCoeff
        {
            get
            {
                // 0 marks "not fetched", so the value is looked up lazily once the id is valid and
                // then cached. An unknown article keeps 0, and if the lookup itself returns 0, it
                // is fetched again on the next read.
                if (_millimeter2CatalogCoeff == 0 && IsObjectIdValid())
                    _millimeter2CatalogCoeff = CurrentAppli.Millimeter2CatalogCoeff(CatalogFileName);

                return _millimeter2CatalogCoeff;
            }
        }

        /// <summary>
        /// Millimeter2 Scene convertion
        /// </summary>
        [Category("Units")]
        [Description("Millimeter2SceneCoeff")]
        public double Millimeter2SceneCoeff
        {
            get
            {
                // Unlike the catalog coefficient, this is fetched again on every read while the id
                // is valid. An unknown article returns the last stored value, which is 0 until a
                // valid read has happened.
                if (IsObjectIdValid())
                    _millimeter2SceneCoeff = this.CurrentAppli.SceneComponent.Millimeter2SceneCoeff;
                return _millimeter2SceneCoeff;
            }
        }

        /// <summary>
        /// Get finish configuration
        /// </summary>
        /// <param name="finishesTypes"></param>
        /// <param name="finishes"></param>
        /// <returns></returns>
        public bool GetFinishes(out string[] finishesTypes, out string[] finishes)
        {
            // Both outputs start as null, so every false path leaves them null.
            finishesTypes = null;
            finishes = null;
            string strFinishes = CurrentAppli.Scene.ObjectGetFinishesConfig(ObjectId);
            if (string.IsNullOrEmpty(strFinishes))
                return false;

            // Text without ";" cannot be split into types and finishes.
            if (strFinishes.IndexOf(';') == -1)
                return false;

            // Everything before the first ";" is the comma-separated list of types.
            string finishesTypesStr = strFinishes.Substring(0, strFinishes.IndexOf(';'));
            if (string.IsNullOrEmpty(finishesTypesStr))
                return false;

            // The finishes start two characters after ";", so one character after it is skipped.
            // For "A,B; red,blue", types become ["A","B"] and finishes ["red","blue"].
            int nIndexOf = strFinishes.IndexOf(';') + 2;
            // With "A;", the start index is 3, past the length of 2, so the method returns false
            // before Substring can throw.
            if (nIndexOf > strFinishes.Length)
                return false;

            // With "A;x", the start index equals the length, which gives an empty string and makes
            // the method return false below.
            string finishesStr = strFinishes.Substring(nIndexOf, strFinishes.Length - nIndexOf);
            if (string.IsNullOrEmpty(finishesStr))
                return false;

            // Split keeps empty entries, so "A,,B" yields three types, one of them empty.
            finishesTypes = finishesTypesStr.Split(',');
            finishes = finishesStr.Split(',');
            return finishesTypes != null && finishes != null;
        }
    }

}
