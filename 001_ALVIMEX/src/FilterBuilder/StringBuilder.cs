/*
 * Static helpers that join clause strings into parenthesised AND/OR expressions and prefix a
 * WHERE. Inside this namespace the class name StringBuilder refers to this class rather than
 * System.Text.StringBuilder.
 */
using System.Collections.Generic;
using System.Linq;
using ALVIMEX.StringTools;

namespace ALVIMEX.FilterBuilder
{
    public class StringBuilder
    {
        public static string WhereClause(string FilterClause)
        {
            // Returning an empty string for a null or empty filter lets callers append the result
            // without leaving a bare "WHERE ".
            if (string.IsNullOrEmpty(FilterClause))
            {
                return string.Empty;
            }
            return "WHERE " + Format.DoubleToSimpleQuote(FilterClause);
        }


        public static string ConcatAND(string clause1, string clause2)
        {
            string aClause;
            // Example: "a=1" and "b=2" give "(a=1 AND b=2)". If one clause is empty, the other is
            // returned unchanged with no parentheses.
            if (!string.IsNullOrEmpty(clause1) && !string.IsNullOrEmpty(clause2))
            {
                aClause = $"({clause1} AND {clause2})";
            }
            else if (string.IsNullOrEmpty(clause1) && string.IsNullOrEmpty(clause2))
            {
                aClause = string.Empty;
            }
            else if (string.IsNullOrEmpty(clause1))
            {
                aClause = clause2;
            }
            else if (string.IsNullOrEmpty(clause2))
            {
                aClause = clause1;
            }
            else
            {
                aClause = string.Empty;
            }

            return aClause;
        }


        public static string ConcatAND(Dictionary<string, string> whereDictionary)
        {
            var andWhereClause = "";

            // An empty dictionary yields an empty string rather than a pair of empty braces. A
            // null dictionary throws when Count is read.
            if (whereDictionary.Count == 0)
                return string.Empty;

            foreach (var column in whereDictionary)
            {
                if (!string.IsNullOrEmpty(andWhereClause))
                    andWhereClause += " AND ";

                var doubleQuoteClause = Format.KeyValueClause(column.Key, column.Value, "=");
                andWhereClause += Format.Braced(doubleQuoteClause);
            }

            return Format.Braced(andWhereClause);
        }


        /// <summary>
        /// Example: filters ["A","B","C"] joined with "OR" give A, the spaced OR, B, the spaced OR,
        /// then C, and the whole string goes through Format.Braced. A single filter gets no
        /// operator.
        /// </summary>
        public static bool Concat(string[] filters, string logicalOperator, out string outputString)
        {
            outputString = string.Empty;
            var count = filters.Count();

            for (var i = 0; i < count; i++)
            {
                outputString += filters[i];

                if (i < count - 1)
                {
                    outputString += Format.Spaced(logicalOperator);
                }
            }

            outputString = Format.Braced(outputString);
            return !string.IsNullOrEmpty(outputString);
        }
    }
}
