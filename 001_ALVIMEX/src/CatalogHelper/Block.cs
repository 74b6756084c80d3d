/*
 * Reads and writes fields of the catalog's block table at the active line, namely the block name
 * and its script. It also pulls a 3D entity id out of a script. Every getter first resolves the
 * active line rank, and a negative rank makes it return false without touching the table.
 */
using ALVIMEX.SDK;
using static ALVIMEX.SDK.ActionEnum;
using static ALVIMEX.SDK.AppliEnum;
using static ALVIMEX.SDK.CatalogEnum;
using static ALVIMEX.SDK.GraphicsEnum;
using static ALVIMEX.SDK.MsgBoxEnum;

namespace ALVIMEX.CatalogHelper
{
    public class Block
    {
        /// <summary>
        /// Passed as the cluster argument on every table call.
        /// </summary>
        private const int CATALOG_ALL_CLUSTER = -1;
        private const int CATALOG_BLOCK_NAME_COLUMN_INDEX = 0;
        private const int CATALOG_SCRIPT_COLUMN_INDEX = 1;


        /// <summary>
        /// The rank is passed through unchecked, so the caller must supply a valid line.
        /// </summary>
        public static bool SetScript(Catalog catalog, int lineRank, string script)
        {
            return catalog.TableSetLineInfo(TableId.TABLE_BLOCK_INFO, CATALOG_ALL_CLUSTER, lineRank,
                CATALOG_SCRIPT_COLUMN_INDEX, script);
        }


        /// <summary>
        /// If no line is active, nothing is written and the method returns false.
        /// </summary>
        public static bool SetActiveScript(Catalog catalog, string script)
        {
            var activeLineRank = -1;
            if (!GetActiveLineRank(catalog, out activeLineRank))
            {
                return false;
            }

            return catalog.TableSetLineInfo(TableId.TABLE_BLOCK_INFO, CATALOG_ALL_CLUSTER,
                activeLineRank, CATALOG_SCRIPT_COLUMN_INDEX, script);
        }


        public static bool GetActiveLineRank(Catalog catalog, out int activeLineRank)
        {
            activeLineRank = catalog.TableGetActiveLineRank(TableId.TABLE_BLOCK_INFO);
            return activeLineRank >= 0;
        }


        public static bool GetActiveBlockName(Catalog catalog, out string blockName)
        {
            blockName = string.Empty;
            var activeLineRank = -1;

            if (!GetActiveLineRank(catalog, out activeLineRank))
            {
                return false;
            }

            blockName = catalog.TableGetLineInfo(TableId.TABLE_BLOCK_INFO, CATALOG_ALL_CLUSTER,
                activeLineRank, CATALOG_BLOCK_NAME_COLUMN_INDEX);
            // An active line whose name is empty also returns false.
            return !string.IsNullOrEmpty(blockName);
        }


        public static bool GetActiveScript(Catalog catalog, out string script)
        {
            script = string.Empty;
            var activeLineRank = catalog.TableGetActiveLineRank(TableId.TABLE_BLOCK_INFO);
            if (activeLineRank < 0)
            {
                return false;
            }

            script = catalog.TableGetLineInfo(TableId.TABLE_BLOCK_INFO, CATALOG_ALL_CLUSTER,
                activeLineRank, CATALOG_SCRIPT_COLUMN_INDEX);
            // An empty script returns false, the same result as having no active block.
            return !string.IsNullOrEmpty(script);
        }
        
        public static bool Get3DEntitiesID(Catalog catalog, out string a3DEntitieID)
        {
            a3DEntitieID = string.Empty;

            // A missing or empty active script stops the search before any extraction is tried.
            if (!GetActiveScript(catalog, out var script))
            {
                return false;
            }

            return Get3DEntitiesID(script, out a3DEntitieID);
        }

        public static bool Get3DEntitiesID(string script, out string a3DEntitieID)
        {
            var separators = new[] { "(", ")", "\"" };
            // The "@3D" marker, the "(" and ")" delimiters and the separator list are all passed
            // to StringTools.Helper.Extract. The method succeeds only if that call succeeds and
            // the extracted id is not empty.
            if (!StringTools.Helper.Extract(script, "@3D", "(", ")", separators, out a3DEntitieID))
            {
                return false;
            }

            return !string.IsNullOrEmpty(a3DEntitieID);

        }
    }
}
