/*
 * Provides small mutable geometry types. Vec2d and Vec3d hold double coordinates and compare by
 * value. Vec2i and Vec3i hold int coordinates. Cylinder groups a position, an axis direction and a
 * 2D dimension. Vec3d's copying operations (Translated, Multiplied) clone through the copy
 * constructor and then apply the matching in-place operation (Translate, Multiply). The == and !=
 * operators deal with null before delegating to Equals, and Equals compares doubles exactly.
 */
using System;

namespace ALVIMEX.Maths
{
	/// <summary>
	/// Description of Vec2d.
	/// </summary>
	public class Vec2d
	{
		public double x { get; set;}
		public double y { get; set;}
		public Vec2d(double x , double y)
		{
			this.x = x  ;
			this.y = y  ;
		}
		public Vec2d( ){
			x = 0 ;
			y = 0 ;
		}
		public void Set( double x , double y ){
			this.x = x  ;
			this.y = y  ;
		}

		/// <summary>
		/// Returns true when two zero vectors compare equal and a vector that differs in y compares
		/// unequal. It goes through the overloaded operators, not reference identity.
		/// </summary>
		public static bool UnitTest () 
		{
			bool r = true ;
			var a = new Vec2d( 0.0 , 0.0 );
			var b = new Vec2d( 0.0 , 0.0 );
			var c = new Vec2d( 0.0 , 1.0 );
			r = r && (a == b) ;
			r = r && (a != c) ;
			return r ;
		}
		/// <summary>
		/// Gives the angle in radians from the positive x axis, in the range -π to π, via Atan2(y,
		/// x); the zero vector yields 0.
		/// </summary>
		public double Angle( ){
			return Math.Atan2( y , x ) ;
		}
		/// <summary>
		/// Gives the direction from this point towards another; for example, going from (0,0) to
		/// (0,1) gives π/2.
		/// </summary>
		public double Angle( Vec2d another ){
			return Math.Atan2( another.y - this.y , another.x - this.x ) ;
		}
		
		public double Length( ){
			return Math.Sqrt( x * x + y * y ) ;
		}

		public override bool Equals(object obj)
		{
			Vec2d another = obj as Vec2d;
			// Casting to object makes this a plain reference null test, so the overloaded == is
			// not entered again.
			if ((object)another == null)
			{
				return false;
			}

			// Return true if the fields match:
			return this.Equals( another );
		}

		/// <summary>
		/// The comparison is exact, so values that differ only by rounding are unequal;
		/// Compare.Equals offers a tolerance-based test.
		/// </summary>
		public bool Equals(Vec2d b ) {
			return this.x == b.x && this.y == b.y;
		}

		public override int GetHashCode()
		{
			// Truncates x + 1000*y to int: (1.5, 2) gives (int)2001.5 = 2001. Equal vectors hash
			// alike because the hash comes from the same fields.
			return unchecked( (int)( x  + 1000 * y ) );
		}

		public static bool operator == (Vec2d a, Vec2d b)
		{
			// If both are null, or both are same instance, return true.
			if ( (object)a == (object)b )
			{
				return true;
			}
			
			// If one is null, but not both, return false.
			if ( ((object)a == null) || ((object)b == null) )
			{
				return false;
			}
			
			// Return true if the fields match:
			return a.Equals(b);
		}
		
		public static bool operator != ( Vec2d a , Vec2d b )
		{
			return !(a == b);
		}
		
	}
	
	/// <summary>
	/// Description of Vector.
	/// </summary>
	public class Vec3d
	{
		public double 	x { get; set;}
		public double 	y { get; set;}
		public double 	z { get; set;}

		/// <summary>
		/// Translated and Multiplied use this copy constructor, so the vector they start from is
		/// left unchanged.
		/// </summary>
		public Vec3d( Vec3d another ){
			x = another.x ;
			y = another.y ;
			z = another.z ;
		}
		
		public Vec3d( double x , double y , double z)
		{
			this.x = x  ;
			this.y = y  ;
			this.z = z  ;
		}

		public Vec3d( )
		{
			x = 0.0 ;
			y = 0.0 ;
			z = 0.0 ;
		}

		public void  Translate( Vec3d v  ){
			x = x + v.x ;
			y = y + v.y ;
			z = z + v.z ;
		}
		
		/// <summary>
		/// Only x and y move; z keeps its value.
		/// </summary>
		public void  TranslateXY( Vec2d v  ){
			x = x + v.x ;
			y = y + v.y ;
		}

		public Vec3d Translated( Vec3d v  ){
			var r = new Vec3d( this );
			r.Translate( v );
			return r ;
		}
		
