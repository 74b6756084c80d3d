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

        /// <summary>Starts a session from a call-params block and binds this appli to it; answers its id, 0 for a block the host never issued.</summary>
        public long StartSessionFromCallParams(int callParamsBlock)
        {
            long id = HostModel.Instance.StartSessionFromCallParams(callParamsBlock);
            if (id != 0)
                SetSessionId(id);
            return id;
        }

        /// <summary>Three-letter language code of the session, e.g. "FRA".</summary>
        public string GetLanguage()
        {
            return EngineCall.Run(p, _sessionId, "GetLanguage", s => s.Language);
        }

        public bool SetLanguage(string languageCode)
        {
            return EngineCall.Run(p, _sessionId, "SetLanguage", s => s.SetLanguage(languageCode), languageCode);
        }

        /// <summary>Ends the session started from a call-params block (never the host's own) and unbinds this appli.</summary>
        public bool EndSession()
        {
            bool ended = EngineCall.Run(p, _sessionId, "EndSession", s => s.Host.EndSession(s.Id));
            if (ended)
                SetSessionId(0);
            return ended;
        }

        /// <summary>Handle of the host's main window named by the session's call-params block.</summary>
        public long GetCallParamsWindow()
        {
            return EngineCall.Run(p, _sessionId, "GetCallParamsWindow", s => s.CallParamsWindow());
        }
    }
}
