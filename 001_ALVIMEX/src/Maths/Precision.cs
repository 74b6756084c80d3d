using System;

namespace ALVIMEX.Maths
{
	public class Compare
	{
		public static bool Equals( double value1 , double value2,
		                          double precision = 0.000001)
		{
			return ( Math.Abs( (double)value1 - (double)value2 ) < precision )   ;
		}
	}

	/// <summary>
	/// Description of Convert.
	/// </summary>
	public class Convert
	{
	
		public static double RadianToDegree(double angle)
		{
			return 180.0 * angle / Math.PI;
		}
		public static double DegreeToRadian(double angle)
		{
			return Math.PI * angle / 180.0;
		}

		// XMLInSitu are one based while AlkDocument methods are system.array based (zero indexed)
		public static int ToOneIndexed( int input )
		{
			return input + 1 ;
		}

		// XMLInSitu are one based while AlkDocument methods are system.array based (zero indexed)
		public static int FromOneIndexed( int input )
		{
			return input - 1 ;
		}

		public static Vec3d ToVec3f( Vec3i src , double coefficient = 1){
			return new Maths.Vec3d( src.xi * coefficient , src.yi * coefficient , src.zi * coefficient ) ;
		}

		public static Vec3i ToVec3i( Vec3d src, double coefficient = 1){
			return new Maths.Vec3i( (int)(src.x * coefficient) , (int)(src.y * coefficient) , (int)(src.z * coefficient) ) ;
		}

		public static Vec2d ToVec2f( Vec2i src , double coefficient = 1){
			return new Maths.Vec2d( src.xi * coefficient , src.yi * coefficient  ) ;
		}

		public static Vec2i ToVec2i( Vec2d src, double coefficient = 1){
			return new Maths.Vec2i( (int)(src.x * coefficient) , (int)(src.y * coefficient) ) ;
		}

	}
}
