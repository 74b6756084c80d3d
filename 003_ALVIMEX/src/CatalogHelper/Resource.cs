/*
 * Extracts a named resource from a catalog. It first requires the locally cached copy of the
 * catalog file to exist. It then tries the catalog opened with its password, and falls back to the
 * cached copy opened with an empty password when the first load or export gives false.
 */
using System.Windows.Forms;
using ALVIMEX.Model;

namespace ALVIMEX.CatalogHelper
{
    public class Resource
    {
        public static bool AutoExtractIfNecessary(ALVIMEX.SDKComponent.AppliComponent appli, string catalogFileName, string catalogPassword, string filePath, bool bIfNewer=true)
        {
            bool b = false;

            string localCachedCatalogName = appli.GetCatalogFilePath(catalogFileName);

            if (!System.IO.File.Exists(localCachedCatalogName))
            {
                // When the cached file is missing, it shows a message box and returns false
                // without loading any catalog.
                MessageBox.Show("AutoExtractIfNecessary failed with GetCatalogFilePath(" + localCachedCatalogName + ")");
                return b;
            }

            if (appli.Catalog.FileLoad(catalogFileName, catalogPassword))
            {
                b = appli.Catalog.FileExportResourceFromName(filePath, bIfNewer);
            }

            if (!b && appli.Catalog.FileLoad(localCachedCatalogName, string.Empty))
            {
                b = appli.Catalog.FileExportResourceFromName(filePath, bIfNewer);
            }

            // This runs on every path past the existence check, so the catalog is reset the same
            // way whatever the outcome.
            appli.Catalog.FileLoad(string.Empty, string.Empty);

            return b;
        }
    }
}
