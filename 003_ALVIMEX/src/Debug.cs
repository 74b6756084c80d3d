/*
 * bp and Console have empty bodies and do nothing. Assert throws an ApplicationException with no
 * message when its condition is false.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ALVIMEX
{
    public class Debug
    {
        static public void bp(bool bCondition = true)
        {
        }

        static public void Console(string s, bool bVerbose = true)
        {
        }

        static public void Assert(bool b)
        {
            if (!b) throw new System.ApplicationException();
        }
    }
}
