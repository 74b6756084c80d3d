/*
 * Static helpers that read and write the BLOCKS table of a Catalog, using one cluster value and
 * fixed column indexes for the block name and script. The active-line methods ask the catalog for
 * the active line rank and treat a negative rank as "no active line". They return false, without
 * writing, in that case. The 3D entity lookup goes through the active block's script and hands the
 * text to Helper.Extract.
 */
using System;
using ALVIMEX.SDK;
using ALVIMEX.StringTools;

namespace ALVIMEX.CatalogHelper
{
    #region Block
    public class Block
    {
        #region CONSTANTS
        /// <summary>
        /// Passed as the cluster argument in every table call in this class.
        /// </summary>
        private const int CATALOG_ALL_CLUSTER = -1;
        private const int CATALOG_BLOCK_NAME_COLUMN_INDEX = 0;
        private const int CATALOG_SCRIPT_COLUMN_INDEX = 1;
        #endregion
        #region METHODS
        /// <summary>
        /// Writes to the given rank and returns the catalog's own success flag, without first
        /// checking that the rank is valid.
        /// </summary>
        public static bool SetScript(Catalog catalog, int lineRank, string script)
        {
            bool res = catalog.TableSetLineInfo(
                CatalogEnum.TableId.BLOCKS, 
                CATALOG_ALL_CLUSTER, lineRank, CATALOG_SCRIPT_COLUMN_INDEX, script);
            return res;
        }
        /// <summary>
        /// If no line is active, this returns false before anything is written.
        /// </summary>
        public static bool SetActiveScript(Catalog catalog, string script)
        {
            int activeLineRank = -1;
            if ( !GetActiveLineRank(catalog, out activeLineRank) )
                return false;
            bool res = catalog.TableSetLineInfo(
                CatalogEnum.TableId.BLOCKS,
                CATALOG_ALL_CLUSTER, activeLineRank, CATALOG_SCRIPT_COLUMN_INDEX, script);
            return res;
        }
        public static bool GetActiveLineRank(Catalog catalog, out int activeLineRank)
        {
            // The rank is kept in the out parameter even when it is negative, so callers can see
            // the value the catalog returned.
            activeLineRank = catalog.TableGetActiveLineRank(
                CatalogEnum.TableId.BLOCKS);
            return (activeLineRank >= 0);
        }
        public static bool GetActiveBlockName(Catalog catalog, out string blockName)
        {
            // Reset first, so that callers get an empty name on every failure path rather than an
            // unset value.
            blockName = String.Empty;
            int activeLineRank = -1;
            if ( !GetActiveLineRank(catalog, out activeLineRank) )
                return false;
            blockName = catalog.TableGetLineInfo(
                CatalogEnum.TableId.BLOCKS,
                CATALOG_ALL_CLUSTER, activeLineRank, CATALOG_BLOCK_NAME_COLUMN_INDEX);
            // An active line whose name cell is empty also counts as a failure.
            return (!string.IsNullOrEmpty(blockName));
        }
        public static bool GetActiveScript(Catalog catalog, out string script)
        {
            script = String.Empty;
            int activeLineRank = catalog.TableGetActiveLineRank(
                CatalogEnum.TableId.BLOCKS);
            // The same negative-rank check as GetActiveLineRank.
            if ( activeLineRank < 0 )
                return false;
            script = catalog.TableGetLineInfo(
                CatalogEnum.TableId.BLOCKS,
                CATALOG_ALL_CLUSTER, activeLineRank, CATALOG_SCRIPT_COLUMN_INDEX);
            return (!string.IsNullOrEmpty(script));
        }
        public static bool Get3DEntitiesID(Catalog catalog, out string a3DEntitieID)
        {
            a3DEntitieID = String.Empty;
            string script;
            if (!GetActiveScript(catalog, out script))
                return false;
            // This fails both when no script is active and when the script is empty.
            return Get3DEntitiesID(script, out a3DEntitieID);
        }
        public static bool Get3DEntitiesID(string script, out string a3DEntitieID)
        {
            // Parentheses and double quotes are passed to Helper.Extract as splitters for the text
            // after the "@3D" tag.
            string[] splitter = new string[]{"(", ")", "\""};
            if (!Helper.Extract(script, "@3D", "(", ")", splitter, out a3DEntitieID))
                return false;
            return (!string.IsNullOrEmpty(a3DEntitieID));
        }
        #endregion
    }
    #endregion
}
