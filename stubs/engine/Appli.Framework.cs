/*
 * Stand-in for the host program's native side (not the host itself): the members of
 * ALVIMEX.SDK.Appli that the plugin framework asks the host (its folders, catalog infos, users,
 * translated texts), forwarded to the session in the host model (HostModel.Framework.cs).
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Appli
    {
        public string AppliGetInfo(AppliEnum.Info info)
        {
            return EngineCall.Run(p, _sessionId, "AppliGetInfo", s => s.AppliGetInfo(info), info);
        }

        public string CatalogGetInfo(string catalogFileName, CatalogEnum.InfoId info)
        {
            return EngineCall.Run(p, _sessionId, "CatalogGetInfo", s => s.CatalogGetInfo(catalogFileName, info), catalogFileName, info);
        }

        public string GetCurrentUserIdent()
        {
            return EngineCall.Run(p, _sessionId, "GetCurrentUserIdent", s => s.GetCurrentUserIdent());
        }

        public int GetUserRankFromIdent(string ident)
        {
            return EngineCall.Run(p, _sessionId, "GetUserRankFromIdent", s => s.GetUserRankFromIdent(ident), ident);
        }

        public string UserGetInfo(int userRank, AppliEnum.UserInfo info)
        {
            return EngineCall.Run(p, _sessionId, "UserGetInfo", s => s.UserGetInfo(userRank, info), userRank, info);
        }

        public string GetTranslatedText(string text)
        {
            return EngineCall.Run(p, _sessionId, "GetTranslatedText", s => s.GetTranslatedText(text), text);
        }
    }
}
