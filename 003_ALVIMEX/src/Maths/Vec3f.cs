using System;

namespace ALVIMEX.Maths
{
    public class Vec3f
    {
        public double x { get; set; }

        public double y { get; set; }

        public double z { get; set; }

        // copy constructor
        public Vec3f(Vec3f another)
        {
            this.x = another.x;
            this.y = another.y;
            this.z = another.z;
        }

        public Vec3f(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vec3f()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        public void Translate(Vec3f v)
        {
            this.x += v.x;
            this.y += v.y;
            this.z += v.z;
        }

        public void TranslateXY(Vec2f v)
        {
            this.x += v.x;
            this.y += v.y;
        }
        
        public Vec3f Translated(Vec3f v)
        {
            Vec3f r = new Vec3f(this);
            r.Translate(v);
            return r;
        }

        public void Set(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        
        // Multiply each component by the same given value.
        public void Multiply(double coefficient)
        {
            this.x *= coefficient;
            this.y *= coefficient;
            this.z *= coefficient;
        }

        public Vec3f Multiplied(double coefficient)
        {
            Vec3f r = new Vec3f(this);
            r.Multiply(coefficient);
            return r;
        }

        // tests "==" and "!=" overloads methods
        static public bool UnitTest()
        {
            Vec3f u1 = new Vec3f(1,0,0);
            Vec3f u2 = new Vec3f(1,0,0);
            Vec3f u3 = new Vec3f(0,0,1);

            bool b = true;
            b &= u1 == u2;
            b &= u1 != u3;
            b &= u1 != u3;
            return b;
        }

        public override bool Equals(System.Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to Vec3f return false.
            Vec3f p = obj as Vec3f;
            if ((System.Object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return Equals(p);
        }

        public bool Equals(Vec3f p)
        {
            // Return true if the fields match:
            return (x == p.x) && (y == p.y) && (z == p.z);
        }

        public override int GetHashCode()
        {
            return unchecked(((x + 0.0).GetHashCode() * 31 + (y + 0.0).GetHashCode()) * 31 + (z + 0.0).GetHashCode());
        }

        public static bool operator ==(Vec3f a, Vec3f b)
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

        public static bool operator !=(Vec3f a, Vec3f b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return x.ToString() + " x " + y.ToString() + " x " + z.ToString() + " mm";
        }
    }
}
