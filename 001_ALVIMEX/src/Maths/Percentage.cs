/*
 * Does percentage arithmetic on doubles, where a percentage is a whole number (20 means 20%) that
 * is turned into a rate by dividing by 100. ApplyPercentage and UnapplyPercentage scale a value up
 * and back again. The discount methods build on ApplyPercentage with the percentage negated.
 */
using ALVIMEX.InSitu;

namespace ALVIMEX.Maths
{
	/// <summary>
	/// Description of Percentage.
	/// </summary>
	public class Percentage
	{
		/// <summary>
		/// Example: with input 100, percentage 10 and value 5, the discounted price is 100*0.9-5 =
		/// 85, so the discount is 15.
		/// </summary>
		public static double ComputeDiscount( double input , double percentage, double value ){
			return 	input - ComputeDiscountedPrice( input, percentage, value );
		}

		public static double ComputeDiscountedPrice( double input , double percentage, double value ){
			double value1 = ApplyPercentage( input, - percentage ) - value ;
			return value1 ;
		}

		public static double PercentageValue( double input       , double percentage ){
			return  input * Percentage2Rate( percentage );
		}
		public static double ApplyPercentage( double input       , double percentage ){
			return input * ( 1 + Percentage2Rate( percentage )  );
		}

		/// <summary>
		/// This avoids dividing by zero when the percentage is -100; in that case the input is
		/// returned unchanged.
		/// </summary>
		public static double UnapplyPercentage( double input     , double percentage ){
			if ( ( 1 + Percentage2Rate( percentage )  ) == 0 )	{
				return input ;
			}
			return input / ( 1 + Percentage2Rate( percentage )  );
		}
		public static double Percentage2Rate( double percentage ){
			return percentage/100;
		}
		
		public static double Rate2Percentage( double rate       ){
			return rate * 100 ;
		}
		
		/// <summary>
		/// The cast truncates toward zero: p=2 and q=3 give 66.66, which returns 66. A q of 0
		/// returns 0.
		/// </summary>
		public static int Ratio2Percentage( int p , int q       ){
			if ( q == 0 )
				return 0 ;
			return (int)Rate2Percentage( (double)p/(double)q ) ;
		}
		
		public static string Ratio2PercentageText( int p , int q       ){
			return Ratio2Percentage( p , q  ).ToString() + "%";
		}
	}
}
