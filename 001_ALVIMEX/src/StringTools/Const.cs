/*
 * Shared string constants for script keywords, punctuation, comparison operators, boolean
 * spellings and status words, plus regular expressions for numbers, used by the formatting,
 * conversion and extraction helpers.
 */
namespace ALVIMEX.StringTools
{
    public class ConstScriptKeyWord
    {
        public const string Arobase3d = "@3D";
        public const string ArobaseVarString = "@VarString";
        
    }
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

        public const string Fra = "FRA";
        /// <summary>
        /// ExtractParameters wraps a placeholder index on both sides with this marker while
        /// protecting quoted arguments, so script text being parsed must not itself contain it.
        /// </summary>
        public const string Encode = "$£µcode&#zq";
        
    }

    public class RegExpression
    {
        /// <summary>
        /// Anchored to the whole input: an optional sign, then digits with an optional dot or comma
        /// fraction, or a bare fraction after a dot. For example "-3,14" and ".5" match, but "5."
        /// does not.
        /// </summary>
        public const string Number1 = @"^[-+]?([0-9]+([\.\,][0-9]+)?|\.[0-9]+)$";
        /// <summary>
        /// Unanchored, so it also matches inside longer text; StringTools.Helper.IsNumber therefore
        /// compares the first match with the whole input, which rejects "4.3.4" because its first
        /// match is "4.3".
        /// </summary>
        public const string Number = @"[-+]?(\d*[.,])?\d+"; //doesn't filter 4.3.4
    }
}
