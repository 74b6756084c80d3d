/*
 * Builds text fragments for script and query strings by wrapping values in brackets, parentheses,
 * quotes or spaces, and by stripping quotes and parentheses back out. Most wrappers return an
 * empty string for null or empty input instead of an empty pair of delimiters. Concat and the XML
 * tag builders always add their delimiters, even around empty text. KeyValueClause relies on
 * ObjectTools.Helper to leave booleans and numbers bare and to quote everything else.
 */
using System;

namespace ALVIMEX.StringTools
{
    public class Format
    {
        #region String Manipulation

        public static string Bracketed(string s)
        {
            if (String.IsNullOrEmpty(s)) return String.Empty;

            return "[" + s + "]";
        }

        public static string Braced(string s)
        {
            if (String.IsNullOrEmpty(s)) return String.Empty;

            return Const.BraceOpen + s + Const.BraceClose;
        }

        /// <summary>
        /// An empty keyword yields nothing even when content is set. An empty content yields the
        /// keyword alone, because Braced returns an empty string.
        /// </summary>
        public static string KeywordBraced(string keyword, string content)
        {
            if (String.IsNullOrEmpty(keyword)) return String.Empty;

            return keyword + Braced(content);
        }

        public static string Enclosed(string s, string x)
        {
            if (String.IsNullOrEmpty(s)) return String.Empty;

            return x + s + x;
        }

        public static string Concat(string s0, string s1)
        {
            return s0 + Const.WhiteSpace + s1;
        }

        public static string Spaced(string s)
        {
            return String.IsNullOrEmpty(s) ? String.Empty : Const.WhiteSpace + s + Const.WhiteSpace;
        }

        public static string DoubleQuote(string s)
        {
            if (String.IsNullOrEmpty(s)) return String.Empty;

            return Const.DoubleQuote + s + Const.DoubleQuote;
        }

        public static string SimpleQuote(string s)
        {
            if (String.IsNullOrEmpty(s)) return String.Empty;

            return Const.SimpleQuote + s + Const.SimpleQuote;
        }

        public static string XmlStartTag(string s)
        {
            return Const.StrictlyInferiorSign + s + Const.StrictlySuperiorSign;
        }

        public static string XmlEndTag(string s)
        {
            return "</" + s + Const.StrictlySuperiorSign;
        }

        public static string RemoveQuote(string s)
        {
            return RemoveSimpleQuote(RemoveDoubleQuote(s));
        }

        public static string RemoveDoubleQuote(string s)
        {
            return s.Replace(Const.DoubleQuote, String.Empty);
        }

        public static string RemoveSimpleQuote(string s)
        {
            return s.Replace(Const.SimpleQuote, String.Empty);
        }

        public static string RemoveBraces(string s)
        {
            return s.Replace(Const.BraceOpen, String.Empty).Replace(Const.BraceClose, String.Empty);
        }

        public static string DoubleToSimpleQuote(string s)
        {
            return s.Replace(Const.DoubleQuote, Const.SimpleQuote);
        }

        /// <summary>
        /// Example: key Width, separator = and value 12 give Width = 12. The string "12" also
        /// counts as a number and stays bare, while the value abc gives Width = 'abc'.
        /// </summary>
        public static string KeyValueClause(object key, object value, string keyValueSeparator)
        {
            var sValue = String.Empty;

            if (ObjectTools.Helper.IsBoolean(value))
            {
                return String.Format("{0} {1} {2}", key, keyValueSeparator, value);
            }
            if (ObjectTools.Helper.IsNumber(value))
            {
                return String.Format("{0} {1} {2}", key, keyValueSeparator, value);
            }

            // Without a separator, the value is appended unquoted after a single space.
            if (!String.IsNullOrEmpty(keyValueSeparator))
            {
                return String.Format("{0} {1} '{2}'", key, keyValueSeparator, value.ToString());
            }
            return String.Format("{0} {1}", key, value.ToString());
        }

        /// <summary>
        /// Every kept item, including the last, is followed by the separator, and null or empty
        /// items are skipped; for a, an empty item and b the result is a\r\nb\r\n.
        /// </summary>
        public static string Concat(string[] strings, string separator = "\r\n")
        {
            var s = "";
            foreach (var s1 in strings)
            {
                if (!String.IsNullOrEmpty(s1))
                {
                    s += s1 + separator;
                }
            }
            return s;
        }

        #endregion
    }
}
