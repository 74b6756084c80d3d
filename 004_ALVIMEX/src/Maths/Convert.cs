/*
 * Converts angles between radians and degrees, indices between zero-based and one-based, and
 * vectors between integer and double components, with each vector conversion scaling by an
 * optional coefficient.
 */
using System;

namespace ALVIMEX.Maths
{
    public class Convert
    {

        public static double RadianToDegree(double angle)
        {
            return 180 * angle / Math.PI;

        }


        public static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;

        }

        /// <summary>
        /// ToOneIndexed and FromOneIndexed are exact inverses, e.g. 0 becomes 1 and back again.
        /// </summary>
        public static int ToOneIndexed(int input)
        {
            return input + 1;
        }
        public static int FromOneIndexed(int input)
        {
            return input - 1;
        }

        public static Vec3d ToVec3f(Vec3i src, double coefficient = 1)
        {
            return new Vec3d(src.xi * coefficient, src.yi * coefficient, src.zi * coefficient);
        }
        public static Vec3i ToVec3i(Vec3d src, double coefficient = 1)
        {
            // Scaling happens before the int cast, which truncates toward zero: (0.25, -0.27, 1)
            // with coefficient 10 gives (2, -2, 10).
            return new Vec3i((int)(src.x * coefficient), (int)(src.y * coefficient), (int)(src.z * coefficient));
        }

        public static Vec2d ToVec2f(Vec2i src, double coefficient = 1)
        {
            return new Vec2d(src.xi * coefficient, src.yi * coefficient);
        }
        public static Vec2i ToVec2i(Vec2d src, double coefficient = 1)
        {
            return new Vec2i((int)(src.x * coefficient), (int)(src.y * coefficient));
        }
    }
}
