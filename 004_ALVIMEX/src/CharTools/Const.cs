/*
 * Single-character versions of common punctuation, for calls such as Split and IndexOf that take a
 * char rather than a string.
 */
namespace ALVIMEX.CharTools
{
    public class Const
    {
        public const char Underscore = '_';
        public const char Pipe = '|';
        public const char Lf = '\n';
        public const char Tab = '\t';
        public const char SemiColon = ';';
        public const char Dot = '.';
        public const char Comma = ',';
        /// <summary>
        /// OpenBrace and CloseBrace are the round parentheses, matching StringTools.Const.BraceOpen
        /// and BraceClose.
        /// </summary>
        public const char OpenBrace = '(';
        public const char CloseBrace = ')';
        public const char SimpleQuote = '\'';
        public const char DoubleQuote = '"';
        public const char Ampersand = '&';
        public const char Slatch = '/';
        public const char BackSlatch = '\\';
        public const char Wildcard = '*';
        public const char EqualSign = '=';
        public const char QuestionMark = '?';
    }
}
