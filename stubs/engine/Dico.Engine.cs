/*
 * Stand-in for the host program's native side (not the host itself): the engine members of
 * ALVIMEX.SDK.Dico. Each forwards to the session's DicoDoc in the host model (EngineCall.Run),
 * which also writes the call and its result to the session's log when the session logs calls.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Dico
    {
        public bool FileLoad(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileLoad", s => s.Dico.FileLoad(a0), a0);
        }

        public bool FileNew(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileNew", s => s.Dico.FileNew(a0), a0);
        }

        public bool FileSave(string a0)
        {
            return EngineCall.Run(p, _sessionId, "FileSave", s => s.Dico.FileSave(a0), a0);
        }

        public string GetKeyLanguageCode()
        {
            return EngineCall.Run(p, _sessionId, "GetKeyLanguageCode", s => s.Dico.GetKeyLanguageCode());
        }

        public string GetStringFromKey(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "GetStringFromKey", s => s.Dico.GetStringFromKey(a0, a1), a0, a1);
        }

        public bool InsertLine(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "InsertLine", s => s.Dico.InsertLine(a0, a1), a0, a1);
        }

        public bool SetStringFromKey(string a0, string a1, string a2)
        {
            return EngineCall.Run(p, _sessionId, "SetStringFromKey", s => s.Dico.SetStringFromKey(a0, a1, a2), a0, a1, a2);
        }

        public bool StringExists(string a0, string a1)
        {
            return EngineCall.Run(p, _sessionId, "StringExists", s => s.Dico.StringExists(a0, a1), a0, a1);
        }
    }
}
