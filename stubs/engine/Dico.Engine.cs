/*
 * Stand-in for the host program's native side (not the host itself): the engine members of
 * ALVIMEX.SDK.Dico. Each forwards to the session's DicoDoc in the host model (EngineCall.Run),
 * which also writes the call and its result to the session's log when the session logs calls.
 * A dico without session (the COM TELVETIX.Dico, a helper for dico files) works on a dico of its own.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Dico
    {
        private DicoDoc _ownDico;

        /// <summary>Runs a dico member on the session's dico, or on this dico's own one when it has no session.</summary>
        internal T DicoRun<T>(string name, Func<DicoDoc, T> call, params object[] args)
        {
            if (_sessionId == 0)
                return call(_ownDico ?? (_ownDico = new DicoDoc(null)));
            return EngineCall.Run(p, _sessionId, name, s => call(s.Dico), args);
        }

        public bool FileLoad(string a0)
        {
            return DicoRun("FileLoad", d => d.FileLoad(a0), a0);
        }

        public bool FileNew(string a0)
        {
            return DicoRun("FileNew", d => d.FileNew(a0), a0);
        }

        public bool FileSave(string a0)
        {
            return DicoRun("FileSave", d => d.FileSave(a0), a0);
        }

        public string GetKeyLanguageCode()
        {
            return DicoRun("GetKeyLanguageCode", d => d.GetKeyLanguageCode());
        }

        public string GetStringFromKey(string a0, string a1)
        {
            return DicoRun("GetStringFromKey", d => d.GetStringFromKey(a0, a1), a0, a1);
        }

        public bool InsertLine(string a0, string a1)
        {
            return DicoRun("InsertLine", d => d.InsertLine(a0, a1), a0, a1);
        }

        public bool SetStringFromKey(string a0, string a1, string a2)
        {
            return DicoRun("SetStringFromKey", d => d.SetStringFromKey(a0, a1, a2), a0, a1, a2);
        }

        public bool StringExists(string a0, string a1)
        {
            return DicoRun("StringExists", d => d.StringExists(a0, a1), a0, a1);
        }
    }
}
