/*
 * Plain mutable pair of int coordinates, xi and yi, zero by default; Maths.Convert turns it into a
 * Vec2d and back.
 */
namespace ALVIMEX.Maths
{
    public class Vec2i
    {
        public int xi { get; set; }
        public int yi { get; set; }
        public Vec2i(int x, int y)
        {
            xi = x;
            yi = y;
        }
        public Vec2i()
        {
            xi = 0;
            yi = 0;
        }
    }
}
