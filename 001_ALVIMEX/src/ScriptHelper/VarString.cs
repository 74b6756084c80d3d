/*
 * Parses var strings made of name:=value pieces joined by '|' into parallel arrays of names and
 * values, then looks up one value by a key fragment. ExtractVariableFromVarString produces the
 * arrays, and ExtractValueFromVarString searches them.
 */
using ALVIMEX.IO;
using ALVIMEX.SDK;
using System;

namespace ALVIMEX.ScriptHelper
{
    public class VarString
    {
        public static char VarStringVariableCharSeparator = '|';
        public static string VarStringVariableValueSeparator = ":=";
        public static string CadFileKeyName = "cadfile";
        public static string timeStampKeyName = "timeStanp";
        public static string VarStringkeyName = "@VarString";

        /// <summary>
        /// The key match is a case-insensitive substring test, so the key "cadfile" also matches
        /// "mycadfile". Names containing a backslash are skipped. If several names match, the last
        /// one wins. Double quotes are removed from the value, and the method returns true only
        /// when a non-empty value remains.
        /// </summary>
        public static bool ExtractValueFromVarString(string[] variableNames, string[] variableValues, string keyName, out string keyValue)
        {
            keyValue = string.Empty;

            for (int i = 0; i < variableNames.Length; i++)
            {
                // Null names are skipped; these come from pieces that did not split into exactly
                // one name and one value.
                bool containsKeyName = variableNames[i] != null && variableNames[i].ToLower().Contains(keyName.ToLower());
                if (containsKeyName)
                {
                    bool variableNamesContainsSeparator = variableNames[i].Contains(@"\");
                    if (!variableNamesContainsSeparator)
                    {
                        keyValue = variableValues[i];
                    }
                }
            }
            keyValue = ALVIMEX.StringTools.Format.RemoveDoubleQuote(keyValue);
            return !string.IsNullOrEmpty(keyValue);
        }

        /// <summary>
        /// For example, "cadfile:=\"a.dwg\"|x:=1" gives the names cadfile and x with the values
        /// "\"a.dwg\"" and "1". A piece that does not split into exactly two parts, such as
        /// "y:=1:=2", leaves null at its index. Split always returns at least one element, so any
        /// non-null input returns true.
        /// </summary>
        public static bool ExtractVariableFromVarString(string varString, out string[] variableNames, out string[] variableValues)
        {
            variableNames = new string[0];
            variableValues = new string[0];

            // extract variable names and values
            string[] varStringsArray = varString.Split(VarStringVariableCharSeparator);
            if (varStringsArray.Length == 0)
            {
                return false;
            }
            variableNames = new string[varStringsArray.Length];
            variableValues = new string[varStringsArray.Length];
            for (int i = 0; i < varStringsArray.Length; i++)
            {
                string[] splitStrArray = varStringsArray[i].Split(new string[] { VarStringVariableValueSeparator }, StringSplitOptions.None);
                if (splitStrArray.Length == 2)
                {
                    string varName = splitStrArray[0];
                    string varValue = splitStrArray[1];
                    // Removes every space from names but only trailing whitespace from values, so
                    // " my var " becomes "myvar".
                    variableNames[i] = varName.Replace(" ", string.Empty).TrimEnd();
                    variableValues[i] = varValue.TrimEnd();
                }
            }
            return (variableNames.Length != 0);
        }
    }
}
