/*
 * Static helpers that assemble SQL-like WHERE text. They prefix a filter with WHERE, join two
 * clauses or a dictionary of key-value pairs with AND, and join an array of clauses with any
 * operator inside braces. Inside this namespace the name StringBuilder refers to this class rather
 * than System.Text.StringBuilder, even with the using directive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ALVIMEX.StringTools;
using ALVIMEX.SDK.SceneEnum;

namespace ALVIMEX.SQLHelper
{
    public class StringBuilder
    {
        public StringBuilder()
        {
        }

        public static string WhereClause(string FilterClause)
        {
            string clause = string.Empty;

            // Null or empty input gives an empty string, so no WHERE keyword is emitted.
            if (String.IsNullOrEmpty(FilterClause))
            {
                return string.Empty;
            }

            // Double quotes are turned into single quotes before WHERE is prefixed.
            clause = "WHERE " + FilterClause.DoubleToSimpleQuote();
            return clause;
        }

        public static string ConcatAND(string clause1, string clause2)
        {
            // When both clauses are present they are joined and parenthesised, for example "a=1"
            // and "b=2" give "(a=1 AND b=2)". When one is empty the other is returned unchanged
            // and without parentheses.
            if (!String.IsNullOrEmpty(clause1) && !String.IsNullOrEmpty(clause2))
                return String.Format("({0} AND {1})", clause1, clause2);
            else if (String.IsNullOrEmpty(clause1) && String.IsNullOrEmpty(clause2))
                return string.Empty;
            else if (String.IsNullOrEmpty(clause1))
                return clause2;
            else if (String.IsNullOrEmpty(clause2))
                return clause1;

            return string.Empty;
        }

        public static string ConcatAND(Dictionary<string, string> whereDictionary)
        {
            // An empty dictionary gives an empty string, not empty braces.
            if (whereDictionary.Count == 0) return string.Empty;

            string s = "";
            foreach (var item in whereDictionary)
            {
                // example clause : ObjectId=343635
                if (!string.IsNullOrEmpty(s)) s += " AND ";
                s += Format.Braced(Format.KeyValueClause(item.Key, item.Value, "="));
            }
            return s.Braced();
        }

        public static bool Concat(string[] filters, string logicalOperator, out string outputString)
        {
            outputString = string.Empty;
            int lastIndex = filters.Count()-1;
            // The operator is added only between elements, and the result is always passed through
            // Braced, even for a single filter. The return value tells whether that braced text is
            // non-empty.
            for (int i = 0; i < filters.Count(); i++)
            {
                outputString += filters[i];
                if (i < lastIndex) outputString += logicalOperator.Spaced(); // no logical operator at the end
            }
            outputString = outputString.Braced();
            return !String.IsNullOrEmpty(outputString);
        }
    }

}
