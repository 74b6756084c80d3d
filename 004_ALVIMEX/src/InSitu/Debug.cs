/*
 * Thin wrappers over System.Diagnostics.Debug output, plus an assertion that throws instead of
 * logging.
 */
using System;
using ALVIMEX.SDKComponent;

namespace ALVIMEX.InSitu
{
    public class Debug
    {
        public static void bp(bool bCondition = true) //break point
        {
            if(!bCondition) { return; }
            System.Diagnostics.Debug.WriteLine("bp");
        }
        public static void Console(string s, bool bVerbose = true)
        {
            if (bVerbose)
            {
                System.Diagnostics.Debug.WriteLine(s);
            }
        }

        public static void Assert(bool b)
        {
            if(!(b))
            {
                // A failed Assert raises an ApplicationException with no message, so callers must
                // catch it or the operation stops.
                throw new ApplicationException();
            }
        }

    }
}
