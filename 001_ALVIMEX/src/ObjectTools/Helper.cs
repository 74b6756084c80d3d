/*
 * Type tests for boxed values, used to decide how a value is written into a clause.
 */
namespace ALVIMEX.ObjectTools
{
    public static class Helper
    {
        public static bool IsString(object value)
        {
            return (value is string);
        }

        /// <summary>
        /// A string counts only when the numeric regex covers the whole text; char and bool never
        /// count.
        /// </summary>
        public static bool IsNumber(object value)
        {
            if (IsString(value))
            {
                return StringTools.Helper.IsNumber(value.ToString());
            }

            return (value is float || value is double || value is int || value is uint || value is long || value is ulong || value is decimal || value is short || value is ushort || value is sbyte || value is byte);
        }

        public static bool IsBoolean( object value)
        {
            return (value is bool);
        }
    }
}
