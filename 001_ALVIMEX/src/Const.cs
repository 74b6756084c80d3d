/*
 * Integer sentinels for identifiers and one/zero truth values.
 */
namespace ALVIMEX
{
    public class Const
    {
        public const int UnknownId = -1;
        public const int ZeroId = 0;
        public const int True = 1;
        public const int False = 0;
    }
}
