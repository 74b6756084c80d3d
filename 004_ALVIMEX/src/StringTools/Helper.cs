/*
 * Cuts substrings out of text around marker strings and splits the argument list of a keyword call
 * into values or name-value pairs. Extract is the core: it finds an optional keyword, then a start
 * marker after it and an end marker after that. It matches case-insensitively but returns text in
 * its original casing. The two parameter readers call it with parentheses as markers, so the
 * arguments are whatever lies between the first opening and the next closing parenthesis after the
 * keyword.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ALVIMEX.StringTools
{
    public class Helper
    {
        #region Array Manipulation

        /// <summary>
        /// Passes only when the first pattern match is the whole input, so -3,5 and .5 pass while
        /// 3.5kg and 1.2.3 fail.
        /// </summary>
        public static bool IsNumber(string input)
        {
            if (!Regex.IsMatch(input, RegExpression.Number, RegexOptions.IgnoreCase)) return false;

            var match = Regex.Match(input, RegExpression.Number, RegexOptions.IgnoreCase);

            return match.Value == input;
        }

        private bool IsAllAlphabetic(string value)
        {
            foreach (var c in value)
                if (!Char.IsLetter(c)) return false;
            return true;
        }
        #endregion Array Manipulation

        #region String Manipulation

        /// <summary>
        /// Example: for a/b/c.txt with key /, this returns c.txt, or /c.txt when the key is
        /// included. A missing key gives an empty string.
        /// </summary>
        public static string SubStringAfterLast(string inputString, string key, bool bIncludeKey = false)
        {
            if (inputString.IndexOf(key) == -1)
            {
                return String.Empty;
            }
            if (bIncludeKey)
            {
                return inputString.Substring(inputString.LastIndexOf(key));
            }

            return inputString.Substring(inputString.LastIndexOf(key) + key.Length);
        }

        public static string SubStringAfter(string inputString, string key, bool bIncludeKey = false)
        {
            if (inputString.IndexOf(key) == -1)
            {
                return String.Empty;
            }
            if (bIncludeKey)
            {
                return inputString.Substring(inputString.IndexOf(key));
            }

            return inputString.Substring(inputString.IndexOf(key) + key.Length);
        }

        public static string SubStringBefore(string inputString, string key, bool bIncludeKey = false)
        {
            if (inputString.IndexOf(key) == -1)
            {
                return String.Empty;
            }

            // The key plus the text after it is removed, or replaced by the key when it is included;
            // for a=b with key = this leaves a, or a= with the key included.
            var strAfter = SubStringAfter(inputString, key);
            return inputString.Replace(key + strAfter, bIncludeKey ? key : String.Empty);
        }

        /// <summary>
        /// The result runs from the start marker through the end of the end marker, both found
        /// case-insensitively. A missing from marker falls back to the start of the string, and a
        /// missing to marker gives an empty string. Example: Call(x) with from ( and to ) gives
        /// (x).
        /// </summary>
        public static string SubString(string inputString, string from, string to)
        {
            var output = String.Empty;
            if (string.IsNullOrEmpty(inputString))
            {
                return output;
            }

            var input = inputString.ToLower();
            var startIndex = 0;
            if (!string.IsNullOrEmpty(from))
            {
                startIndex = input.IndexOf(from.ToLower());
            }
            if (startIndex == -1)
            {
                startIndex = 0;
            }

            var endIndex = inputString.Length;
            if (!String.IsNullOrEmpty(to))
            {
                endIndex = input.IndexOf(to.ToLower(), startIndex);
            }
            if ((startIndex != -1) && (endIndex != -1))
            {
                endIndex += string.IsNullOrEmpty(to) ? 0 : to.Length;
                output = inputString.Substring(startIndex, endIndex - startIndex);
            }
            return output;
        }

        /// <summary>
        /// Unlike SubString, the markers are left out of the result, and a missing keyword or end
        /// marker yields an empty string. Example: Box(10, 20) with keyword box, start ( and end )
        /// gives 10, 20.
        /// </summary>
        public static string Extract(string inputString, string keyword, string start, string end)
        {
            var output = String.Empty;
            if (string.IsNullOrEmpty(inputString))
            {
                return output;
            }
            var input = inputString.ToLower();

            var offset = 0;
            if (!string.IsNullOrEmpty(keyword))
            {
                if (!input.Contains(keyword.ToLower())) return output;
                offset = input.IndexOf(keyword.ToLower()) + keyword.Length;
            }

            var startIndex = 0;
            if (!string.IsNullOrEmpty(start))
            {
                startIndex = input.IndexOf(start.ToLower(), offset);
                if (startIndex == -1) return output;
                startIndex += start.Length;
            }

            var endIndex = inputString.Length;
            if (!string.IsNullOrEmpty(end))
            {
                endIndex = input.IndexOf(end.ToLower(), startIndex);
            }
            if ((startIndex != -1) && (endIndex != -1))
            {
                output = inputString.Substring(startIndex, endIndex - startIndex);
            }
            return output;
        }

        /// <summary>
        /// Returns true only when something remains after the filter strings are removed. The
        /// filters array and each filter must be non-empty, because String.Replace rejects an empty
        /// search value.
        /// </summary>
        public static bool Extract(string inputString, string keyword, string start, string end, string[] filters, out string outputString)
        {
            outputString = Extract(inputString, keyword, start, end);

            foreach (var s in filters)
            {
                outputString = outputString.Replace(s, String.Empty);
            }
            return !String.IsNullOrEmpty(outputString);
        }

        /// <summary>
        /// Reads semicolon-separated name=value pairs from the parentheses after the keyword,
        /// removing every double quote and trimming spaces. Pieces without exactly one equals sign
        /// are dropped, and a repeated name makes Add throw. Example: Set("w" = 10; h=5; x) gives w
        /// to 10 and h to 5.
        /// </summary>
        public static Dictionary<string, string> ExtractFormatedParameters(string inputString, string keyword, string start, string end)
        {
            var output = new Dictionary<string, string>();
            var mapOfQuotes = new Dictionary<int, string>();

            var extract = Extract(inputString, keyword, Const.BraceOpen, Const.BraceClose);
            extract = extract.Replace(Const.DoubleQuote, String.Empty);

            if (!string.IsNullOrEmpty(extract))
            {
                var extracts = extract.Split(new[] { Const.SemiColon[0] });
                foreach (var value in extracts)
                {
                    if (value.Contains(Const.EqualSign))
                    {
                        var splitedValue = value.Split(new[] { Const.EqualSign[0] });
                        if (splitedValue.Length == 2)
                        {
                            output.Add(splitedValue[0].TrimStart(Array.Empty<char>()).TrimEnd(Array.Empty<char>()), splitedValue[1].TrimStart(Array.Empty<char>()).TrimEnd(Array.Empty<char>()));
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Splits the arguments on commas while keeping commas inside double-quoted arguments. Each
        /// quoted run is swapped for its match index wrapped in Const.Encode, the text is split,
        /// and each marker piece is swapped back before quotes are stripped. Example: F(1, "a,b")
        /// gives 1 and a,b. Plain arguments keep their spaces, so F(1, 2) gives 1 and " 2".
        /// </summary>
        public static List<string> ExtractParameters(string inputString, string keyword, string start, string end)
        {
            var output = new List<string>();
            var mapOfQuotes = new Dictionary<int, string>();

            var extract = Extract(inputString, keyword, Const.BraceOpen, Const.BraceClose);
            if (!string.IsNullOrEmpty(extract))
            {
                const string pattern = @"""[^""]*""";
                var matches = Regex.Matches(extract, pattern);

                foreach (Match match in matches)
                {
                    mapOfQuotes.Add(match.Index, match.Value);
                }

                foreach (var quote in mapOfQuotes)
                {
                    // Replacing by value swaps every identical quoted run for the first one's
                    // index, which still maps back to the same text.
                    extract = extract.Replace(quote.Value, Format.Enclosed(quote.Key.ToString(), Const.Encode));
                }

                var extracts = extract.Split(new[] { Const.Comma[0] });
                foreach (var value in extracts)
                {
                    var out1 = value;
                    if (value.Contains(Const.Encode))
                    {
                        var index = System.Convert.ToInt32(value.Replace(Const.Encode, String.Empty));
                        if (mapOfQuotes.ContainsKey(index))
                        {
                            out1 = mapOfQuotes[index];
                        }
                    }
                    output.Add(out1.Replace(Const.DoubleQuote, String.Empty));
                }
            }
            return output;
        }
        #endregion String Manipulation
    }
}
