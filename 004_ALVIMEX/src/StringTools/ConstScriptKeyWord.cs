/*
 * Keyword strings for script text, each starting with an at sign.
 */
namespace ALVIMEX.StringTools
{
    public class ConstScriptKeyWord
    {
        public const string Arobase3d = "@3D";

        public const string ArobaseVarString = "@VarString";
    }
}