		public void Set( double x , double y , double z ){
			this.x = x ;
			this.y = y ;
			this.z = z ;
		}
		
		public void Multiply( double coefficient ){
			x = x * coefficient ;
			y = y * coefficient ;
			z = z * coefficient ;
		}
		
		public Vec3d Multiplied( double coefficient){
			var r = new Vec3d( this );
			r.Multiply( coefficient );
			return r ;
		}

		public static bool UnitTest () 
		{
			//   1 x , 0 y , 0 z
			//   0 x , 0 y , 1 z
			bool r = true ;
			var a = new Vec3d( 1 , 0 , 0 );
			var b = new Vec3d( 1 , 0 , 0 );
			var c = new Vec3d( 0 , 0 , 1 );
			r = r && (a == b) ;
			r = r && (a != c) ;
			r = r && (a != c) ;
			return r ;
		}
		
		public override bool Equals(object obj)
		{
			Vec3d another = obj as Vec3d;
			if ((object)another == null)
			{
				return false;
			}

			// Return true if the fields match:
			return this.Equals( another );
		}

		public bool Equals(Vec3d b ){
			return this.x == b.x && this.y == b.y  && this.z == b.z ;
		}

		/// <summary>
		/// Example: (1, 2, 0.5) gives (int)2001 + (int)500000 = 502001.
		/// </summary>
		public override int GetHashCode(){
			return unchecked( (int)( x  + 1000 * y ) + (int)( 1000000 * z ) );
		}

		public static bool operator == (Vec3d a, Vec3d b)
		{
			// If both are null, or both are same instance, return true.
			if ( (object)a == (object)b )
			{
				return true;
			}
			
			// If one is null, but not both, return false.
			if ( ((object)a == null) || ((object)b == null) )
			{
				return false;
			}
			
			// Return true if the fields match:
			return a.Equals(b);
		}
		
		public static bool operator != ( Vec3d a , Vec3d b )
		{
			return !(a == b);
		}
		
		/// <summary>
		/// Prints for example "1 x 2 x 3 mm". The unit is fixed text, not a conversion, and the
		/// numbers use the current culture's format.
		/// </summary>
		public override string ToString()
		{
			return  this.x.ToString( ) + " x " + this.y.ToString( )  + " x " + this.z.ToString( ) + " mm"   ;
		}

	}
	
	/// <summary>
	/// Description of Cylinder.
	/// </summary>
	public class Cylinder{
		

		/// <summary>
		/// These are public reference fields: assigning an existing Vec3d shares it, so calling Set
		/// or Translate on that vector also changes the cylinder.
		/// </summary>
		public 	Vec3d Position ;
		public 	Vec3d Direction ;
		public 	Vec2d Dimension ;
		
		public Cylinder(){
			this.Position  = new Vec3d( 0.0 , 0.0  , 0.0 );
			this.Direction = new Vec3d( 0.0 , 0.0  ,   1 );
			this.Dimension = new Vec2d( 0.0 , 0.0  );
		}
		
		/// <summary>
		/// The test is exact: only an axis of exactly (0,0,1) or (0,0,-1) counts, so (0,0,2) or a
		/// direction with tiny x or y values is not vertical.
		/// </summary>
		public bool IsVertical( ){
			return ( Direction.z == 1 || Direction.z == -1 ) && ( Direction.x == 0 && Direction.y == 0   );
		}
		
		/// <summary>
		/// Any direction whose z is exactly 0 counts as horizontal, including (0,0,0).
		/// </summary>
		public bool IsHorizontal( ){
			return ( Direction.z == 0 ) ;
		}
	}

	/// <summary>
	/// Description of Vector.
	/// </summary>
	public class Vec2i
	{
		/// <summary>
		/// There are no equality overloads here, so == on two Vec2i compares references.
		/// </summary>
		public int 	xi { get; set;}
		public int 	yi { get; set;}
		public Vec2i( int x , int y)
		{
			this.xi = x  ;
			this.yi = y  ;
		}
		public Vec2i( ){
			this.xi = 0 ;
			this.yi = 0 ;
		}
	}
	
	public class Vec3i
	{
		public int 	xi { get; set;}
		public int 	yi { get; set;}
		public int 	zi { get; set;}
		public Vec3i( )
		{
			this.xi = 0 ;
			this.yi = 0 ;
			this.zi = 0 ;
		}
		public Vec3i( int x , int y , int z)
		{
			this.xi = x  ;
			this.yi = y  ;
			this.zi = z  ;
		}
	}

}
