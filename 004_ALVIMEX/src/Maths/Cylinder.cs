/*
 * Holds a cylinder's position, direction and dimension, defaulting to the origin, the +z axis and
 * zero size.
 */
namespace ALVIMEX.Maths
{
    public class Cylinder
    {
        public Vec3d Position = null; // Real coordinates in the theoretical cad world
        public Vec3d Direction = null;
        public Vec2d Dimension = null;

        public Cylinder()
        {
            Position = new Vec3d(0, 0, 0);
            Direction = new Vec3d(0, 0, 1.0);
            Dimension = new Vec2d(0, 0);
        }

        public bool IsVertical()
        {
            // Both checks compare exactly, so a direction like (0, 0, 2) or (0, 0, 0.9999999) does
            // not count as vertical.
            return ((Direction.z == 1.0 || Direction.z == -1.0) && (Direction.x == 0 && Direction.y == 0));
        }
        public bool IsHorizontal()
        {
            return Direction.z == 0;
        }
    }
}
