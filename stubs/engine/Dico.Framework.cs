/*
 * Stand-in for the host program's native side (not the host itself): the members of
 * ALVIMEX.SDK.Dico that the framework's DicoHelper reads a dico with (lines, columns, one cell),
 * forwarded to the session's DicoDoc in the host model.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class Dico
    {
        public int GetLinesNb()
        {
            return EngineCall.Run(p, _sessionId, "GetLinesNb", s => s.Dico.GetLinesNb());
        }

        public int GetColumnsNb()
        {
            return EngineCall.Run(p, _sessionId, "GetColumnsNb", s => s.Dico.GetColumnsNb());
        }

        public string GetString(int lineRank, int columnRank)
        {
            return EngineCall.Run(p, _sessionId, "GetString", s => s.Dico.GetString(lineRank, columnRank), lineRank, columnRank);
        }
    }
}
