/*
 * Classifies boxed values. A string counts as a number only when its whole text matches the number
 * pattern, any boxed built-in integer, floating or decimal type counts as a number, and only a
 * boxed bool counts as boolean. Format.KeyValueClause uses these tests to decide whether to quote
 * a value.
 */
namespace ALVIMEX.ObjectTools
{
    public static class Helper
    {
        public static bool IsString(object value)
        {
            return value is string;
        }

        public static bool IsNumber(object value)
        {
            if (IsString(value))
            {
                return StringTools.Helper.IsNumber(value.ToString());
            }
            if (value is float) return true;
            if (value is double) return true;
            if (value is int) return true;
            if (value is uint) return true;
            if (value is long) return true;
            if (value is ulong) return true;
            if (value is decimal) return true;
            if (value is short) return true;
            if (value is ushort) return true;
            if (value is sbyte) return true;
            return value is byte;
        }

        public static bool IsBoolean(object value)
        {
            return value is bool;
        }
    }
}
