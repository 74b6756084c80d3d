/*
 * Provides a static Assert that throws an ApplicationException with no message when its condition
 * is false, and otherwise returns with no effect.
 */
using System;
using System.Diagnostics;

namespace ALVIMEX.InSitu
{
	/// <summary>
	/// Description of Debug.
	/// </summary>
	public class Debug
	{
		public static void bp( bool bCondition = true ){
			
		}
		public static void Console( string s , bool bVerbose = true )
		{
		}
		
		public static void Assert( bool b )
		{
			if ( b == false )
			{
				throw new System.ApplicationException();
			}
		}
	}
}
