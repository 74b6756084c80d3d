/*
 * COM class in front of the SDK's Appli, for late-bound clients that create it by ProgId
 * "TELVETIX.Appli". StartSessionFromCallParams hands out a session from the call-params block that
 * the host gave a plugin event; every other method takes that session id first, sets it on the one
 * inner ALVIMEX.SDK.Appli and forwards the other arguments, returning the engine's answer.
 */
using System;
using System.Runtime.InteropServices;

namespace TELVETIX
{
    /// <summary>
    /// Classe Appli : session, langue et fenêtre de l'application hôte
    /// </summary>
    [ComVisible(true), Guid("F0EFB6C6-8456-4ECF-B1EE-DB3760223C5B"), ProgId("TELVETIX.Appli")]
    public class Appli : IDisposable
    {
        private readonly ALVIMEX.SDK.Appli _appli = new ALVIMEX.SDK.Appli();

        public Appli()
        {
            // The inner appli only carries the session id of each call: it lets go of the first
            // session that its construction took.
            ALVIMEX.SDK.Module1.APP_Free(_appli.SessionId);
            _appli.SetSessionId(0);
        }

        /// <summary>
        /// Ouvre une session à partir du bloc de paramètres d'appel
        /// </summary>
        /// <param name="CallParamsBlock">Bloc de paramètres d'appel reçu par l'évènement du plugin</param>
        /// <returns>Numéro de session ; 0 si l'hôte n'a pas émis ce bloc</returns>
        public Int64 StartSessionFromCallParams(Int32 CallParamsBlock)
        {
            return _appli.StartSessionFromCallParams(CallParamsBlock);
        }

        /// <summary>
        /// Retourne le code langue (3 lettres) de la session
        /// </summary>
        public String GetLanguage(Int64 SessionId)
        {
            _appli.SetSessionId(SessionId);
            return _appli.GetLanguage();
        }

        /// <summary>
        /// Fixe le code langue (3 lettres) de la session
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SetLanguage(Int64 SessionId, String LanguageCode)
        {
            _appli.SetSessionId(SessionId);
            return _appli.SetLanguage(LanguageCode);
        }

        /// <summary>
        /// Ferme la session ouverte par StartSessionFromCallParams
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean EndSession(Int64 SessionId)
        {
            _appli.SetSessionId(SessionId);
            return _appli.EndSession();
        }

        /// <summary>
        /// Retourne le handle de la fenêtre principale de l'hôte
        /// </summary>
        public Int64 GetCallParamsWindow(Int64 SessionId)
        {
            _appli.SetSessionId(SessionId);
            return _appli.GetCallParamsWindow();
        }

        public void Dispose()
        {
            // The inner appli frees the session it holds when disposed; this wrapper owns none.
            _appli.SetSessionId(0);
            _appli.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
