/*
 * Mutable triple of int coordinates, xi, yi and zi, zero by default; Maths.Convert turns it into a
 * Vec3d and back.
 */
namespace ALVIMEX.Maths
{
    public class Vec3i
    {
        public int xi { get; set; }
        public int yi { get; set; }
        public int zi { get; set; }
        public Vec3i()
        {
            xi = 0;
            yi = 0;
            zi = 0;
        }

        public Vec3i(int x, int y, int z)
        {
            xi = x;
            yi = y;
            zi = z;
        }
    }
}
