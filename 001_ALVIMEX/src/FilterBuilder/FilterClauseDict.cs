/*
 * Collects ObjectInfo-to-value criteria and turns them into a filter expression or an ORDER BY
 * list by way of StringBuilder.Concat. One extra raw clause, set through SetFilterClause, is
 * appended after the pairs. Each instance carries its own comparison and logical operators, and
 * ToWhereClause joins several instances with an outer operator.
 */
using System.Collections.Generic;
using ALVIMEX.SDK;
using ALVIMEX.StringTools;
using static ALVIMEX.SDK.SceneEnum;

namespace ALVIMEX.FilterBuilder
{
    public class FilterClauseDict : Dictionary<ObjectInfo, object>
    {
        private string _filterClause = string.Empty;
        public string ComparisonOperator = "=";
        public string LogicalOperator = "AND";

        public FilterClauseDict()
        {
        }

        public FilterClauseDict(FilterClauseDict another)
            : base(another)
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
        /// This Add hides Dictionary.Add. It silently ignores a null value and a key that is
        /// already present, where the base method would throw on a duplicate key.
        /// </summary>
        public void Add(ObjectInfo objectInfo, object anObject)
        {
            if (anObject != null && !ContainsKey(objectInfo))
            {
                base.Add(objectInfo, anObject);
            }
        }

        public void Remove(ObjectInfo objectInfo)
        {
            if (ContainsKey(objectInfo))
            {
                base.Remove(objectInfo);
            }
        }

        /// <summary>
        /// Empty arguments are skipped, but the indexation criterion with value 1 is always added.
        /// </summary>
        public FilterClauseDict(string catalogFileName, string blockCode)
        {
            if (!string.IsNullOrEmpty(catalogFileName))
            {
                Add(ObjectInfo.CATALOG_FILE_NAME_INFO_OBJECT, catalogFileName);
            }

            if (!string.IsNullOrEmpty(blockCode))
            {
                Add(ObjectInfo.OBJECT_BLOCK_CODE_TEXT_PROP_OBJECT, blockCode);
            }

            Add(ObjectInfo.OBJECT_INDEXATION_BOOL_PROP_OBJECT, 1);
        }


        /// <summary>
        /// Example: three pairs plus a raw filter clause give 4, the size the array in ToArray
        /// needs so the raw clause fits in the last slot.
        /// </summary>
        public int CountExtended => !string.IsNullOrEmpty(_filterClause) ? Count + 1 : Count;

        private string[] ToArray(string keyValueSeparator, bool bBraced)
        {
            var arrayOfClauses = new string[CountExtended];
            var i = 0;

            foreach (var clause in this)
            {
                if (bBraced)
                {
                    // The ObjectInfo key is passed as its int value, so clauses name the column by
                    // number.
                    arrayOfClauses[i++] = Format.Braced(Format.KeyValueClause((int)clause.Key, clause.Value,
                        keyValueSeparator));
                }
                else
                {
                    arrayOfClauses[i++] = Format.KeyValueClause((int)clause.Key, clause.Value, keyValueSeparator);
                }
            }

            if (!string.IsNullOrEmpty(_filterClause))
            {
                arrayOfClauses[i++] = _filterClause;
            }

            return arrayOfClauses;
        }

        public string ToFilterClause()
        {
            var finalClause = string.Empty;
            StringBuilder.Concat(ToArray(ComparisonOperator, true), LogicalOperator, out finalClause);
            return finalClause;
        }

        public string ToOrderByClause()
        {
            var finalClause = string.Empty;
            // The pairs are joined with "=" and separated by commas. The result then goes through
            // Format.RemoveSimpleQuote and Format.RemoveBraces.
            StringBuilder.Concat(ToArray("=", false), ",", out finalClause);
            finalClause = Format.RemoveSimpleQuote(finalClause);
            finalClause = Format.RemoveBraces(finalClause);
            return finalClause;
        }

        /// <summary>
        /// Each dictionary is rendered with its own operators, and only the outer join uses
        /// logicalOperator.
        /// </summary>
        public static string ToWhereClause(List<FilterClauseDict> filters, string logicalOperator)
        {
            var i = 0;
            var clauseArray = new string[filters.Count];

            foreach (var clause in filters)
            {
                clauseArray[i++] = clause.ToFilterClause();
            }

            string finalClause;
            StringBuilder.Concat(clauseArray, logicalOperator, out finalClause);
            return finalClause;
        }
    }
}
