/*
 * Builds SQL-like filter and sort text from object-info keys and values. FilterClauseDict keeps at
 * most one value per key, skips null values, and can carry one general clause that is appended
 * after its entries. ToFilterClause joins braced key-value clauses with the logical operator,
 * while ToOrderByClause joins unbraced ones with commas and strips quotes and braces.
 * ObjectInfoListFilter instead holds a list of associated-object-id clauses, so ids may repeat.
 * Both write keys through Format.KeyValueClause as their integer values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ALVIMEX.SDK.SceneEnum;
using ALVIMEX.StringTools;

namespace ALVIMEX.SQLHelper
{
    public class FilterClauseDict : Dictionary<ObjectInfo, object>
    {
        public FilterClauseDict()
        {
        }

        /// <summary>
        /// Only ToFilterClause uses these operators; ToOrderByClause always uses "=" and ",".
        /// </summary>
        public string ComparisonOperator = "=";
        public string LogicalOperator = "AND";

        public FilterClauseDict(FilterClauseDict another) : base(another)
        {
            ComparisonOperator = another.ComparisonOperator;
            LogicalOperator = another.LogicalOperator;
            // Copies the entries, both operators and the general clause, so the copy produces the
            // same text.
            _filterClause = another._filterClause;
        }

        public bool IsEmpty()
        {
            return this.Count == 0;
        }

        public void SetFilterClause(string filterClause)
        {
            _filterClause = filterClause;
        }

        public void Add(ObjectInfo objectInfo, object anObject)
        {
            // This Add hides the dictionary's Add. It ignores null values and keeps the first
            // value for a key instead of throwing; for example, Add(NAME, "a") then Add(NAME, "b")
            // leaves "a". Calls made through a Dictionary-typed reference reach the base Add
            // instead.
            if (anObject != null && !this.ContainsKey(objectInfo)) base.Add(objectInfo, anObject);
        }
        public void Remove(ObjectInfo objectInfo)
        {
            // A missing key is ignored instead of reported.
            if (this.ContainsKey(objectInfo)) base.Remove(objectInfo);
        }

        /// <summary>
        /// Null or empty names add no clause, but Disabled = 1 is always added.
        /// </summary>
        public FilterClauseDict(string catalogFileName, string blockCode)
        {
            if (!string.IsNullOrEmpty(catalogFileName))
            {
                Add(ObjectInfo.OBJINFO_CATALOGNAME, catalogFileName);
            }
                
            if (!string.IsNullOrEmpty(blockCode))
            {
                Add(ObjectInfo.OBJINFO_BLOCKREF, blockCode);
            }
            Add(ObjectInfo.Disabled, 1);
        }

        // subclass of this could have a filter clause wich is general (something which concerns all item of the dictionnary)
        private string _filterClause = string.Empty;

        /// <summary>
        /// Count semantic is extended by the notion of general filter clause (_filterClause).
        /// Total count is the number of dictionnary items plus one.
        /// </summary>
        public int CountExtended
        {
            get
            {
                // Two entries plus a general clause give 3; two entries with no general clause
                // give 2.
                return string.IsNullOrEmpty(_filterClause) ? this.Count : this.Count + 1;
            }
        }

        private string[] ToArray(string keyValueSeparator , bool bBraced)
        {
            // The array is sized by CountExtended, so the general clause takes the last slot after
            // all the entries.
            string[] result = new string[this.CountExtended];

            int i = 0;
            foreach (var item in this)
            {
                if (bBraced)
                {
                    result[i++] = Format.Braced(Format.KeyValueClause((int)item.Key, item.Value, keyValueSeparator));
                }
                else
                {
                    result[i++] = Format.KeyValueClause((int)item.Key, item.Value, keyValueSeparator);
                }
            }
            // The general clause is appended as given, without the braces that the entries get.
            if (!string.IsNullOrEmpty(_filterClause)) result[i++] = _filterClause;
            return result;
        }

        public string ToFilterClause()
        {
            string result = string.Empty;
            // For entries A = 1 and B = 2 with the defaults, the two braced clauses are joined
            // with AND, and Concat wraps the whole.
            StringBuilder.Concat(ToArray(ComparisonOperator, true), LogicalOperator, out result);
            return result;
        }

        public string ToOrderByClause()
        {
            string result = string.Empty;
            StringBuilder.Concat(ToArray("=",false), ",", out result);
            // Removing quotes and braces also drops the outer braces that Concat adds, so values
            // appear unquoted.
            result = result.RemoveSimpleQuote();
            result = result.RemoveBraces();
            return result;
        }

        public static string ToWhereClause(List<FilterClauseDict> filters, string logicalOperator)
        {
            int countFilter = 0;
            // Each filter's clause is already braced; Concat joins the clauses with the operator
            // and braces the result again.
            string[] whereFilters = new string[filters.Count];
            foreach (var item in filters)
            {
                whereFilters[countFilter++] = item.ToFilterClause();
            }

            string filter;
            SQLHelper.StringBuilder.Concat(whereFilters, logicalOperator, out filter);
            return filter;
        }

    }

    /// <summary>
    /// One key-value clause held as an immutable pair; ObjectInfoListFilter keeps a list of these.
    /// </summary>
    public class FilterClauseList : Tuple<ObjectInfo, object>
    {
        public FilterClauseList(ObjectInfo anObjectInfo, object anObject) : base(anObjectInfo, anObject)
        {
        }
    }

    public class ObjectInfoListFilter : List<FilterClauseList>
    {
        public ObjectInfoListFilter()
        { 
        }

        // sample ids: "3,54,55"
        public ObjectInfoListFilter(string ids)
        {
            BuildFromString(ids);
        }

        public bool IsEmpty()
        {
            return this.Count == 0;
        }

        public void BuildFromString(string ids)
        {
            // Convert.ToInt32 throws FormatException on an empty or non-numeric part, for example
            // the trailing comma in "3,54,".
            BuildFromStringArray(ids.Split(','.ToString().ToCharArray()));
        }

        public void BuildFromStringArray(string[] ids)
        {
            foreach (var id1 in ids)
            {
                // Each id is appended to the existing entries, so building twice keeps both sets.
                this.Add(new FilterClauseList(ObjectInfo.OBJINFO_ASSOCOBJECTID, Convert.ToInt32(id1)));
            }
        }


        public string ComparisonOperator = "=";
        public string LogicalOperator = "AND";

        public string ToFilterClause()
        {
            string filter = string.Empty;
            string keyValue = string.Empty;

            int index = 0;
            foreach (var item in this)
            {
                keyValue = Format.KeyValueClause((int)item.Item1, item.Item2, ComparisonOperator);

                filter += keyValue.Braced();

                // The operator goes only between clauses. For example, ids 3 and 54 give braced
                // clause 3, AND, braced clause 54, and the whole is braced again.
                if (++index < this.Count) filter += LogicalOperator.Spaced();
            }
            return filter.Braced();
        }

    }


}
