/*
 * Parses enum names case-insensitively, ignoring spaces around the input, and returns the default
 * for null, empty or unmatched text; for an enum with a member Left, the input " left " gives
 * Left.
 */
using System;

namespace ALVIMEX.StringTools
{
    public static class EnumUtils
    {
        public static T ParseEnum<T>(string value, T defaultValue) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum) throw new ArgumentException("T must be an enumerated type");

            if (string.IsNullOrEmpty(value)) return defaultValue;

            foreach (T item in Enum.GetValues(typeof(T)))
                if (item.ToString().ToLower().Equals(value.Trim().ToLower())) return item;

            return defaultValue;
        }
    }
}
