/*
 * Declares an empty public class that has no members.
 */
using System.Diagnostics.CodeAnalysis;

namespace ALVIMEX.SDK
{
	public class DicoEnum
	{
	}
}
