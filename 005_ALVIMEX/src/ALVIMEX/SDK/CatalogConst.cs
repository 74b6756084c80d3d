/*
 * Defines one string constant, an extension that includes its leading dot.
 */
using System.Diagnostics.CodeAnalysis;

namespace ALVIMEX.SDK
{
	public class CatalogConst
	{
		public const string FILE_EXTENSION = ".cat";
	}
}
