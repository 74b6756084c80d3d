/*
 * Builds SQL-style filter text from key/value conditions. The static StringBuilder helpers join
 * clauses with a logical operator and wrap them in braces through Format. FilterClauseDict holds
 * one value per ObjectInfo key plus an optional raw clause, and renders them as a filter or as a
 * comma-separated list. ObjectInfoListFilter keeps an ordered list of pairs, so a key such as
 * ObjectIdent can repeat. ToWhereClause combines several FilterClauseDict filters into one clause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ALVIMEX.SDK;
using ALVIMEX.StringTools;
using static ALVIMEX.SDK.SceneEnum;

namespace ALVIMEX.FilterBuilder
{
    /// <summary>
    /// Inside ALVIMEX.FilterBuilder this name resolves to this class rather than
    /// System.Text.StringBuilder, so code here that needs the framework builder must qualify it.
    /// </summary>
    public class StringBuilder
    {        
        /// <summary>
        /// Null or empty input gives an empty string, so no WHERE keyword is emitted. Otherwise the
        /// clause passes through Format.DoubleToSimpleQuote before the prefix is added.
        /// </summary>
        public static string WhereClause(string FilterClause)
        {
            string outputString = string.Empty;
            if (string.IsNullOrEmpty(FilterClause))
                return string.Empty;

            outputString = "WHERE " + Format.DoubleToSimpleQuote(FilterClause);
            return outputString;
        }


        /// <summary>
        /// Concatenate 2 clauses "clause1" and "clause2" between braces with "AND" between. (( + " AND " + clause2 + ") )
        /// </summary>
        /// <param name="clause1"></param>
        /// <param name="clause2"></param>
        /// <returns></returns>
        public static string ConcatAND(string clause1, string clause2)
        {
            // Braces are added only when both sides are present: ("a=1", "b=2") gives "(a=1 AND
            // b=2)", while ("", "b=2") returns "b=2" unbraced.
            if(string.IsNullOrEmpty(clause1) == false && string.IsNullOrEmpty(clause2) == false)
                return string.Format("({0} AND {1})", clause1, clause2);
            else if(string.IsNullOrEmpty(clause1) && string.IsNullOrEmpty(clause2))
                return string.Empty;
            else if(string.IsNullOrEmpty(clause1))
                return clause2;
            else if(string.IsNullOrEmpty(clause2))
                return clause1;
            else
                return string.Empty;
        }

        /// <summary>
        /// Conctenate all clauses (ColName/ColValue) Of WhereDictionnary separed with "AND" logic operator
        /// Return string formated : (("ColumnName1" = "ColValue1" AND "ColumnName2" = "ColValue2" AND ...))
        /// </summary>
        /// <param name="whereDictionary"></param>
        /// <returns></returns>
        public static string ConcatAND(Dictionary<string, string> whereDictionary)
        {
            // An empty dictionary returns an empty string rather than anything braced.
            if (whereDictionary.Count == 0)
                return string.Empty;

            string outputString = "";
            foreach (KeyValuePair<string, string> kvp in whereDictionary)
            {
                if (string.IsNullOrEmpty(outputString) == false)
                    outputString += " AND ";

                // Each pair is built by Format.KeyValueClause with "=" and braced on its own
                // before joining. The joined text is then braced once more, and entries follow the
                // dictionary's enumeration order.
                outputString += Format.Braced(Format.KeyValueClause(kvp.Key, kvp.Value, "="));
            }

            return Format.Braced(outputString);
        }


        /// <summary>
        /// Add conditions with Logical Operator
        /// "a AND b"
        /// </summary>
        /// <param name="filters"></param>        
        /// <param name="logicalOperator"></param>
        /// <param name="outputString"></param>
        /// <returns></returns>
        public static bool Concat(string[] filters, string logicalOperator, out string outputString)
        {
            // Every entry is appended, empty ones included, with the spaced operator only between
            // entries. For example, ["A", "B", "C"] with "OR" gives A, Spaced("OR"), B,
            // Spaced("OR"), C, and the whole is then braced. The bool only reports whether the
            // final text is non-empty.
            outputString = string.Empty;
            int filtersCount = filters.Count();
            for (int idx = 0; idx < filtersCount; ++idx)
            {
                outputString += filters[idx];
                if (idx < filtersCount - 1)
                {
                    outputString += Format.Spaced(logicalOperator);
                }
            }
            outputString = Format.Braced(outputString
                );

            return string.IsNullOrEmpty(outputString) == false;
        }

    }

    /// <summary>
    /// Each ObjectInfo key holds a single value. _filterClause is extra raw text that ToArray
    /// appends after the key/value clauses.
    /// </summary>
    public class FilterClauseDict : Dictionary<ObjectInfo, object>
    {
        public string ComparisonOperator = "=";     //Example : "=", "LIKE", ... (no spaces will be added around)
        public string LogicalOperator = "AND";      //Example : "AND", "OR", ... (spaces will be added around)

        private string _filterClause = string.Empty;

        public FilterClauseDict() : base() { }

        /// <summary>
        /// Copies the entries, both operators and the raw clause, so the copy's key set can change
        /// without touching the source's.
        /// </summary>
        public FilterClauseDict(FilterClauseDict another) : base(another) { ComparisonOperator = another.ComparisonOperator; LogicalOperator = another.LogicalOperator; _filterClause = another._filterClause; }

        public bool IsEmpty()
        {
            return (0 == Count);
        }

        public void SetFilterClause(string filterClause)
        {
            _filterClause = filterClause;
        }

        /// <summary>
        /// Hides Dictionary.Add with the same signature. Calls made through a FilterClauseDict
        /// reference ignore null values and keep the first value for a repeated key instead of
        /// throwing, while calls through a Dictionary reference reach the base method.
        /// </summary>
        public void Add(ObjectInfo objectInfo, object anObject)
        {
            if(anObject != null && this.ContainsKey(objectInfo) == false)
                (this as Dictionary<ObjectInfo, object>).Add(objectInfo, anObject);
        }

        new public void Remove(ObjectInfo objectInfo)
        {
            if (this.ContainsKey(objectInfo))
                (this as Dictionary<ObjectInfo, object>).Remove(objectInfo);
        }

        /// <summary>
        /// Catalog and BlockCode are added only when non-empty. DefinitionTable is always added,
        /// with the integer value of StructureType.Data.
        /// </summary>
        public FilterClauseDict(string catalogFileName, string blockCode) : base()
        {
            if(string.IsNullOrEmpty(catalogFileName) == false)
                this.Add(ObjectInfo.Catalog, catalogFileName);
            if (string.IsNullOrEmpty(blockCode) == false)
                this.Add(ObjectInfo.BlockCode, blockCode);
            this.Add(ObjectInfo.DefinitionTable, (int)StructureType.Data);
        }

        /// <summary>
        /// Count plus one when a raw clause is set; ToArray sizes its array from this.
        /// </summary>
        public int CountExtended
        {
            get
            {
                if(string.IsNullOrEmpty(_filterClause) == false)
                    return Count + 1;
                else
                    return Count;
            }
        }

        /// <summary>
        /// Renders each entry from its key's integer value, the value and the given separator,
        /// braced on request, then puts the raw clause last and unbraced. Calls on this type inside
        /// the class use this method rather than LINQ's ToArray extension.
        /// </summary>
        private string[] ToArray(string keyValueSeparator, bool bBraced)
        {
            string[] clauseArray = new string[CountExtended];
            int element = 0;
            foreach (KeyValuePair<ObjectInfo, object> kvp in this)
            {
                if(bBraced)
                    clauseArray[element++] = Format.Braced(Format.KeyValueClause((int)kvp.Key, kvp.Value, keyValueSeparator));
                else
                    clauseArray[element++] = Format.KeyValueClause((int)kvp.Key, kvp.Value, keyValueSeparator);
            }
            if(string.IsNullOrEmpty(_filterClause) == false)
                clauseArray[element++] = _filterClause;

            return clauseArray;
        }

        /// <summary>
        /// Concatenate clauses "A = "aaa"  LogicalOperator  B = "bbb" ..." with Braces
        /// </summary>
        /// <returns></returns>
        public string ToFilterClause()
        {
            string outputClause = string.Empty;
            // With the default operators, two entries give their braced "=" clauses joined by a
            // spaced AND, and the whole is braced again. Concat's bool result is ignored.
            StringBuilder.Concat(ToArray(ComparisonOperator, true), LogicalOperator, out outputClause);
            return outputClause;
        }

        public string ToOrderByClause()
        {
            string outputClause = string.Empty;
            // Entries are rendered with "=" and no braces and joined with ",". Format then strips
            // single quotes and braces from the joined text.
            StringBuilder.Concat(ToArray("=", false), ",", out outputClause);
            outputClause = Format.RemoveSimpleQuote(outputClause);
            outputClause = Format.RemoveBraces(outputClause);

            return outputClause;
        }

        /// <summary>
        /// Each filter renders itself with its own operators, then all results are joined with the
        /// given operator and braced.
        /// </summary>
        public static string ToWhereClause(List<FilterClauseDict> filters, string logicalOperator)
        {
            int idx = 0;
            string[] conditions = new string[filters.Count];
            foreach (FilterClauseDict filter in filters)
            {
                conditions[idx++] = filter.ToFilterClause();                
            }

            string outputClause;
            StringBuilder.Concat(conditions, logicalOperator, out outputClause);
            return outputClause;
        }
    }

    /// <summary>
    /// Holds one ObjectInfo/value pair as Item1 and Item2. Unlike FilterClauseDict, a list of these
    /// may repeat a key.
    /// </summary>
    public class FilterClauseList : System.Tuple<ObjectInfo, object>
    {
        public FilterClauseList(ObjectInfo anObjectInfo, object anObject)
            : base(anObjectInfo, anObject)
        {
        }
    }

    public class ObjectInfoListFilter : List<FilterClauseList>
    {        
        public string ComparisonOperator = "=";     //Example : "=", "LIKE", ... (no spaces will be added around)
        public string LogicalOperator = "AND";      //Example : "AND", "OR", ... (spaces will be added around)

        public ObjectInfoListFilter() : base()
        {
        }

        public ObjectInfoListFilter(string ids) : base()
        {
            BuildFromString(ids);
        }

        public bool IsEmpty()
        {
            return (0 == Count);
        }

        /// <summary>
        /// Splits on ',' and appends to any existing entries, so "12,15" adds two ObjectIdent pairs
        /// with 12 and 15. Convert.ToInt32 throws on a non-numeric id, and ids before it stay
        /// added.
        /// </summary>
        public void BuildFromString(string ids)
        {
            string[] idArray = ids.Split(',');
            BuildFromStringArray(idArray);
        }

        public void BuildFromStringArray(string[] ids)
        {
            foreach (string id in ids)
            {
                this.Add(new FilterClauseList(ObjectInfo.ObjectIdent, Convert.ToInt32(id)));
            }
        }

        /// <summary>
        /// Each pair is braced and separated by the spaced LogicalOperator, so ids 12 and 15 give
        /// (clause12), Spaced(AND), (clause15), and the whole is then braced. The remaining counter
        /// keeps the operator off the last pair.
        /// </summary>
        public string ToFilterClause()
        {
            string allClauses = string.Empty;
            string clause = string.Empty;
            int remaining = this.Count;
            foreach (var item in this)
            {
                clause = Format.KeyValueClause((int)item.Item1, item.Item2, ComparisonOperator);
                allClauses += Format.Braced(clause);
                if (--remaining > 0)
                {
                    allClauses += Format.Spaced(LogicalOperator);
                }
            }

            return Format.Braced(allClauses); 
        }
    }

}
