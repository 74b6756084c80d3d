/*
 * Integer codes for an unset id, a zero id and boolean flags.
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
