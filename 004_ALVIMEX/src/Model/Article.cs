/*
 * Wraps one object of the application's scene, identified by an integer ObjectId, and exposes its
 * attributes as typed properties that are read and written through CurrentAppli.Scene as strings
 * keyed by SDK.SceneEnum.ObjectInfo. GetStringInfo and SetStringInfo are the core accessors; the
 * integer, double, boolean and scaled-length helpers parse or format around them. Length
 * properties scale between caller values and the scene's stored integers with the catalog and
 * scene coefficients. Hierarchy lists build filter clauses and run them through
 * GetSubObjectList(string), which sets the scene reference from this article for the length of the
 * query. An ObjectId of -1 marks an unknown object, and most accessors then return a default
 * instead of calling the scene.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;


namespace ALVIMEX.Model
{
    /// <summary>
    /// Identity is the ObjectId alone: Equals and GetHashCode compare only that id, so two wrappers
    /// built for the same scene object are equal. The wrapper caches almost nothing, and each
    /// property read goes back to the scene.
    /// </summary>
    [DefaultProperty("Article")]
    public class Article : Component
    {
		/// <summary>
		/// Expands "%NAME" tokens in the format, where NAME is any ObjectInfo member, into that
		/// member's string value for the article. Matching ignores case, so "Item %ref" with a Ref
		/// of "A12" becomes "Item A12".
		/// </summary>
		public static string FormatName(Article article, string format)
		{
			string result = format;

			// Members are handled one at a time in the order Enum.GetValues returns them. Text
			// inserted by an earlier member is therefore scanned again by later ones, and a token
			// is matched as a plain prefix with no word boundary.
			foreach(ALVIMEX.SDK.SceneEnum.ObjectInfo oi in Enum.GetValues(typeof(ALVIMEX.SDK.SceneEnum.ObjectInfo)))
			{
				string objectInfo = oi.ToString();

				// The MatchEvaluator inserts the value literally, so '$' in the value is not
				// treated as a substitution. GetStringInfo is only called when the token actually
				// occurs.
				result = Regex.Replace(result, Regex.Escape("%" + objectInfo), m => article.GetStringInfo(oi), RegexOptions.IgnoreCase);
			}

			return result;
		}
		

        /// <summary>
        /// Holds the last dimension vector read or written; the Dimension getter recomputes it from
        /// the scene on every call.
        /// </summary>
        private Maths.Vec3d _dimension = null;
        /// <summary>
        /// Same role as _dimension, for Position.
        /// </summary>
        private Maths.Vec3d _position = null;
        /// <summary>
        /// Lazily filled by Millimeter2CatalogCoeff; 0.0 means not yet fetched.
        /// </summary>
        private double _millimeter2CatalogCoeff = 0.0;
        /// <summary>
        /// Refreshed from the scene component on every Millimeter2SceneCoeff read while the id is
        /// valid.
        /// </summary>
        private double _Millimeter2SceneCoeff = 0.0;

        /// <summary>
        /// The id is taken as given, so -1 produces an unknown article whose getters return
        /// defaults.
        /// </summary>
        public Article(SDKComponent.AppliComponent appli, int object_id)
        {
            ObjectId = object_id;
            CurrentAppli = appli;
            _dimension = new Maths.Vec3d();
            _position = new Maths.Vec3d();
        }

        /// <summary>
        /// Parses a textual id. Null, empty or unparsable text (for example "abc", or a number past
        /// Int32 range) leaves ObjectId at -1 and only writes a debug line, so a bad id never
        /// throws here.
        /// </summary>
        public Article(SDKComponent.AppliComponent appli, string object_id)
        {
            ObjectId = -1;
            if (!string.IsNullOrEmpty(object_id))
            {
                try
                {
                    ObjectId = Convert.ToInt32(object_id);
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Article() : ctor pb with invalid id [{0}] {1}", object_id, e.Message);
                } 
            }
            CurrentAppli = appli;
            _dimension = new Maths.Vec3d();
            _position = new Maths.Vec3d();
        }

		/// <summary>
		/// Builds a filter pairing the catalog file name with the block code. Both are read from
		/// the scene at the time of the call.
		/// </summary>
		public FilterBuilder.FilterClauseDict BuildBlockCodeFilter()
		{
			return new FilterBuilder.FilterClauseDict(this.CatalogFileName, this.BlockCode);
		}

		/// <summary>
		/// Equal ids give equal hashes, which matches Equals. ObjectId changes inside AddInScene,
		/// so an article should not be placed in a hashed collection before it is added.
		/// </summary>
		public override int GetHashCode()
		{
			return ObjectId;
		}

	    /// <summary>
	    /// Any non-Article, including null, is unequal; otherwise this delegates to the typed
	    /// overload.
	    /// </summary>
	    public override bool Equals(object obj)
	    {
	        Article b = obj as Article;

	        if (b == null)
	        {
	            return false;
	        }

	        return Equals(b);
	    }
	    /// <summary>
	    /// Compares ids only. The argument is dereferenced directly, so it must be non-null.
	    /// </summary>
	    public bool Equals(Article b)
	    {
	        return this.ObjectId == b.ObjectId;
	    }

        #region Predicates

        /// <summary>
        /// Valid here means only "not -1"; whether the scene still holds the object is not checked.
        /// </summary>
        public bool IsObjectIdValid()
        {
            return !IsUnknown();
        }

        public bool IsUnknown()
        {
            return ObjectId == -1;
        }

        #endregion

        #region strongly typed APIs ( Articles means strongly typed list)

        /// <summary>
        /// Lists the objects below this article, optionally restricted to placed and valid ones.
        /// For an unknown article it returns objects with PARENTID and HOSTID both -1. Otherwise it
        /// returns objects whose PARENTID or HOSTID equals this id. The restriction dict and the id
        /// dict are then ANDed together.
        /// </summary>
        public Articles GetSubObjectList(bool bIsValid = true, bool bIsPlaced = true)
        {
            // Each flag adds a clause only when set. With both flags false this dict stays empty.
            FilterBuilder.FilterClauseDict filterIsValidPlaced = new FilterBuilder.FilterClauseDict();
            if (bIsPlaced)
                filterIsValidPlaced.Add(SDK.SceneEnum.ObjectInfo.ISPLACED, true);
            if (bIsValid)
                filterIsValidPlaced.Add(SDK.SceneEnum.ObjectInfo.ISVALID, true);

            // Used only for the unknown-article case, to select objects with no parent and no
            // host.
            FilterBuilder.FilterClauseDict filterObjectId = new FilterBuilder.FilterClauseDict();
            filterObjectId.Add(SDK.SceneEnum.ObjectInfo.PARENTID, -1);
            filterObjectId.Add(SDK.SceneEnum.ObjectInfo.HOSTID, -1);


            FilterBuilder.FilterClauseDict filterOrObjectId = new FilterBuilder.FilterClauseDict();
            // OR makes an object match if either its parent or its host is this article, which
            // covers both children and hosted objects.
            filterOrObjectId.LogicalOperator = "OR";
            filterOrObjectId.Add(SDK.SceneEnum.ObjectInfo.PARENTID, ObjectId);
            filterOrObjectId.Add(SDK.SceneEnum.ObjectInfo.HOSTID, ObjectId);

            string where = string.Empty; 

            if (ObjectId == -1)
            {
                where = FilterBuilder.FilterClauseDict.ToWhereClause(new System.Collections.Generic.List<FilterBuilder.FilterClauseDict>() { filterIsValidPlaced, filterObjectId }, "AND");  
            }
            else
            {
                where = FilterBuilder.FilterClauseDict.ToWhereClause(new System.Collections.Generic.List<FilterBuilder.FilterClauseDict>() { filterIsValidPlaced, filterOrObjectId }, "AND");
            }
           
            // Runs the clause through the string overload, which sets the scene reference from
            // this article around the query.
            return GetSubObjectList(where);
        }


        #endregion

        #region untyped APIs


        /// <summary>
        /// Passes the keyword straight to the scene for this id, with no unknown-id guard.
        /// </summary>
        public string ObjectGetKeywordInfo(string keyword)
        {
            return CurrentAppli.Scene.ObjectGetKeywordInfo(ObjectId, keyword);
        }
        
        public Double GetDoubleInfo(SDK.SceneEnum.ObjectInfo objectInfo)
        {
            if (IsUnknown())
                return 0.0;

            string internalInfo = GetStringInfo(objectInfo);
            if (string.IsNullOrEmpty(internalInfo))
                return 0.0;
            
            return StringTools.Convert.ToDouble(internalInfo);
        }

        /// <summary>
        /// Formats the value with double.ToString() and writes it through SetStringInfo, so the
        /// event mask is suspended during the write.
        /// </summary>
        public bool SetDoubleInfo(SDK.SceneEnum.ObjectInfo objectInfo, Double value)
        {
            if (IsUnknown())
                return false;

            return SetStringInfo(objectInfo, value.ToString());
        }

        /// <summary>
        /// Returns -1 for an unknown article or an empty value, which matches the -1 used for "no
        /// parent" and "no host". Non-empty text must be an integer literal, because
        /// Convert.ToInt32(string) throws on anything else, such as "12.5".
        /// </summary>
        public Int32 GetInteger32Info(SDK.SceneEnum.ObjectInfo objectInfo)
        {
            if (IsUnknown())
                return -1;

            string internalInfo = GetStringInfo(objectInfo);
            if (string.IsNullOrEmpty(internalInfo))
                return -1;
            
            return Convert.ToInt32(internalInfo);
        }

        /// <summary>
        /// Reads a stored number, multiplies it by unitCoeff and rounds to one decimal. For
        /// example, a stored "605" with a coefficient of 10 gives 605 × 0.1 = 60.5. An unknown
        /// article or an empty value returns -1.
        /// </summary>
        public double GetObjectInfo(SDK.SceneEnum.ObjectInfo objectInfo, double unitCoeff)
        {
            if (IsUnknown())
                return -1;
            
            string valueInMeters = GetStringInfo(objectInfo);
            if (string.IsNullOrEmpty(valueInMeters))
                return -1;
            
            double dvalue = StringTools.Convert.ToDouble(valueInMeters);

            // Math.Round with no mode rounds halves to even, so 60.25 becomes 60.2.
            dvalue = Math.Round(dvalue * unitCoeff, 1);

            return dvalue;
        }

        /// <summary>
        /// Multiplies by unitCoeff and stores the nearest integer. For example, 60.5 with a
        /// coefficient of 10 stores 605. Fractions below the stored unit are lost.
        /// </summary>
        public bool SetObjectInfo(SDK.SceneEnum.ObjectInfo objectInfo, double info, double unitCoeff)
        {
            if (IsUnknown())
                return  false;

            double millim = info * unitCoeff;

            // Convert.ToInt32(double) rounds to the nearest integer with ties to even, so 2.5
            // becomes 2 and 3.5 becomes 4. Values outside Int32 range throw OverflowException.
            int value = Convert.ToInt32(millim);

            bool b = SetStringInfo(objectInfo, value.ToString());

            return b;
        }

        /// <summary>
        /// Booleans are stored as the integers 1 and 0.
        /// </summary>
        public bool SetBooleanInfo(SDK.SceneEnum.ObjectInfo objectInfo, bool value)
        {
            if (IsUnknown())
                return false;

            return SetInteger32Info(objectInfo, value ? 1 : 0);
        }

        /// <summary>
        /// Only a stored 1 is true. A missing value, which reads as -1, or any other number is
        /// false.
        /// </summary>
        public bool GetBooleanInfo(SDK.SceneEnum.ObjectInfo objectInfo)
        {
            if (IsUnknown())
                return false;

            return GetInteger32Info(objectInfo) == 1 ? true : false;
        }

        public bool SetInteger32Info(SDK.SceneEnum.ObjectInfo objectInfo, Int32 value)
        {
            if (IsUnknown())
                return false;
            
            return SetStringInfo(objectInfo, value.ToString());
        }

        public string GetStringInfo(SDK.SceneEnum.ObjectInfo objectInfo)
        {
            if (IsUnknown())
                return string.Empty;

            // Returns whatever the scene returns for this id and key; nothing is parsed here.
            return CurrentAppli.Scene.ObjectGetInfo(ObjectId, objectInfo);
        }

        /// <summary>
        /// The central write path: every typed setter ends here, so each write is wrapped by the
        /// event-mask suspension.
        /// </summary>
        public bool SetStringInfo(SDK.SceneEnum.ObjectInfo objectInfo, string info)
        {
			if (IsUnknown())
                return false;

            // Events are suspended before the write and the previous mask is restored after it, so
            // the scene does not react to this single change, such as the size constraints
            // mentioned in StopEventPropagate.
            int event_mask = StopEventPropagate();

            bool b = CurrentAppli.Scene.ObjectSetInfo(ObjectId, info, objectInfo);

            // The mask saved above is put back whether the write succeeded or not.
            RestoreEventPropagate(event_mask);

            return b;
        }

        #endregion

        [Browsable(false)]
        public SDKComponent.AppliComponent CurrentAppli { get; private set; }

        #region naming conventions

        [Category("Catalog"),
        Description("CatalogName")]
        public string CatalogName
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.CATALOGNAME); }
        }


        [Category("Catalog"),
        Description("CatalogFileName")]
        public string CatalogFileName
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.CATALOGFILENAME); }
        }

        [Category("Catalog"),
        Description("CatalogCode")]
        public string CatalogCode
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.CATALOGCODE); }
        }

        [Category("Hierarchy"),
        Description("Parent")]
        public Article Parent
        {
            // Compares two scene sources of the parent id, the PARENTID info and
            // ObjectGetParentId, in an assertion, then wraps PARENTID. A value of -1 means no
            // parent and gives null.
            get
            {
                int parent_id = GetInteger32Info(SDK.SceneEnum.ObjectInfo.PARENTID);
                if (parent_id == -1)
                    return null;

                int object_id = CurrentAppli.Scene.ObjectGetParentId(ObjectId);
                InSitu.Debug.Assert(parent_id == object_id);

                // Each read creates a new wrapper; equality with other wrappers still holds
                // because it compares ids.
                return new Article(CurrentAppli, parent_id);
            }
        }

        [Category("Hierarchy"),
        Description("Host")]
        public Article Host
        {
            // HOSTID -1 means the article is not hosted and gives null.
            get
            {
                int host_id = GetInteger32Info(SDK.SceneEnum.ObjectInfo.HOSTID);
                
                if (host_id == -1)
                    return null;
                
                return new Article(CurrentAppli, host_id);
            }

            set
            {
                // Null clears the host by writing -1. An article passed as its own host is ignored
                // and nothing is written.
                if (value == null)
                    SetStringInfo(SDK.SceneEnum.ObjectInfo.HOSTID, "-1");
                else if (ObjectId != value.ObjectId )
                    SetStringInfo(SDK.SceneEnum.ObjectInfo.HOSTID, value.ObjectId.ToString());
            }
        }

        [Category("Bloc"),
        Description("HeadingRank")]
        public int HeadingRank
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.HEADINGRANK); }
        }

        [Category("Bloc"),
        Description("Heading")]
        public string Heading
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.HEADINGNAME); }
        }

        [Category("Bloc"),
        Description("BlockCode")]
        public string BlockCode
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.BLOCKCODE); }
        }

        [Category("Bloc"),
        Description("Number")]
        public int Number
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.GROUPNUMBER); }
            set { SetInteger32Info(SDK.SceneEnum.ObjectInfo.GROUPNUMBER, value); }
        }

        [Category("Bloc"),
        Description("Name")]
        public string Name
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.NAME); }
        }

        [Category("Bloc"),
        Description("Topic")]
        public int Topic
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.TOPIC); }
        }

        [Category("Bloc"),
        Description("Layer")]
        public int Layer
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.LAYER); }
            set { SetInteger32Info(SDK.SceneEnum.ObjectInfo.LAYER, value); }
        }

        [Category("Bloc"),
        Description("Type")]
        public int Type
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.TYPE); }
        }

        [Category("Bloc"),
        Description("SubType")]
        public int SubType
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.SUBTYPE); }
        }

        [Category("Bloc"),
        Description("Script")]
        public string Script
        {
            // Reads the script from the scene directly, without the unknown-id guard used by the
            // info getters.
            get { return CurrentAppli.Scene.ObjectGetScript(ObjectId); }
        } 

        [Category("Bloc"),
        Description("Description")]
        public string Description
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.DESCRIPTION); }
        }

        [Category("Bloc"),
        Description("Selected")]
        public bool IsSelected
        {
            get { return GetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISSELECTED); }
            set { SetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISSELECTED, value); }
        }

        [Category("Bloc"),
        Description("Active")]
        public bool IsActive
        {
            get { return GetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISACTIVE); }
            set { SetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISACTIVE, value); }
        }

        [Category("Bloc"),
        Description("IsOpen")]
        public virtual bool IsOpen
        {
            // The unknown check is repeated here, so an unknown article reports false without a
            // scene call.
            get { return !IsUnknown() && this.GetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISOPEN); }
            set { SetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISOPEN, value); }
        }

        [Category("Bloc"),
        Description("IsValid")]
        public virtual bool IsValid
        {
			// Same as IsOpen: an unknown article is never valid.
			get { return !IsUnknown() && this.GetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISVALID); }
        }

        [Category("Bloc"),
        Description(".IsPlaced (ObjectInfo.ISPLACED)")]
        public virtual bool IsPlaced
        {
            // Unlike IsOpen and IsValid, this has no explicit unknown check; GetBooleanInfo
            // already returns false in that case.
            get { return this.GetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISPLACED); }
            set
			{
                // Each change is logged with ToString(), which itself reads several values from
                // the scene.
                if (value)
                    Debug.WriteLine("Enable " + ToString());
                else
                    Debug.WriteLine("Disable " + ToString());

				this.SetBooleanInfo(SDK.SceneEnum.ObjectInfo.ISPLACED, value);
			}
        }

        #region generic debug method

        [Category("Debug"),
        Description("VarString")]
        public string VarString
        {
            // Debug-only view of the object's variable string, read straight from the scene.
            get { return CurrentAppli.Scene.ObjectGetVarString(ObjectId); }
        }

        [Category("Debug"),
        Description("XmlString")]
        public string XmlString
        {
            get { return CurrentAppli.Scene.ObjectGetXmlString(ObjectId); }
        }

        [Category("Debug"),
        Description("Finishes")]
        public string Finishes
        {
            get { return CurrentAppli.Scene.ObjectGetFinishesConfig(ObjectId); }
        }
        #endregion


		#endregion

        [Category("Article"),
        Description("KeyRef")]
        public string KeyRef
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.KEYREF); }
            set { SetStringInfo(SDK.SceneEnum.ObjectInfo.KEYREF, value); }
        }

        [Category("Article"),
        Description("Quantity")]
        public int Quantity
        {
            get { return GetInteger32Info(SDK.SceneEnum.ObjectInfo.QUANTITY); }
        }

        [Category("Article"),
        Description("Ref")]
        public string Ref
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.REF); }
        }



		[Category("Article"),
		Description("Handing")]
		public string Handing
		{
			get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.HANDING); }
			set { SetStringInfo(SDK.SceneEnum.ObjectInfo.HANDING, value); }
		}

        [Category("Article"),
        Description("GrossSellingPrice")]
        public double GrossSellingPrice
        {
            get { return GetDoubleInfo(SDK.SceneEnum.ObjectInfo.GROSSSELLINGPRICE); }
        }

        [Category("Article"),
        Description("CodeNoDoublons")]
        public string CodeNoDoublons
        {
            get { return GetStringInfo(SDK.SceneEnum.ObjectInfo.CODE); }
        }

        [Category("Article"),
        Description("DimensionX")]
        public double DimensionX
        {
            // Dimensions use the catalog coefficient: the getter divides by it and the setter
            // multiplies by it. For example, with a coefficient of 10, a stored 6000 reads as
            // 600.0.
            get { return GetObjectInfo(SDK.SceneEnum.ObjectInfo.DIMX, 1.0 / Millimeter2CatalogCoeff); }
            set { SetObjectInfo(SDK.SceneEnum.ObjectInfo.DIMX, value, Millimeter2CatalogCoeff); }
        }

        [Category("Article"),
        Description("DimensionY")]
        public double DimensionY
        {
            get { return GetObjectInfo(SDK.SceneEnum.ObjectInfo.DIMY, 1.0 / Millimeter2CatalogCoeff); }
            set { SetObjectInfo(SDK.SceneEnum.ObjectInfo.DIMY, value, Millimeter2CatalogCoeff); }
        }

        [Category("Article"),
        Description("DimensionZ")]
        public double DimensionZ
        {
            get { return GetObjectInfo(SDK.SceneEnum.ObjectInfo.DIMZ, 1.0 / Millimeter2CatalogCoeff); }
            set { SetObjectInfo(SDK.SceneEnum.ObjectInfo.DIMZ, value, Millimeter2CatalogCoeff); }
        }

        [Category("Article"),
        Description("PositionX")]
        public double PositionX
        {
            // Positions use the scene coefficient instead of the catalog one, with the same
            // divide-on-read and multiply-on-write pattern.
            get { return GetObjectInfo(SDK.SceneEnum.ObjectInfo.POSX, 1.0 / Millimeter2SceneCoeff); }
            set { SetObjectInfo(SDK.SceneEnum.ObjectInfo.POSX, value, Millimeter2SceneCoeff); }
        }

        [Category("Article"),
        Description("PositionY")]
        public double PositionY
        {
            get { return GetObjectInfo(SDK.SceneEnum.ObjectInfo.POSY, 1.0 / Millimeter2SceneCoeff); }
            set { SetObjectInfo(SDK.SceneEnum.ObjectInfo.POSY, value, Millimeter2SceneCoeff); }
        }

        [Category("Article"),
        Description("PositionZ")]
        public double PositionZ
        {
            get { return GetObjectInfo(SDK.SceneEnum.ObjectInfo.POSZ, 1.0 / Millimeter2SceneCoeff); }
            set { SetObjectInfo(SDK.SceneEnum.ObjectInfo.POSZ, value, Millimeter2SceneCoeff); }
        }

        [Category("Article"),
        Description("Id")]
        public int ObjectId { get; private set; }

        [Category("Article"),
        Description("Angle")]
        public double AngleOXY
        {
            get { return GetDoubleInfo(SDK.SceneEnum.ObjectInfo.ANGLEXY); }
            set { SetDoubleInfo(SDK.SceneEnum.ObjectInfo.ANGLEXY, value); }
        }

        [Category("Article"),
        Description("CustomInfo")]
        public string CustomInfo
        {
            get
            {
                // The second argument is passed as null; the result is the raw custom-info string
                // for this id.
                return CurrentAppli.Scene.ObjectGetCustomInfo(ObjectId , null);
            }
        }

        #region compound info

        [Browsable(false)]
        public Maths.Vec3d Dimension
        {
            get
            {
                // Reads the three integer axes separately and scales them with
                // 1/Millimeter2CatalogCoeff. A missing axis reads as -1 before scaling.
                Maths.Vec3i internalDimension = GetInternalDimension();
                _dimension = Maths.Convert.ToVec3f(internalDimension, 1.0 / Millimeter2CatalogCoeff);
                return _dimension;
            }
            set
            {
                // The vector is kept, then converted to integers with the catalog coefficient and
                // written one axis at a time. Each axis write suspends and restores events
                // separately.
                _dimension = value;
                Maths.Vec3i internalDimension = Maths.Convert.ToVec3i(_dimension, Millimeter2CatalogCoeff);
                SetInternalDimension(internalDimension);
            }
        }

        [Browsable(false)]
        public Maths.Vec3d Position
        {
            get
            {
                // Same as Dimension, using the scene coefficient for the three position axes.
                Maths.Vec3i internalPosition = GetInternalPosition();
                _position = Maths.Convert.ToVec3f(internalPosition, 1.0 / Millimeter2SceneCoeff);
                return _position;
            }
            set
            {
                _position = value;
                Maths.Vec3i internalPosition = Maths.Convert.ToVec3i(_position, Millimeter2SceneCoeff);
                SetInternalPosition(internalPosition);
            }
        }

        [Category("Hierarchy"),
        Description("ChildrenNb")]
        public int ChildrenNb
        {
            // Children is evaluated up to twice here, and each evaluation is a fresh scene query.
            get { return Children != null ? Children.Count : 0 ; }
        }

        [Category("Hierarchy"),
        Description("Nb Hosted articles")]
        public int HostedNb
        {
            get { return Hosted != null ? Hosted.Count : 0; }
        }

        [Category("Hierarchy"),
        Description("SnappedNb")]
        public int SnappedNb
        {
            get { return Snapped != null ? Snapped.Count : 0; }
        }

        [Category("Hierarchy"),
        Description("Children : means sub component (&) of one and only one Parent. It is (Parent->Children) relation type")]
        public Articles Children
        {
            get
            {
                Articles articles = this.GetChildren();
                // An empty result is turned into null, so callers must check for null rather than
                // Count == 0.
                return articles.Count > 0 ? articles : null;
            }
        }

        [Category("Hierarchy"),
        Description("Hosted : means dragged into a Host. It is (Host->Hosted) relation type")]
        public Articles Hosted
        {
            get
            {
                Articles articles = GetHostedList();
                // Hosted objects are found with the same null-on-empty rule as Children.
                return articles.Count > 0 ? articles : null;
            }
        }

        [Category("Hierarchy"),
        Description("Snapped : means close to other objects")]
        public Articles Snapped
        {
            get
            {
                Articles articles = GetSnappedList();
                return articles.Count > 0 ? articles : null;
            }
        }

        [Category("Hierarchy"),
        Description("SubObjectList")]
        public Articles SubObjectList
        {
            get
            {
                // An empty clause means no filter beyond the scene reference set inside
                // GetSubObjectList.
                Articles articles = GetSubObjectList(string.Empty);
                return articles.Count > 0 ? articles : null;
            }
        }

        #endregion

        #region varString

        /// <summary>
        /// The scene call takes value before name, the reverse of this method's parameters.
        /// </summary>
        public bool SetVarStringItem(string name, string value)
        {
            return CurrentAppli.Scene.ObjectSetVarStringItem(ObjectId, value, name);
        }

        public string GetVarStringItem(string name)
        {
            return CurrentAppli.Scene.ObjectGetVarStringItem(ObjectId, name);
        }

        #endregion

        #region ToString

        public void Trace()
        {
            Debug.WriteLine(ToString());
        }

        public string ToDetailedString()
        {
            // Adds the variable string to ToString(), which costs another scene call.
            string result = string.Format(@"{0} VarString = [{1}]", ToString(), VarString);
            return result;
        }

        public override string ToString()
        {
            // Builds the line from five properties, each read from the scene on every call. An
            // unknown article shows empty strings.
            string result = string.Format(@"Article ObjectId = [{0}] Name = [{1}] BlockCode = [{2}] Ref = [{3}] KeyRef = [{4}] ",
                        ObjectId,
                        Name,
                        BlockCode,
                        Ref,
                        KeyRef);
            return result;
        }
        #endregion
        public bool HasParent()
        {
            // Goes through the Parent getter, so it also performs the parent-id assertion.
            return (Parent != null);
        }

        #region Units

        [Category("Units"),
        Description("Millimeter2CatalogCoeff")]
        public double Millimeter2CatalogCoeff
        {
            get
            {
                // A nonzero coefficient is cached for the wrapper's lifetime. While the id is
                // invalid, or if the application returns 0, the field stays 0.0 and the lookup is
                // tried again on the next read.
                if (_millimeter2CatalogCoeff == 0.0)
                {
                    if (IsObjectIdValid())
                    {
                        // The coefficient depends on the article's catalog file, so it is looked
                        // up per article and not per scene.
                        _millimeter2CatalogCoeff = CurrentAppli.Millimeter2CatalogCoeff(this.CatalogFileName);
                    }
                }

                return _millimeter2CatalogCoeff;
            }
        }

        [Category("Units"),
        Description("Millimeter2SceneCoeff")]
        public double Millimeter2SceneCoeff
        {
            get
            {
                // Unlike the catalog coefficient, this is re-read on every call while the id is
                // valid. For an unknown article it returns the last stored value, initially 0.0.
                if (IsObjectIdValid())
                {
                    _Millimeter2SceneCoeff = CurrentAppli.SceneComponent.Millimeter2SceneCoeff;
                }

                return _Millimeter2SceneCoeff;
            }

        }
        #endregion


        /// <summary>
        /// Splits the finishes configuration into finish types before the first ';' and finishes
        /// after it, both comma separated. For "A,B; x,y" the types are ["A","B"] and the finishes
        /// are ["x","y"]. On any failure both outputs stay null and the method returns false.
        /// </summary>
        public bool GetFinishes(out string[] finishesTypes, out string[] finishes)
        {
            finishesTypes = null;
            finishes = null;

            string finishesConfig = CurrentAppli.Scene.ObjectGetFinishesConfig(ObjectId);
            if (string.IsNullOrEmpty(finishesConfig))
                return false;

            if (finishesConfig.IndexOf(';') == -1)
                return false;

            string finishesTypesStr = finishesConfig.Substring(0, finishesConfig.IndexOf(';'));
            if (string.IsNullOrEmpty(finishesTypesStr))
                return false;

            // Skips the ';' and the single character after it. For example, in "A,B; x,y" the ';'
            // is at index 3, so reading starts at index 5.
            int indexFinishStart = finishesConfig.IndexOf(';') + 2;
            // For "A;" the start index 3 exceeds the length 2, so this returns false. For "A;x"
            // the start equals the length, and the empty remainder is rejected below.
            if (indexFinishStart > finishesConfig.Length)
                return false;

            string finishesStr = finishesConfig.Substring(indexFinishStart, finishesConfig.Length - indexFinishStart);
            if (string.IsNullOrEmpty(finishesStr))
                return false;

            finishesTypes = finishesTypesStr.Split(',');

            finishes = finishesStr.Split(',');
            
            // Split never returns null, so reaching this line always yields true.
            return (finishesTypes != null && finishes != null);
        }




        #region Private Helper Methods

        /// <summary>
        /// Raw scene integers for the three axes, without any unit scaling; each missing axis is
        /// -1.
        /// </summary>
        private Maths.Vec3i GetInternalDimension()
        {
            Maths.Vec3i internalDimension = new Maths.Vec3i();
            internalDimension.xi = GetInteger32Info(SDK.SceneEnum.ObjectInfo.DIMX);
            internalDimension.yi = GetInteger32Info(SDK.SceneEnum.ObjectInfo.DIMY);
            internalDimension.zi = GetInteger32Info(SDK.SceneEnum.ObjectInfo.DIMZ);

            return internalDimension;
        }

        /// <summary>
        /// Writes the axes in X, Y, Z order, and each write suspends and restores events on its
        /// own.
        /// </summary>
        private void SetInternalDimension(Maths.Vec3i internalDimension)
        {
            SetInteger32Info(SDK.SceneEnum.ObjectInfo.DIMX, internalDimension.xi);
            SetInteger32Info(SDK.SceneEnum.ObjectInfo.DIMY, internalDimension.yi);
            SetInteger32Info(SDK.SceneEnum.ObjectInfo.DIMZ, internalDimension.zi);
        }

        /// <summary>
        /// Raw scene integers for the position axes, without scaling.
        /// </summary>
        private Maths.Vec3i GetInternalPosition()
        {
            Maths.Vec3i internalPosition = new Maths.Vec3i();
            internalPosition.xi = GetInteger32Info(SDK.SceneEnum.ObjectInfo.POSX);
            internalPosition.yi = GetInteger32Info(SDK.SceneEnum.ObjectInfo.POSY);
            internalPosition.zi = GetInteger32Info(SDK.SceneEnum.ObjectInfo.POSZ);

            return internalPosition;
        }

        private void SetInternalPosition(Maths.Vec3i internalPosition)
        {
            SetInteger32Info(SDK.SceneEnum.ObjectInfo.POSX, internalPosition.xi);
            SetInteger32Info(SDK.SceneEnum.ObjectInfo.POSY, internalPosition.yi);
            SetInteger32Info(SDK.SceneEnum.ObjectInfo.POSZ, internalPosition.zi);
        }

        #endregion

        #region Actions

        public void Select(bool multiselect)
        {
            // Selection goes through the scene component, not the Scene object; multiselect is
            // passed as given.
            CurrentAppli.SceneComponent.ObjectSelect(ObjectId, multiselect);
        }

        public void UpdateScript(string Script)
        {
            // The parameter named Script hides the Script property here, so the argument is what
            // gets sent.
            CurrentAppli.Scene.ObjectUpdateScript(ObjectId, Script);
        }

        #region Comparators

        public bool IsLeft(Article another)
        {
            // The test runs while the scene reference is set from this article, and the reference
            // is reset afterwards. The other article is "left" when its X position plus its X
            // dimension is at most 0.
            CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

            bool result = (another.PositionX + another.DimensionX <= 0);

            CurrentAppli.SceneComponent.ResetSceneReference();

            return result;
        }

        public bool IsRight(Article another)
        {
            CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

            // Both this article's and the other article's X values are read while the scene
            // reference is set from this article.
            bool result = (another.PositionX >= (this.PositionX + this.DimensionX));

            CurrentAppli.SceneComponent.ResetSceneReference();

            return result;
        }

        /// <summary>
        /// this object geometry intersects another, whatever the level of intimacy
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool Intersect(Article another)
        {
            // If they have the same Geometry 
            if (this.SameGeometry(another))
                return true;

            // If they have the same Location
            // if we move one object into another, the obect's dims can still be the same
            // sine the object is resized by the host; else their boxes overlap
            Maths.Vec3d p1 = this.Position, d1 = this.Dimension, p2 = another.Position, d2 = another.Dimension;
            // && binds tighter than ||, so the result is equal positions OR overlap on all three
            // axes. The comparisons are strict, so boxes that only touch do not intersect. For
            // example, with p1.x = 0 and d1.x = 600, a second box at p2.x = 600 gives 600 < 600,
            // which is false.
            return p1 == p2 || p1.x < p2.x + d2.x && p2.x < p1.x + d1.x
                && p1.y < p2.y + d2.y && p2.y < p1.y + d1.y
                && p1.z < p2.z + d2.z && p2.z < p1.z + d1.z;
        }

        /// <summary>
        /// Is the host snapped on another article ?
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool IsSnappedOn(Article another)
        {
            // Avoid self issues ...
            if (this.Equals(another))
                return false;


            // If they have the same base location, one is snapped on top of the other
            return (this.Position == another.Position);
        }

        /// <summary>
        /// Compares the top faces (z position plus z dimension). For example, tops of 0+720 and
        /// 0+900 give -180, so the result is false; equal tops also give false.
        /// </summary>
        public bool IsHigher(Article another)
        {
            return ((this.Position.z + this.Dimension.z) - (another.Position.z + another.Dimension.z) > 0);
        }

        /// <summary>
        /// Same location and geometry
        /// </summary>
        /// <param name="another"></param>
        /// <returns></returns>
        public bool SameGeometry(Article another)
        {
            // Both checks use the == operator of Maths.Vec3d, and each side rereads position and
            // dimension from the scene.
            if (this.Position == another.Position)
            {
                if (this.Dimension == another.Dimension)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion



        /// <summary>
        /// Sets this object's event mask to 0 and returns the value the scene gives back. That
        /// value must be passed to RestoreEventPropagate afterwards, as SetStringInfo does.
        /// </summary>
        private int StopEventPropagate()
        {
            // stop events propagating ( will avoid size constraints in furnitures for exemple )
            int event_mask = CurrentAppli.Scene.ObjectSetEventMask(ObjectId, 0);

            return event_mask;
        }

        private int RestoreEventPropagate(int event_mask)
        {
            // Returns the scene's result of setting the mask back; SetStringInfo ignores this
            // value.
            return (CurrentAppli.Scene.ObjectSetEventMask(ObjectId, event_mask));
        }
        #endregion

        #region Scene APIs hacking
        public bool DeleteFromScene()
        {
            // The scene component takes a textual id list, so this single id is sent as its string
            // form.
            return CurrentAppli.SceneComponent.DeleteFromIdList(this.ObjectId.ToString());
        }

        /// <summary>
        /// Converts caller vectors to scene integers, using the coefficient of the named catalog
        /// for the dimensions and the scene coefficient for the position. The article's own
        /// coefficients are not used, because its id is not known yet.
        /// </summary>
        public bool AddInScene(string catalogName, string articleRef, Maths.Vec3d dimension, Maths.Vec3d position, double angleXY)
        {
            // current article_id is unknow yet !
            Maths.Vec3i internalDimension = Maths.Convert.ToVec3i(dimension, CurrentAppli.Millimeter2CatalogCoeff(catalogName));
            Maths.Vec3i internalPosition = Maths.Convert.ToVec3i(position, CurrentAppli.SceneComponent.Millimeter2SceneCoeff);
            return AddInScene(catalogName, articleRef, internalDimension, internalPosition, angleXY);
        }

        /// <summary>
        /// Add a furniture in the current Scene
        /// </summary>
        /// <param name="catalogName">Name of the catalog</param>
        /// <param name="articleRef">Reference of the furniture</param>
        /// <param name="dimension">Dimension of the furniture in catalog units</param>
        /// <param name="position">Position of the furniture in scene units</param>
        /// <param name="angleXY">Angle XY of the furniture</param>
        /// <returns></returns>
        private bool AddInScene(string catalogName, string articleRef, Maths.Vec3i dimension, Maths.Vec3i position, double angleXY)
        {
            // ObjectId is replaced by the id the scene returns, so this wrapper now stands for the
            // newly placed object. The other arguments are passed as the fixed literals shown.
            this.ObjectId =
                    this.CurrentAppli.Scene.EditPlaceObject(catalogName,
                                                            articleRef,
                                                            0,
                                                            dimension.xi,
                                                            dimension.yi,
                                                            dimension.zi,
                                                            position.xi,
                                                            position.yi,
                                                            position.zi,
                                                            0,
                                                            angleXY,
                                                            false,
                                                            false,
                                                            false);
            // Success means only that the returned id is not -1.
            return IsObjectIdValid();
        }



        /// <summary>
        /// Children are objects with a parent set (PARENTID &lt;&gt; -1) and no host (HOSTID -1).
        /// The caller's extra clause is merged into the HOSTID dict, and both dicts are ANDed.
        /// </summary>
        public Articles GetChildren(string filterClause = "")
        {
            FilterBuilder.FilterClauseDict filterObjectId = new FilterBuilder.FilterClauseDict();
            filterObjectId.Add(SDK.SceneEnum.ObjectInfo.HOSTID, -1);
            filterObjectId.SetFilterClause(filterClause);

            FilterBuilder.FilterClauseDict filterByHost = new FilterBuilder.FilterClauseDict();
            filterByHost.ComparisonOperator = "<>";
            filterByHost.Add(SDK.SceneEnum.ObjectInfo.PARENTID, -1);

            System.Collections.Generic.List<FilterBuilder.FilterClauseDict> filters = new System.Collections.Generic.List<FilterBuilder.FilterClauseDict>();
            filters.Add(filterObjectId);
            filters.Add(filterByHost);

            return GetChildren(filters);
        }

        public Articles GetChildren(System.Collections.Generic.List<FilterBuilder.FilterClauseDict> filters)
        {
            // The AND-joined clause runs through GetSubObjectList(string), so it is evaluated
            // relative to this article.
            return GetSubObjectList(FilterBuilder.FilterClauseDict.ToWhereClause(filters, "AND"));
        }

        /// <summary>
        /// Hosted objects are valid objects with no parent and a host set (HOSTID &lt;&gt; -1). The
        /// caller's clause is ANDed onto that built clause.
        /// </summary>
        public Articles GetHostedList(string filterClause = "")
        {
            FilterBuilder.FilterClauseDict filterObjectId = new FilterBuilder.FilterClauseDict();
            filterObjectId.Add(SDK.SceneEnum.ObjectInfo.PARENTID, -1);
            filterObjectId.Add(SDK.SceneEnum.ObjectInfo.ISVALID, 1);

            FilterBuilder.FilterClauseDict filterByHost = new FilterBuilder.FilterClauseDict();
            filterByHost.ComparisonOperator = "<>";
            filterByHost.Add(SDK.SceneEnum.ObjectInfo.HOSTID, -1);

            System.Collections.Generic.List<FilterBuilder.FilterClauseDict> filters = new System.Collections.Generic.List<FilterBuilder.FilterClauseDict>();
            filters.Add(filterObjectId);
            filters.Add(filterByHost);

            string clause = FilterBuilder.FilterClauseDict.ToWhereClause(filters, "AND");
            
            return GetSubObjectList(FilterBuilder.StringBuilder.ConcatAND(filterClause, clause));
        }

        public Articles GetSnappedList(string filterClause = "")
        {
           // The snapped list comes from a dedicated scene call with fixed numeric and flag
           // arguments; the filter text does not reach it.
           return new Articles(CurrentAppli, CurrentAppli.Scene.ObjectGetSnappedIdList(this.ObjectId, 0, 0, false, 0, 0));
        }

        public Articles GetSubObjectList(string filterClause = "")
        {
            // The scene reference must be set from this article before the sub-object query and
            // reset after it, otherwise later scene reads would still be relative to this article.
            CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

            string sceneGetSubObjectIdList = CurrentAppli.Scene.SceneGetSubObjectIdList(this.ObjectId.ToString(), filterClause);

            CurrentAppli.SceneComponent.ResetSceneReference();

            // The scene returns the ids as one string, which the Articles constructor turns into
            // the list.
            return new Articles(CurrentAppli, sceneGetSubObjectIdList);
        }
    }

    #endregion
}
