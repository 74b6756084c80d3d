/*
 * Static helpers that read and write rows of the catalog's BLOCK_PYTHON table, where column 0
 * holds a block's name and column 1 holds its script. Every access goes through TableGetLineInfo
 * or TableSetLineInfo with the same cluster value. The active-block methods first get a rank from
 * TableGetActiveLineRank and stop when it is negative. The entity-ID lookup chains GetActiveScript
 * into the string overload, which searches the script for an "@3D" marker. Failures return false
 * rather than throwing.
 */
using ALVIMEX.SDK;
using ALVIMEX.StringTools;

namespace ALVIMEX.CatalogHelper
{
	public class Block
	{
		/// <summary>
		/// Cluster argument passed to every table call in this class.
		/// </summary>
		const int CATALOG_ALL_CLUSTER = -1;
		const int CATALOG_BLOCK_NAME_COLUMN_INDEX = 0;
		const int CATALOG_SCRIPT_COLUMN_INDEX = 1;

		/// <summary>
		/// Set the modified Script on the specific Line rank.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="lineRank"></param>
		/// <param name="script"></param>
		/// <returns></returns>
		public static bool SetScript(Catalog catalog, int lineRank, string script)
		{
			// The rank is not checked here; the result is whatever TableSetLineInfo reports.
			return catalog.TableSetLineInfo(CatalogEnum.TableId.BLOCK_PYTHON,
																			CATALOG_ALL_CLUSTER,
																			lineRank,
																			CATALOG_SCRIPT_COLUMN_INDEX,																			script);
		}

		/// <summary>
		/// Set the modified Script on the active Block.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="script"></param>
		/// <returns></returns>
		public static bool SetActiveScript(Catalog catalog, string script)
		{
			int activeBlockRank = -1;
			// A negative rank means no block is active, so the method returns before anything is
			// written.
			if (!GetActiveLineRank(catalog, out activeBlockRank))
			{
				return false;
			}

			return catalog.TableSetLineInfo(CatalogEnum.TableId.BLOCK_PYTHON,
																			CATALOG_ALL_CLUSTER,
																			activeBlockRank,
																			CATALOG_SCRIPT_COLUMN_INDEX,
																			script);
		}

		/// <summary>
		/// Get the Block Line Rank of the active Block.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="activeLineRank"></param>
		/// <returns></returns>
		public static bool GetActiveLineRank(Catalog catalog, out int activeLineRank)
		{
			activeLineRank = catalog.TableGetActiveLineRank(CatalogEnum.TableId.BLOCK_PYTHON);
			// Zero is a valid rank (the first row); only negative values mean that no line is
			// active.
			return activeLineRank >= 0;
		}

		/// <summary>
		/// Get the Name of the active Block.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="blockName"></param>
		/// <returns></returns>
		public static bool GetActiveBlockName(Catalog catalog, out string blockName)
		{
			blockName = string.Empty;

			int activeLineRank = -1;
			if (!GetActiveLineRank(catalog, out activeLineRank))
			{
				return false;
			}

			blockName = catalog.TableGetLineInfo(CatalogEnum.TableId.BLOCK_PYTHON,
																					 CATALOG_ALL_CLUSTER,
																					 activeLineRank,
																					 CATALOG_BLOCK_NAME_COLUMN_INDEX);
			// A row that exists but has an empty name still counts as a failure.
			return !string.IsNullOrEmpty(blockName);
		}

		/// <summary>
		/// Get the Script of the active Block.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="script"></param>
		/// <returns></returns>
		public static bool GetActiveScript(Catalog catalog, out string script)
		{
			script = string.Empty;

			// Same check as GetActiveLineRank, done inline; on a negative rank the script stays
			// empty.
			int activeLineRank = catalog.TableGetActiveLineRank(CatalogEnum.TableId.BLOCK_PYTHON);
			if (activeLineRank < 0)
			{
				return false;
			}

			script = catalog.TableGetLineInfo(CatalogEnum.TableId.BLOCK_PYTHON,
																				CATALOG_ALL_CLUSTER,
																				activeLineRank,
																				CATALOG_SCRIPT_COLUMN_INDEX);
			// An empty script returns false, so the active-block Get3DEntitiesID reports that no
			// ID was found.
			return !string.IsNullOrEmpty(script);
		}


		/// <summary>
		/// Get the 3DEntitiesID defined in the active Block.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="a3DEntitieID"></param>
		/// <returns></returns>
		public static bool Get3DEntitiesID(Catalog catalog, out string a3DEntitieID)
		{
			a3DEntitieID = string.Empty;

			string script;
			if (!GetActiveScript(catalog, out script))
			{
				return false;
			}

			return Get3DEntitiesID(script, out a3DEntitieID);
		}

		/// <summary>
		/// Get the 3DEntitiesID defined in the specified Block script.
		/// </summary>
		/// <param name="script"></param>
		/// <param name="a3DEntitieID"></param>
		/// <returns></returns>
		public static bool Get3DEntitiesID(string script, out string a3DEntitieID)
		{
			// Helper.Extract takes the "@3D" marker with "(" and ")" as bounds; these delimiters
			// are passed along with them.
			string[] defDelimiter = new string[] { "(", ")", "\"" };
			if (!Helper.Extract(script,
													"@3D",
													"(",
													")",
													defDelimiter,
													out a3DEntitieID))
			{
				return false;
			}

			// Success requires both that Extract returns true and that the extracted ID is
			// non-empty.
			return !string.IsNullOrEmpty(a3DEntitieID);
		}
	}
}
