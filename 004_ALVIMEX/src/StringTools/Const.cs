/*
 * Named string literals for punctuation, operators, boolean spellings and keywords that the
 * formatting and parsing helpers build or search for. The helpers take [0] of SemiColon, Comma and
 * EqualSign to get a split character, so those three must stay one character long.
 */
namespace ALVIMEX.StringTools
{
    public class Const
    {
        public const string Empty = "";
        public const string Wildcard = "*";
        public const string QuestionMark = "?";
        public const string Pipe = "|";
        public const string Tab = "\t";
        public const string ExclamationMark = "!";
        public const string Ampersand = "&";
        public const string Comma = ",";
        public const string Dot = ".";
        public const string Colon = ":";
        public const string SemiColon = ";";
        public const string Percent = "%";
        public const string Braces = "()";
        public const string ParenthesisOpen = "{";
        public const string ParenthesisClose = "}";
        /// <summary>
        /// BraceOpen and BraceClose hold the round parentheses that Format.Braced wraps text in and
        /// that Helper's parameter extraction searches for.
        /// </summary>
        public const string BraceOpen = "(";
        public const string BraceClose = ")";
        public const string CrLf = "\r\n";
        public const string LfCr = "\n\r";
        public const string SimpleQuote = "'";
        public const string DoubleQuote = "\"";
        public const string WhiteSpace = " ";
        public const string BackSlatch = "\\";
        public const string Slatch = "/";

        public const string And = "AND";
        public const string Or = "OR";
        public const string Succeed = "SUCCEED";
        public const string Failed = "FAILED";
        
        /// <summary>
        /// Each boolean is spelled in upper, lower and capitalised case, and the capitalised pair
        /// matches the text bool.ToString gives.
        /// </summary>
        public const string TrueUpperCase = "TRUE";
        public const string FalseUpperCase = "FALSE";

        public const string TrueLowerCase = "true";
        public const string FalseLowerCase = "false";

        public const string TrueCamelCase = "True";
        public const string FalseCamelCase = "False";

        public const string Null = "null";

        public const string One = "1";
        public const string Zero = "0";

        public const string Underscore = "_";
        public const string MinusSign = "-";
        public const string PlusSign = "+";
        public const string EqualSign = "=";
        public const string MultiplySign = "*";
        public const string DivideSign = "/";

        public const string NotEqualSign = "<>";
        public const string StrictlySuperiorSign = ">";
        public const string StrictlyInferiorSign = "<";
        public const string InferiorOrEqualSign = "<=";

        public const string SuperiorOrEqualSign = ">=";

        // Currency conventions
        public const string Fra = "FRA";

        /// <summary>
        /// Helper.ExtractParameters wraps a number in this marker to stand in for a quoted argument
        /// while the text is split on commas. If the marker appears in real parameter text, that
        /// piece is parsed as an index instead.
        /// </summary>
        public const string Encode = "$£µcode&#zq";
    }
}
