/*
 * Stand-in for the host program's native side (not the host itself): the engine members of
 * ALVIMEX.SDK.Appli, forwarded to the session in the host model.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Appli
    {
        /// <summary>Loads the documents of a file; an empty name means the catalog's file name.</summary>
        public bool LoadDocs(string fileName)
        {
            return EngineCall.Run(p, _sessionId, "LoadDocs", s => s.LoadDocs(fileName), fileName);
        }
    }
}
