namespace ALVIMEX.Maths
{
    public class Vec2f
    {
        public double x { get; set; }
        
        public double y { get; set; }

        public Vec2f(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public Vec2f()
        {
            this.x = 0;
            this.y = 0;
        }

        public void Set(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        static public bool UnitTest()
        {
            Vec2f u1 = new Vec2f(0, 0);
            Vec2f u2 = new Vec2f(0, 0);
            Vec2f u3 = new Vec2f(1, 0);

            bool b = true;
            b &= u1 == u2;
            b &= u1 != u3;
            return b;
        }

        public double Angle()
        {
            return System.Math.Atan2(y, x);
        }

        public double Angle(Vec2f another)
        {
            return System.Math.Atan2(another.y - this.y, another.x - this.x);
        }

        public double Length()
        {
            return System.Math.Sqrt(x * x + y * y);
        }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to Vec2f return false.
            Vec2f p = obj as Vec2f;
            if ((System.Object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return Equals(p);
        }

        public bool Equals(Vec2f p)
        {
            // Return true if the fields match:
            return (x == p.x) && (y == p.y);
        }

        public override int GetHashCode()
        {
            return unchecked((int)(x + 1000.0 * y));
        }

        public static bool operator ==(Vec2f a, Vec2f b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        public static bool operator !=(Vec2f a, Vec2f b)
        {
            return !(a == b);
        }
    }
}
