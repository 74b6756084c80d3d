/*
 * Formats, converts and parses the text of script calls. Format wraps strings in brackets,
 * parentheses, quotes or XML tags, returning an empty string instead of bare delimiters for empty
 * input; it also strips quotes and parentheses and builds key, operator and value clauses. Convert
 * turns text into a readable stream, into numbers whose decimal mark may be either a dot or a
 * comma, and into booleans spelled as words or digits. Helper tests numeric text, cuts substrings
 * around markers, and pulls the argument list out of a call such as Fn("a,b", 3):
 * ExtractParameters and ExtractFormatedParameters both run Extract with parentheses first and then
 * split its result.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ALVIMEX.StringTools
{
    public class Format
    {
        #region String Formats (brackets / brace / balise ...)
        public static string Bracketed(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return "[" + s + "]";
        }

        /// <summary>
        /// Uses the BraceOpen and BraceClose constants, which hold parentheses: "x" becomes "(x)".
        /// </summary>
        public static string Braced(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return Const.BraceOpen + s + Const.BraceClose;
        }

        /// <summary>
        /// Empty content is dropped by Braced, so ("Max", "") gives "Max" rather than "Max()". An
        /// empty keyword gives an empty string whatever the content.
        /// </summary>
        public static string KeywordBraced(string keyword, string content)
        {
            if (string.IsNullOrEmpty(keyword))
            {
                return string.Empty;
            }
            return keyword + Braced(content);
        }

        public static string Enclosed(string s, string x)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return x + s + x;
        }

        /// <summary>
        /// No null or empty checks here: a null s0 yields " s1".
        /// </summary>
        public static string Concat(string s0, string s1)
        {
            return s0 + " " + s1;
        }

        public static string Spaced(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return Const.WhiteSpace + s + Const.WhiteSpace;
        }

        public static string DoubleQuote(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return Const.DoubleQuote + s + Const.DoubleQuote;
        }
        public static string SimpleQuote(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return Const.SimpleQuote + s + Const.SimpleQuote;
        }
        /// <summary>
        /// The tag helpers do not check for empty input, so "" gives "&lt;&gt;".
        /// </summary>
        public static string XmlStartTag(string s)
        {
            return Const.StrictlyInferiorSign + s + Const.StrictlySuperiorSign;
        }

        public static string XmlEndTag(string s)
        {
            return Const.StrictlyInferiorSign + Const.Slatch + s + Const.StrictlySuperiorSign;
        }
        #endregion
        #region String Fromats (quote / double quote) (remove)
        /// <summary>
        /// Removes every double quote and then every single quote anywhere in the text, not only
        /// the outer pair. As with the other Remove helpers, a null s throws.
        /// </summary>
        public static string RemoveQuote(string s)
        {
            return RemoveSimpleQuote(RemoveDoubleQuote(s));
        }
        public static string RemoveDoubleQuote(string s)
        {
            return s.Replace(Const.DoubleQuote, Const.Empty);
        }

        public static string RemoveSimpleQuote(string s)
        {
            return s.Replace(Const.SimpleQuote, Const.Empty);
        }

        public static string RemoveBraces(string s)
        {
			return s.Replace(Const.BraceOpen, Const.Empty).Replace(Const.BraceClose, Const.Empty);
        }

        public static string DoubleToSimpleQuote(string s)
        {
            return s.Replace(Const.DoubleQuote, Const.SimpleQuote);
        }
        #endregion


        /// <summary>
        /// Booleans and numbers, numeric strings included, are written bare; anything else is
        /// single-quoted when a separator is given. Examples: ("Id", 5, "=") gives "Id = 5", ("Id",
        /// "12", "=") gives "Id = 12", ("Name", "Bob", "=") gives "Name = 'Bob'", and ("Name",
        /// "Bob", null) gives "Name Bob". Booleans print as True or False, and a null value reaches
        /// ToString and throws.
        /// </summary>
        public static string KeyValueClause(object key, object value, string keyValueSeparator)
        {
            if (ObjectTools.Helper.IsBoolean(value))
            {
                return string.Format("{0} {1} {2}", key, keyValueSeparator, value);
            }

            if (ObjectTools.Helper.IsNumber(value))
            {
                return string.Format("{0} {1} {2}", key, keyValueSeparator, value);
            }

            if (!string.IsNullOrEmpty(keyValueSeparator))
            {
                return string.Format("{0} {1} '{2}'", key, keyValueSeparator, value.ToString());
            }

            return string.Format("{0} {1}", key, value.ToString());
        }
        /// <summary>
        /// The separator follows every non-empty entry, the last one included, and null or empty
        /// entries are skipped: {"a", "", "b"} gives a, CRLF, b, CRLF.
        /// </summary>
        public static string Concat(string[] strings, string separator = Const.CrLf)
        {
            string retval = "";
            foreach (string sValue in strings)
            {
                if (!string.IsNullOrEmpty(sValue))
                {
                    retval += sValue + separator;
                }
            }
            return retval;
        }
    }
    public class Convert
    {
        /// <summary>
        /// Convert string (sample bmp convertion...) to an output stream
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static System.IO.Stream ToStream(string s)
        {
            // The text is written with the StreamWriter's default UTF-8 encoding. The writer is
            // only flushed, not disposed, because disposing it would also close the stream; the
            // caller owns and must dispose the returned stream.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.StreamWriter writer = new System.IO.StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinds so the caller reads from the first byte.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Converti un string en decimal en prenant en compte les conversions possibles de type EN-US/FR
        /// </summary>
        /// <param name="o">le string à convertir</param>
        /// <returns></returns>
        public static decimal ToDecimal(object o)
        {
            if (o == null)
            {
                return default(decimal);
            }

            return System.Convert.ToDecimal(ToDouble(o.ToString()));
        }

        /// <summary>
        /// Converti un objet en double en prenant en compte les conversions possibles de type EN-US/FR
        /// </summary>
        /// <param name="o">l'objet à convertir</param>
        /// <returns></returns>
        public static double ToDouble(object o)
        {
            // A boxed number is first formatted with the current culture and then read back by the
            // string overload.
            if (o == null)
            {
                return default(double);
            }
            return ToDouble(o.ToString());
        }

        /// <summary>
        /// Converti un string en double en prenant en compte les conversions possibles de type EN-US/FR
        /// </summary>
        /// <param name="s">le string à convertir</param>
        /// <returns></returns>
        public static double ToDouble(string s)
        {
            // Null or empty text gives 0 rather than throwing.
            if (string.IsNullOrEmpty(s))
            {
                return default(double);
            }

            //Si mal formatté
            s = s.Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, string.Empty);
            // With the currency symbol already removed, the percent symbol is dropped without
            // scaling, so "50%" reads as 50, not 0.5.
            s = s.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, string.Empty);
            // When both marks appear, the last one is the decimal separator and the other is a
            // group separator, which is removed: "1,234.5" becomes "1234.5".
            int lastDot = s.LastIndexOf('.');
            int lastComma = s.LastIndexOf(',');
            if (lastDot >= 0 && lastComma >= 0)
            {
                s = s.Replace(lastDot > lastComma ? "," : ".", string.Empty);
            }
            // Both dot and comma become the current culture's decimal separator, so either mark
            // works: under a comma culture "12.5" becomes "12,5", and under en-US "12,5" becomes
            // "12.5".
            s = s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            s = s.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);// On considere que le decimal separator utilisé est la virgule par defaut ( . => a => ,)
            try
            {
                return System.Convert.ToDouble(s);
            }
            catch (Exception)
            {
                // Reached only when the current-culture parse throws. The invariant parse treats a
                // dot as the decimal mark and a comma as a grouping mark, and a FormatException
                // from it propagates to the caller.
                return double.Parse(s, CultureInfo.InvariantCulture); //Pour utiliser le . en temps que séparateur décimal
            }
        }
        /// <summary>
        /// Convert a string to boolean according to the kdField Convertion (veracity, 1/0 values...)
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool ToBoolean(string input)
        {
            // Accepts "1" and "0" and, ignoring case, "true" and "false". Other text goes to
            // Convert.ToBoolean, which throws FormatException for words like "yes", and a null
            // input throws at ToLower.
            if (input == Const.One || input.ToLower() == Const.TrueLowerCase)
            {
                return true;
            }
            else if (input == Const.Zero || input.ToLower() == Const.FalseLowerCase)
            {
                return false;
            }
            else
            {
                return System.Convert.ToBoolean(input);
            }
        }
    }
    public class Helper
    {

        /// <summary>
        /// Check if a String is a Number (decimal, integer, float)
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsNumber(string input)
        {
            // IsMatch only tells whether some numeric run exists; the second test requires the
            // first match to be the entire input. Examples: "12.5", "-3" and ",5" are numbers,
            // while "12a", " 12", "4.3.4" and "" are not; a null input makes Regex throw.
            if (Regex.IsMatch(input, RegExpression.Number, RegexOptions.IgnoreCase) == false)
            {
                return false;
            }

            return (Regex.Match(input, RegExpression.Number, RegexOptions.IgnoreCase).Value == input);
        }

        /// <summary>
        /// Private instance helper; an empty string yields true because the loop never runs.
        /// </summary>
        bool IsAllAlphabetic(string value)
        {
            var s = value;
            for (int i = 0; i < s.Length; i++)
            {
                if (!char.IsLetter(s[i]))
                    return false;
            }
            return true;
        }

        #region Extract
        /// <summary>
        /// Extract the string after a given substring
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="key"></param>
        /// <param name="bIncludeKey">Include or not the key</param>
        /// <returns></returns>
        public static string SubStringAfterLast(string inputString, string key, bool bIncludeKey = false)
        {
            // IndexOf only tests that the key occurs; the cut is made at the last occurrence.
            // Example: ("a.b.c", ".") gives "c", or ".c" with the key included; a missing key
            // gives an empty string.
            if (inputString.IndexOf(key) == -1)
            {
                return string.Empty;
            }

            if (bIncludeKey == true)
            {
                return inputString.Substring(inputString.LastIndexOf(key));
            }

            return inputString.Substring(inputString.LastIndexOf(key) + key.Length); //On passe le caractère de SEPARATION de chaine
        }
        /// <summary>
        /// Extract the string after a given substring
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="key"></param>
        /// <param name="bIncludeKey">Include or not the key</param>
        /// <returns></returns>
        public static string SubStringAfter(string inputString, string key, bool bIncludeKey = false)
        {
            // Cuts at the first occurrence: ("a.b.c", ".") gives "b.c", or ".b.c" with the key
            // included.
            if (inputString.IndexOf(key) == -1)
            {
                return string.Empty;
            }

            if (bIncludeKey == true)
            {
                return inputString.Substring(inputString.IndexOf(key));
            }

            return inputString.Substring(inputString.IndexOf(key) + key.Length); //On passe le caractère de SEPARATION de chaine
        }

        /// <summary>
        /// Extract the string before a given substring
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="key"></param>
        /// <param name="bIncludeKey">Include or not the key</param>
        /// <returns></returns>
        public static string SubStringBefore(string inputString, string key, bool bIncludeKey = false)
        {
            // Rebuilds the head by deleting key plus tail with Replace, which removes every
            // occurrence of that combined text. Example: ("a=b", "=") gives the tail "b", removes
            // "=b", and returns "a".
            if (inputString.IndexOf(key) == -1)
            {
                return string.Empty;
            }

            string sStringAfter = SubStringAfter(inputString, key);

            return inputString.Replace(key + sStringAfter, bIncludeKey ? key : string.Empty);
        }
        /// <summary>
        /// Extract the string between two given substring (Case insensitive)
        /// </summary>
        /// <param name="inputString"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static string SubString(string inputString, string from, string to)
        {
            // The search is case-insensitive, but the returned slice keeps the original casing and
            // includes both markers. A missing from starts the slice at index 0, and a missing to
            // gives an empty string. Example: ("Call MAX(1) end", "max(", ")") gives "MAX(1)".
            string result = string.Empty;
            string inputStringLow;
            if (string.IsNullOrEmpty(inputString))
            {
                return result;
            }

            inputStringLow = inputString.ToLower();
            int sourcePos = 0;
            if (!string.IsNullOrEmpty(from))
            {
                sourcePos = inputStringLow.IndexOf(from.ToLower());
            }

            if (sourcePos == -1)
            {
                sourcePos = 0;
            }

            int offsetPos = inputString.Length;
            if (!string.IsNullOrEmpty(to))
            {
                offsetPos = inputStringLow.IndexOf(to.ToLower(), sourcePos);
            }

            if (sourcePos != -1 && offsetPos != -1)
            {
                offsetPos += (to ?? string.Empty).Length;
                result = inputString.Substring(sourcePos, (offsetPos - sourcePos));
            }

            return result;
        }

        /// <summary>
        /// Extract the string between two given substring and return a list of parameters assuming that the substring delimitation is set
        /// </summary>
        /// <param name="inputString">The string to be extracted from</param>
        /// <param name="start">Start string (sample : '(' )</param>
        /// <param name="end">End string (sample ')' )</param>
        /// <returns>A list of string in the case or null if the assumptions are not respected </returns>
        public static string Extract(string inputString, string keyword, string start, string end)
        {
            // Runs in the three steps shown by the regions, all case-insensitive. The keyword must
            // occur or the result is empty; start is searched from just after the keyword, and end
            // from the slice start. The slice between them excludes both
            // markers. Example: ("x = Max(1, 2)", "max", "(", ")") puts the keyword end at 7 and
            // finds "(" at 7, so the slice begins at 8; ")" is at 12, giving "1, 2". The first end
            // wins, so "Max(f(1), 2)" gives "f(1".
            string result = string.Empty;
            if (string.IsNullOrEmpty(inputString))
            {
                return result;
            }

            string inputStringLow = inputString.ToLower();
            int keyWordEndPos = 0;

            #region Étape 1 : identifier la postion du mot-clé (si fourni)
            if (!string.IsNullOrEmpty(keyword))
            {
                if (!inputStringLow.Contains(keyword.ToLower()))
                {
                    return result;
                }

                keyWordEndPos = inputStringLow.IndexOf(keyword.ToLower()) + keyword.Length;
            }
            #endregion

            #region Étape 2 : identifier la postion de la chaine de départ de recherche (start)
            int sourcePos = 0;
            if (!string.IsNullOrEmpty(start))
            {
                sourcePos = inputStringLow.IndexOf(start.ToLower(), keyWordEndPos);
                if (sourcePos == -1)
                {
                    return result;
                }
                sourcePos += start.Length;
            }
            #endregion

            #region Étape 3 : identifier la chaine de fin (end)
            int offsetPos = inputString.Length;
            if (!string.IsNullOrEmpty(end))
            {
                offsetPos = inputStringLow.IndexOf(end.ToLower(), sourcePos);
            }
            #endregion
            if (sourcePos != -1 && offsetPos != -1)
            {
                result = inputString.Substring(sourcePos, (offsetPos - sourcePos));
            }
            return result;
        }
        /// <summary>
        /// Extract the string between two given substring and return a list of parameters assuming that the substring delimitation is set. Handle 
        /// </summary>
        /// <param name="inputString">The string to be extracted from</param>
        /// <param name="start">Start string (sample : '(' )</param>
        /// <param name="end">End string (sample ')' )</param>
        /// <returns>A list of string in the case or null if the assumptions are not respected </returns>
        public static bool Extract(string inputString, string keyword, string start, string end, string[] filters, out string outputString)
        {
            // Each filter string is removed everywhere in the extracted text, and true is returned
            // only when something remains; for example the filter " " turns "1, 2" into "1,2". A
            // null filters array throws.
            outputString = Extract(inputString, keyword, start, end);
            foreach (string filter in filters)
            {
                outputString = outputString.Replace(filter, Const.Empty);
            }

            return !string.IsNullOrEmpty(outputString);
        }

        /// <summary>
        /// Extract the string between two given substring and return a dictionary of parameters assuming that the substring delimitation is set. Handle 
        /// </summary>
        /// <param name="inputString">The string to be extracted from</param>
        /// <param name="start">Start string (sample : '(' )</param>
        /// <param name="end">End string (sample ')' )</param>
        /// <returns>A list of string in the case or null if the assumptions are not respected </returns>
        public static System.Collections.Generic.Dictionary<string, string> ExtractFormatedParameters(string inputString, string keyword, string start, string end)
        {
            // The start and end arguments are not used; the call text between parentheses is
            // taken, stripped of double quotes and split on semicolons. Each item with exactly one
            // equals sign becomes a trimmed key and value. Example: F(a = "1"; b=2; c; d=1=2)
            // gives a=1 and b=2, skipping c and d; a repeated key makes Dictionary.Add throw
            // ArgumentException.
            System.Collections.Generic.Dictionary<string, string> resultat = new System.Collections.Generic.Dictionary<string, string>();

            string s = Extract(inputString, keyword, Const.BraceOpen, Const.BraceClose);

            s = s.Replace("\"", Const.Empty);

            if (!string.IsNullOrEmpty(s))
            {
                foreach (var item in s.Split(';'))
                {
                    if (item.Contains("="))
                    {
                        var key = item.Split('=');
                        if (key.Length == 2)
                        {
                            resultat.Add(key[0].TrimStart().TrimEnd(), key[1].TrimStart().TrimEnd());
                        }
                    }
                }
            }
            return resultat;
        }
        /// <summary>
        /// Extract the string between two given substring and return a list of parameters assuming that the substring delimitation is set. Handle 
        /// </summary>
        /// <param name="inputString">The string to be extracted from</param>
        /// <param name="start">Start string (sample : '(' )</param>
        /// <param name="end">End string (sample ')' )</param>
        /// <returns>A list of string in the case or null if the assumptions are not respected </returns>
        public static System.Collections.Generic.List<string> ExtractParameters(string inputString, string keyword, string start, string end)
        {
            // As in ExtractFormatedParameters, start and end are not used and parentheses are.
            // Quoted arguments are first swapped for placeholders so that commas inside them do
            // not split, then the text is split on commas and each placeholder is restored.
            // Example: Fn("a,b", 3) extracts the quoted "a,b" followed by ", 3". The quoted span
            // at index 0 becomes the index 0 wrapped in Const.Encode, the split yields that
            // placeholder and " 3", and the results are a,b and " 3".
            System.Collections.Generic.List<string> resultat = new System.Collections.Generic.List<string>();

            System.Collections.Generic.Dictionary<int, string> encodedParam = new System.Collections.Generic.Dictionary<int, string>();

            string retoulFonction = Extract(inputString, keyword, Const.BraceOpen, Const.BraceClose);

            if (!string.IsNullOrEmpty(retoulFonction))
            {
                #region 1 :  Récupérer les params entre guillements (nom variable, quoteC#... ) afin de pas prendre en compte le(s) séparateurs de parametres

                System.Text.RegularExpressions.MatchCollection rm = System.Text.RegularExpressions.Regex.Matches(retoulFonction, "\"[^\"]*\"");

                foreach (System.Text.RegularExpressions.Match m in rm)
                {
                    // Match indexes are unique because matches never overlap, so they can serve as
                    // keys.
                    encodedParam.Add(m.Index, m.Value);
                }

                foreach (System.Collections.Generic.KeyValuePair<int, string> item in encodedParam)
                {
                    // Replace swaps every occurrence of a quoted value, so identical quoted
                    // strings all take the first index, which restores the same text.
                    retoulFonction = retoulFonction.Replace(item.Value, Format.Enclosed(item.Key.ToString(), Const.Encode));
                }
                #endregion


                #region 2 : on parse l'autre partie

                foreach (string sParam in retoulFonction.Split(','))// On split sur le colon (,) 
                {
                    string s = sParam;

                    if (s.Contains(Const.Encode))
                    {
                        // An item holding the marker must reduce to just the index digits once the
                        // markers are removed, otherwise ToInt32 throws FormatException.
                        int iCurrent = System.Convert.ToInt32(sParam.Replace(Const.Encode, Const.Empty));

                        if (encodedParam.ContainsKey(iCurrent))
                        {
                            s = encodedParam[iCurrent];
                        }
                    }

                    // Double quotes are removed from every result, restored ones included, and no
                    // whitespace is trimmed.
                    resultat.Add(s.Replace("\"", Const.Empty));
                }
                #endregion
            }
            return resultat;
        }
        #endregion
    }
}
