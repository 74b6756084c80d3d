/*
 * Stand-in for the host program's native side (not the host itself): what a session does beyond
 * its documents: the sessions the host hands out from a call-params block, language, LoadDocs.
 */
using System;
using System.IO;
using System.Linq;

namespace ALVIMEX.SDK
{
    public partial class Session
    {
        /// <summary>A session handed out from a call-params block: its own id over the issuing session's scene, catalog and dico.</summary>
        internal Session(Session issuer, long id, int callParamsBlock)
        {
            Host = issuer.Host;
            Id = id;
            IniFileNameWithoutPath = issuer.IniFileNameWithoutPath;
            Language = issuer.Language;
            Scene = issuer.Scene;
            Catalog = issuer.Catalog;
            Dico = issuer.Dico;
            CallParamsBlock = callParamsBlock;
        }

        /// <summary>The block this session was started from; 0 for the host's own sessions.</summary>
        public int CallParamsBlock { get; private set; }

        /// <summary>Sets the three-letter language code (e.g. "FRA").</summary>
        public bool SetLanguage(string languageCode)
        {
            if (languageCode == null || languageCode.Length != 3 || !languageCode.All(char.IsLetter))
                return false;
            Language = languageCode.ToUpperInvariant();
            return true;
        }

        /// <summary>The main window handle of the call-params block of this session (its last one for a host session).</summary>
        public long CallParamsWindow()
        {
            CallParams callParams = CallParamsBlock != 0 ? Host.GetCallParams(CallParamsBlock) : Host.LastCallParams(Id);
            return callParams == null ? 0 : callParams.MainWindowHandle;
        }

        /// <summary>Loads the documents of a catalog file: the catalog (unless it is the open one) and the dico beside it
        /// (same name, extension .dico) when there is one. An empty name means the open catalog's file.</summary>
        public bool LoadDocs(string fileName)
        {
            string open = Catalog.GetInfo(CatalogEnum.InfoId.FILENAMEWITHPATH);
            if (string.IsNullOrEmpty(fileName))
                fileName = open;
            if (string.IsNullOrEmpty(fileName))
                return false;
            if (!string.Equals(open, Path.GetFullPath(fileName), StringComparison.OrdinalIgnoreCase) && !Catalog.FileLoad(fileName, null))
                return false;
            string dico = Path.ChangeExtension(fileName, ".dico");
            return !File.Exists(dico) || Dico.FileLoad(dico);
        }
    }
}
