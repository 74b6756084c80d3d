/*
 * Single-character counterparts of the string constants, for char-based splitting and searching;
 * OpenBrace and CloseBrace hold the parenthesis characters.
 */
using System;

namespace ALVIMEX.CharTools
{
    public class Const
    {
        public const Char Underscore = '_';
        public const Char Pipe = '|';
        /// <summary>
        /// Only the line feed is defined, so splitting CRLF text on Lf leaves a trailing carriage
        /// return on each line.
        /// </summary>
        public const Char Lf = '\n';
        public const Char Tab = '\t';

        public const Char SemiColon = ';';
        public const Char Dot = '.';
        public const Char Comma = ',';

        public const Char OpenBrace = '(';
        public const Char CloseBrace = ')';

        public const Char SimpleQuote = '\'';
        public const Char DoubleQuote = '\"';

        public const Char Ampersand = '&';
        public const Char Slatch = '/';
        public const Char BackSlatch = '\\';
        public const Char Wildcard = '*';
        public const Char EqualSign = '=';
        public const Char QuestionMark = '?';
    }
}
