/*
 * Number patterns; Helper.IsNumber requires the first match of Number to cover the whole input.
 */
namespace ALVIMEX.StringTools
{
    public class RegExpression
    {
        public const string Number1 = "^[-+]?([0-9]+([\\.\\,][0-9]+)?|\\.[0-9]+)$";
        public const string Number = @"[-+]?(\d*[.,])?\d+";
    }
}
