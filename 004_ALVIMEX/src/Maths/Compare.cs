/*
 * Treats two doubles as equal when their difference is strictly below precision, which defaults to
 * 0.000001.
 */
using System;

namespace ALVIMEX.Maths
{
    public class Compare
    {
        public static bool Equals(double value1, double value2, double precision = 0.000001)
        {
            return Math.Abs(value1 - value2) < precision;
        }
    }

}
