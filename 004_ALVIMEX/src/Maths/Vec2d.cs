/*
 * Mutable 2D point or vector of doubles with exact value equality, a polar angle and a length.
 */
using System;

namespace ALVIMEX.Maths
{
    public class Vec2d
    {
        public double x { get; set; }
        public double y { get; set; }

        public Vec2d(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        public Vec2d()
        {
            x = 0;
            y = 0;
        }

        public void Set(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public static bool UnitTest()
        {
            Vec2d a = new Vec2d(0, 0);
            Vec2d b = new Vec2d(0, 0);
            Vec2d c = new Vec2d(0, 1);

            bool res = true;
            res &= a == b;
            res &= a != c;

            return res;
        }
        public double Angle()
        {
            // Returns an angle in radians from -π to π computed by Atan2, e.g. (0, 1) gives π/2;
            // Angle(another) instead measures the direction from this point to another.
            return Math.Atan2(y, x);
        }
        public double Angle(Vec2d another)
        {
            return Math.Atan2(another.y - y, another.x - x);
        }
        public double Length()
        {
            return Math.Sqrt(x * x + y * y);
        }

        public override bool Equals(System.Object obj)
        {
            Vec2d p = obj as Vec2d;

            if ((object)p == null) { return false; }

            return Equals(p);
        }

        /// <summary>
        /// The comparison is exact with no tolerance; Compare.Equals gives a tolerant check for
        /// each component. The argument must not be null.
        /// </summary>
        public bool Equals(Vec2d b)
        {
            return x == b.x && y == b.y;
        }

        public override int GetHashCode()
        {
            // Integer hash from x + 1000*y, truncated, e.g. (1.5, 2) gives 2001. Because the
            // fields are mutable, changing a vector kept in a hashed collection breaks its lookup.
            return unchecked((int)(x + 1000 * y));
        }

        public static bool operator ==(Vec2d a, Vec2d b)
        {
            // The reference check comes first, so two nulls compare equal, while exactly one null
            // makes the vectors unequal.
            if ((Object)a == (Object)b)
                return true;

            if ((Object)a == null || (Object)b == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(Vec2d a, Vec2d b)
        {
            return !(a == b);
        }
    }
}
