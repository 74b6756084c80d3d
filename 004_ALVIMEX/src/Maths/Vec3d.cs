/*
 * Mutable 3D vector of doubles whose operations come in two forms: Translate, TranslateXY and
 * Multiply change this instance, while Translated and Multiplied copy it through the copy
 * constructor and change the copy. Equality is exact for each component, and == and != delegate to
 * Equals after their null checks.
 */
using System;

namespace ALVIMEX.Maths
{
    public class Vec3d
    {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }

        /// <summary>
        /// Copies the three components of another, which must not be null.
        /// </summary>
        public Vec3d(Vec3d another)
        {
            x = another.x;
            y = another.y;
            z = another.z;
        }
        public Vec3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public Vec3d()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        public void Translate(Vec3d v)
        {
            x += v.x;
            y += v.y;
            z += v.z;
        }

        /// <summary>
        /// Only x and y move; z keeps its value.
        /// </summary>
        public void TranslateXY(Vec2d v)
        {
            x += v.x;
            y += v.y;
        }

        public Vec3d Translated(Vec3d v)
        {
            Vec3d res = new Vec3d(this);
            res.Translate(v);
            return res;
        }

        public void Set(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void Multiply(double coefficient)
        {
            x *= coefficient;
            y *= coefficient;
            z *= coefficient;
        }
        /// <summary>
        /// Leaves this instance unchanged, e.g. (1, 2, 3).Multiplied(2) returns (2, 4, 6).
        /// </summary>
        public Vec3d Multiplied(double coefficient)
        {
            Vec3d res = new Vec3d(this);
            res.Multiply(coefficient);
            return res;
        }


        public static bool UnitTest()
        {
            Vec3d a = new Vec3d(1.0, 0, 0);
            Vec3d b = new Vec3d(1.0, 0, 0);
            Vec3d c = new Vec3d(0, 0, 1.0);

            bool res = true;
            res &= a == b;
            res &= a != c;
            res &= a != c;

            return res;
        }

        public override bool Equals(System.Object obj)
        {
            Vec3d p = obj as Vec3d;

            if ((object)p == null) { return false; }

            return Equals(p);
        }

        public bool Equals(Vec3d b)
        {
            return x == b.x && y == b.y && z == b.z;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the component hashes with the multipliers 397 and 7919, and unchecked lets
                // overflow wrap without an exception. Equal vectors hash equally, but mutating a
                // vector held in a hashed collection breaks its lookup.
                return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
            }
        }

        public static bool operator ==(Vec3d a, Vec3d b)
        {
            if ((Object)a == (Object)b)
                return true;

            if ((Object)a == null || (Object)b == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(Vec3d a, Vec3d b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            // For example (1, 2, 3) gives "1 x 2 x 3 mm"; the numbers follow the current culture's
            // format.
            return x.ToString() + " x " + y.ToString() + " x " + z.ToString() + " mm";
        }
    }
}
