/*
 * Builds a filter from object IDs and turns it into one query clause. Each ID becomes a clause on
 * SceneEnum.ObjectInfo.ID. ToFilterClause wraps each clause in braces, joins them with the logical
 * operator, and braces the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVIMEX.StringTools;
using ALVIMEX.SDK;

namespace ALVIMEX.FilterBuilder
{
    public class ObjectInfoListFilter : List<FilterClauseList>
    {
        // ATTRIBUTES
        public string ComparisonOperator = "=";
        /// <summary>
        /// Read on each ToFilterClause call, so changing it later affects the next clause that is
        /// built.
        /// </summary>
        public string LogicalOperator = "AND";
        // CONSTRUCTORS
        public ObjectInfoListFilter()
            : base()
        {
        }
        public ObjectInfoListFilter(string ids)
            : base()
        {
            BuildFromString(ids);
        }

        public bool IsEmpty()
        {
            return (Count == 0);
        }
        public void BuildFromString(string ids)
        {
            // For example, "3,5" adds two clauses. Because Split keeps empty entries, "" or "3,,5"
            // makes Convert.ToInt32 throw a FormatException.
            BuildFromStringArray(ids.Split(','));
        }
        public void BuildFromStringArray(string[] ids)
        {
            foreach (string id in ids)
                Add(new FilterClauseList(SceneEnum.ObjectInfo.ID, System.Convert.ToInt32(id)));
        }

        public string ToFilterClause()
        {
            string clause = String.Empty;
            string tmp = String.Empty;
            int i = 0;
            foreach (Tuple<SceneEnum.ObjectInfo, object> t in this)
            {
                tmp = Format.KeyValueClause((int)t.Item1, t.Item2, ComparisonOperator);
                clause += Format.Braced(tmp);
                // The operator goes only between clauses, so "3,5" with the defaults gives two
                // braced clauses and one AND between them.
                if (++i < Count)
                    clause += Format.Spaced(LogicalOperator);
            }
            // With an empty list, only the braces around an empty string are returned.
            return Format.Braced(clause);
        }
    } 
}
