/*
 * Parses strings of name:=value entries separated by '|' into parallel name and value arrays, then
 * looks up one key by case-insensitive substring. Names and values stay index-aligned, and
 * malformed entries occupy empty slots.
 */
using ALVIMEX.StringTools;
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
        /// A name matches when it contains keyName, ignoring case, and has no backslash. The last
        /// match wins, so an empty keyName picks the last entry. Returns false when nothing matched
        /// or the value is empty after quote removal.
        /// </summary>
        public static bool ExtractValueFromVarString(string[] variableNames, string[] variableValues, string keyName, out string keyValue)
        {
            keyValue = string.Empty;
            for (int index = 0; index < variableNames.Length; ++index)
            {
                if (variableNames[index].ToLower().Contains(keyName.ToLower()) && !variableNames[index].Contains("\\"))
                {
                    keyValue = variableValues[index];
                }
            }
            keyValue = Format.RemoveDoubleQuote(keyValue);
            return !String.IsNullOrEmpty(keyValue);
        }


        public static bool ExtractVariableFromVarString(string varString, out string[] variableNames, out string[] variableValues)
        {
            variableNames = new string[0];
            variableValues = new string[0];

            string[] substr = varString.Split(new char[] { VarStringVariableCharSeparator });
            if (substr.Length == 0)
                return false;
            variableNames = new string[substr.Length];
            variableValues = new string[substr.Length];
            for (int index = 0; index < substr.Length; ++index)
            {
                var key = substr[index];
                // An entry needs exactly one ":=". Both "a:=b:=c" and "x" get an empty name and
                // value.
                string[] keyValue = key.Split(new string[] { VarStringVariableValueSeparator }, StringSplitOptions.None);
                if (keyValue.Length != 2)
                {
                    variableNames[index] = string.Empty;
                    variableValues[index] = string.Empty;
                    continue;
                }
                var curkeys = keyValue[0];
                var curValue = keyValue[1];

                // Names lose every space, but values lose only trailing whitespace. " cad file :=
                // v " gives "cadfile" and " v".
                variableNames[index] = curkeys.Replace(" ", string.Empty).TrimEnd();
                variableValues[index] = curValue.TrimEnd();
            }
            return variableNames.Length > 0;
        }


    }
}
