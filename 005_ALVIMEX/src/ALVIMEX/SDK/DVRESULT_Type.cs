/*
 * Kind of result of a native SDK call; ParamList.LogAfter prints the result slot it names.
 */
namespace ALVIMEX.SDK
{
    public enum DVRESULT_Type
    {
        DVRESULT_OK,
        DVRESULT_LONG,
        DVRESULT_BOOL,
        DVRESULT_STRING,
        DVRESULT_DOUBLE
    }
}
