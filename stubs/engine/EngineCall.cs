/*
 * Stand-in for the host program's native side (not the host itself): how an engine member of
 * ALVIMEX.SDK.Scene, Catalog or Dico runs. It finds the session in the host model (no session:
 * the member answers 0, false or an empty string, as the host does), and when the session logs
 * its calls, writes the call line and the result line through the holder's ParamList.
 */
using System;

namespace ALVIMEX.SDK
{
    internal static class EngineCall
    {
        internal static unsafe T Run<T>(ParamList p, long sessionId, string name, Func<Session, T> call, params object[] args)
        {
            Session session = HostModel.Instance.GetSession(sessionId);
            if (session == null)
                return typeof(T) == typeof(string) ? (T)(object)string.Empty : default(T);

            p._logOn = session.LogCalls;
            if (p._logOn)
            {
                p._sessionId = sessionId;
                p._caller = p.asLPCSTR(name);
                foreach (object arg in args)
                {
                    if (arg is double) p.add((double)arg);
                    else if (arg is long) p.add((long)arg);
                    else if (arg is string || arg == null) p.add((string)arg);
                    else p.add(Convert.ToInt32(arg));
                }
                p.LogBefore();
            }

            T result = call(session);
            if (typeof(T) == typeof(string) && result == null)
                result = (T)(object)string.Empty;

            if (p._logOn)
            {
                object answer = result;
                DVRESULT_Type type = DVRESULT_Type.DVRESULT_LONG;
                if (answer is bool) { p._answer_long = (bool)answer ? 1 : 0; type = DVRESULT_Type.DVRESULT_BOOL; }
                else if (answer is double) { p._answer_double = (double)answer; type = DVRESULT_Type.DVRESULT_DOUBLE; }
                else if (answer is string) { String2DV text = new String2DV((string)answer); p.SetRetBuf(text.GetLPCSTR()); text.Dispose(); type = DVRESULT_Type.DVRESULT_STRING; }
                else p._answer_long = Convert.ToInt32(answer);
                p.LogAfter(type);
                p.ClearParams();
            }
            return result;
        }
    }
}
