/*
 * Turns key/value filters into SQL-style text fragments. The static helpers in the StringBuilder
 * class join clause strings with AND, commas or another operator. FilterClauseDict collects
 * object-info keys with values, plus one optional free-form clause. Its ToArray renders each entry
 * through Format.KeyValueClause, and ToFilterClause or ToOrderByClause hand that array to
 * StringBuilder.Concat; ToWhereClause repeats this for a list of dictionaries and joins the
 * results. Quoting and bracing are left to the Format helpers.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;

using ALVIMEX.SDK;
using ALVIMEX.StringTools;

#endregion

namespace ALVIMEX.FilterBuilder
{
    // Use this helper class to build simple WHERE and ORDER BY clauses
    // startFrom and count parameters are not handled here as this would result in a complex scenario out of the scenario of this class

    public class StringBuilder
    {
        /// <summary>
        /// Null or empty input gives an empty string, so callers can append the result
        /// unconditionally; otherwise the filter goes through Format.DoubleToSimpleQuote before
        /// WHERE is prefixed.
        /// </summary>
        public static string WhereClause(string FilterClause)
        {
            var whereClause = string.Empty;
            if (string.IsNullOrEmpty(FilterClause)) return string.Empty;
            whereClause = "WHERE " + Format.DoubleToSimpleQuote(FilterClause);
            return whereClause;
        }

        /// <summary>
        /// Drops whichever side is empty, so chaining from an empty start never leaves a dangling
        /// AND: ("", "a=1") gives "a=1", ("a=1", "b=2") gives "(a=1 AND b=2)", and two empty inputs
        /// give an empty string.
        /// </summary>
        public static string ConcatAND(string clause1, string clause2)
        {
            if (!string.IsNullOrEmpty(clause1) && !string.IsNullOrEmpty(clause2))
            {
                return string.Format("({0} AND {1})", clause1, clause2);
            }
            if (string.IsNullOrEmpty(clause1) && string.IsNullOrEmpty(clause2))
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(clause1))
            {
                return clause2;
            }
            if (string.IsNullOrEmpty(clause2))
            {
                return clause1;
            }
            return string.Empty;
        }

        /// <summary>
        /// Each pair becomes a braced Format.KeyValueClause with "=", the pieces are separated by "
        /// AND " in enumeration order, and the whole is braced once more; an empty dictionary
        /// returns an empty string.
        /// </summary>
        public static string ConcatAND(Dictionary<string, string> whereDictionary)
        {
            if (whereDictionary.Count == 0) return string.Empty;

            var result = "";
            foreach (var kap in whereDictionary)
            {
                if (!string.IsNullOrEmpty(result)) result += " AND ";
                result += (Format.Braced(Format.KeyValueClause(kap.Key, kap.Value, "=")));
            }
            return Format.Braced(result);
        }

        /// <summary>
        /// Puts Format.Spaced(logicalOperator) between neighbours but not after the last filter, so
        /// three filters get two separators, then braces the whole string. The return value only
        /// says whether the result is non-empty, and the callers in this file ignore it.
        /// </summary>
        public static bool Concat(string[] filters, string logicalOperator, out string outputString)
        {
            outputString = string.Empty;
            var j        = filters.Count();
            for (var      i = 0; i < j; i++)
            {
                outputString += filters[i];
                if (i < j - 1)
                {
                    outputString += Format.Spaced(logicalOperator);
                }
            }
            outputString = Format.Braced(outputString);
            return !string.IsNullOrEmpty(outputString);
        }
    }


    /// <summary>
    /// Dictionary that handles FilterClause object relations
    /// </summary>
    public class FilterClauseDict : Dictionary<SceneEnum.ObjectInfo, object>
    {
        /// <summary>
        /// Placed between key and value by ToFilterClause; ToOrderByClause does not use it.
        /// </summary>
        public string ComparisonOperator = "=";
        public string LogicalOperator    = "AND";
        /// <summary>
        /// Extra clause rendered as one more piece after the entries; it is counted by
        /// CountExtended but is not a dictionary entry.
        /// </summary>
        private string _filterClause = string.Empty;

        public FilterClauseDict() : base()
        {
        }

        /// <summary>
        /// Copies both operators and the extra clause as well as the entries, so the copy renders
        /// the same text.
        /// </summary>
        public FilterClauseDict(FilterClauseDict another) : base(another)
        {
            ComparisonOperator = another.ComparisonOperator;
            LogicalOperator = another.LogicalOperator;
            _filterClause = another._filterClause;
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }

        public void SetFilterClause(string filterClause)
        {
            _filterClause = filterClause;
        }

        /// <summary>
        /// Hides Dictionary.Add: null values and keys already present are ignored instead of
        /// throwing, so the first value for a key wins. Calls through a Dictionary-typed reference
        /// still reach the base Add.
        /// </summary>
        public new void Add(SceneEnum.ObjectInfo objectInfo, object anObject)
        {
            if (anObject != null && !ContainsKey(objectInfo))
            {
                base.Add(objectInfo, anObject);
            }
        }

        public new void Remove(SceneEnum.ObjectInfo objectInfo)
        {
            if (ContainsKey(objectInfo))
            {
                base.Remove(objectInfo);
            }
        }

        /// <summary>
        /// Catalog file name and block code are added only when given, but ISPLACED = 1 is always
        /// added, so two empty arguments still give a one-entry filter.
        /// </summary>
        public FilterClauseDict(string catalogFileName, string blockCode)
        {
            if (!string.IsNullOrEmpty(catalogFileName))
            {
                Add(SceneEnum.ObjectInfo.CATALOGFILENAME, catalogFileName);
            }
            if (!string.IsNullOrEmpty(blockCode))
            {
                Add(SceneEnum.ObjectInfo.BLOCKCODE, blockCode);
            }
            Add(SceneEnum.ObjectInfo.ISPLACED, 1);
        }

        /// <summary>
        /// Number of pieces ToArray produces, e.g. two entries plus a clause give 3.
        /// </summary>
        public int CountExtended
        {
            get
            {
                if (!string.IsNullOrEmpty(_filterClause)) return Count + 1;
                else return Count;
            }
        }

        /// <summary>
        /// The loop fills Count slots and the extra clause, if set, takes the last one. Keys are
        /// cast to int, so KeyValueClause receives the enum's numeric value.
        /// </summary>
        private string[] ToArray(string keyValueSeparator, bool bBraced)
        {
            // get PropertyName and value separated by keyValueSeparator
            string[] filters   = new string[CountExtended];
            var      i = 0;
            foreach (var kap in this)
            {
                if (bBraced)
                {
                    filters[i++] = Format.Braced(Format.KeyValueClause((int)kap.Key, kap.Value, keyValueSeparator));
                }
                else
                {
                    filters[i++] = Format.KeyValueClause((int)kap.Key, kap.Value, keyValueSeparator);
                }
            }

            if (!string.IsNullOrEmpty(_filterClause))
            {
                filters[i++] = _filterClause;
            }

            return filters;
        }

        /// <summary>
        /// Each entry is braced around ComparisonOperator and the pieces are joined by
        /// LogicalOperator.
        /// </summary>
        public string ToFilterClause()
        {
            var outputString = string.Empty;
            StringBuilder.Concat(ToArray(ComparisonOperator, true), LogicalOperator, out outputString);
            return outputString;
        }

        /// <summary>
        /// Entries are rendered unbraced with "=" and joined by commas, then single quotes and
        /// braces are stripped through the Format helpers.
        /// </summary>
        public string ToOrderByClause()
        {
            var outputString = string.Empty;
            StringBuilder.Concat(ToArray("=", false), ",", out outputString);
            outputString = Format.RemoveSimpleQuote(outputString);
            outputString = Format.RemoveBraces(outputString);
            return outputString;
        }

        /// <summary>
        /// One filter clause per dictionary, in list order, joined by logicalOperator.
        /// </summary>
        public static string ToWhereClause(List<FilterClauseDict> filters, string logicalOperator)
        {
            var i = 0;
            string[] fs = new string[filters.Count];
            foreach (var filter in filters)
            {
                fs[i++] = filter.ToFilterClause();
            }

            string result;
            StringBuilder.Concat(fs, logicalOperator, out result);
            return result;
        }
    }

    // Specific FilterClause<FilterClauseTuple> class is equivalent to the Dictionary one with only one item restriction
    public class FilterClauseList : Tuple<SceneEnum.ObjectInfo, object>
    {
        /// <summary>
        /// Holds one key/value pair with the same key type as FilterClauseDict.
        /// </summary>
        public FilterClauseList(SceneEnum.ObjectInfo anObjectInfo, object anObject) : base(anObjectInfo, anObject)
        {
        }
    }
}
