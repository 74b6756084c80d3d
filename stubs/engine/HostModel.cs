/*
 * Stand-in for the host program's native side (not the host itself): ONE host model that every
 * AppDomain of the process reaches. The first domain that asks creates it, publishes it through
 * remoting and leaves its reference (an ObjRef, serialized) in an environment variable; any other
 * domain deserializes that reference and gets a proxy to the same model. Sessions, call-params
 * blocks, the open scene, catalogs, dicos and the session logs live here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Binary;

namespace ALVIMEX.SDK
{
    public partial class HostModel : MarshalByRefObjectWithNoTimeout
    {
        private const string ModelVariable = "ALVIMEX_HOST_MODEL";
        private static readonly object s_lock = new object();
        private static HostModel s_instance;

        private readonly Dictionary<long, Session> _sessions = new Dictionary<long, Session>();
        private readonly Dictionary<int, CallParams> _callParams = new Dictionary<int, CallParams>();
        private long _nextSession = 1;
        private int _nextCallParams = 1;

        public static HostModel Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null)
                    {
                        string published = Environment.GetEnvironmentVariable(ModelVariable);
                        if (!string.IsNullOrEmpty(published))
                        {
                            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(published)))
                                s_instance = (HostModel)new BinaryFormatter().Deserialize(stream);
                        }
                        else
                        {
                            s_instance = new HostModel();
                            ObjRef reference = RemotingServices.Marshal(s_instance);
                            using (MemoryStream stream = new MemoryStream())
                            {
                                new BinaryFormatter().Serialize(stream, reference);
                                Environment.SetEnvironmentVariable(ModelVariable, Convert.ToBase64String(stream.ToArray()));
                            }
                        }
                    }
                    return s_instance;
                }
            }
        }

        /// <summary>The host's install folder: the folder of this SDK assembly in the host's domain.</summary>
        public string ExeDir
        {
            get { return Path.GetDirectoryName(typeof(HostModel).Assembly.Location); }
        }

        #region sessions
        public long AllocSession(string iniFileNameWithoutPath)
        {
            lock (_sessions)
            {
                long id = _nextSession++;
                _sessions[id] = new Session(this, id, iniFileNameWithoutPath);
                return id;
            }
        }

        /// <summary>The first open session, which one more user now holds; 0 when there is none.</summary>
        public long FirstSession()
        {
            lock (_sessions)
            {
                foreach (Session session in _sessions.Values)
                {
                    session.Users++;
                    return session.Id;
                }
                return 0;
            }
        }

        /// <summary>One user of the session lets it go; the last one closes it.</summary>
        public void FreeSession(long id)
        {
            lock (_sessions)
            {
                Session session;
                if (!_sessions.TryGetValue(id, out session) || --session.Users > 0)
                    return;
                _sessions.Remove(id);
                List<int> blocks = new List<int>();
                foreach (KeyValuePair<int, CallParams> block in _callParams)
                    if (block.Value.SessionId == id)
                        blocks.Add(block.Key);
                foreach (int block in blocks)
                    _callParams.Remove(block);
            }
        }

        /// <summary>Hands out a session from a call-params block, as the running host does: a new id over the scene,
        /// catalog and dico of the session that issued the block; 0 for a block the host never issued.</summary>
        public long StartSessionFromCallParams(int block)
        {
            lock (_sessions)
            {
                long issuer = SessionFromCallParams(block);
                if (issuer == 0)
                    return 0;
                long id = _nextSession++;
                _sessions[id] = new Session(GetSession(issuer), id, block);
                return id;
            }
        }

        /// <summary>Ends a session handed out from a call-params block; never one of the host's own sessions.</summary>
        public bool EndSession(long id)
        {
            Session session = GetSession(id);
            if (session == null || session.CallParamsBlock == 0)
                return false;
            FreeSession(id);
            return true;
        }

        /// <summary>The session with this id, or null when the host has none.</summary>
        public Session GetSession(long id)
        {
            lock (_sessions)
            {
                Session session;
                return _sessions.TryGetValue(id, out session) ? session : null;
            }
        }
        #endregion

        #region call-params blocks
        /// <summary>Issues the call-params block that the host hands to a plugin event.</summary>
        public int IssueCallParams(long sessionId, long mainWindowHandle, int activeObjectId, int menuCommandId)
        {
            lock (_sessions)
            {
                int block = _nextCallParams++;
                _callParams[block] = new CallParams { SessionId = sessionId, MainWindowHandle = mainWindowHandle, ActiveObjectId = activeObjectId, MenuCommandId = menuCommandId };
                return block;
            }
        }

        /// <summary>The session of a block that the host issued, 0 for any other block.</summary>
        public long SessionFromCallParams(int block)
        {
            CallParams callParams = GetCallParams(block);
            return callParams == null || GetSession(callParams.SessionId) == null ? 0 : callParams.SessionId;
        }

        public CallParams GetCallParams(int block)
        {
            lock (_sessions)
            {
                CallParams callParams;
                return _callParams.TryGetValue(block, out callParams) ? callParams : null;
            }
        }

        /// <summary>The last block issued for a session (what the session's calls refer to).</summary>
        public CallParams LastCallParams(long sessionId)
        {
            lock (_sessions)
            {
                CallParams last = null;
                foreach (CallParams callParams in _callParams.Values)
                    if (callParams.SessionId == sessionId)
                        last = callParams;
                return last;
            }
        }
        #endregion

        #region log
        public string LogFile(long sessionId)
        {
            return Path.Combine(ExeDir, sessionId == 0 ? "SDK.log" : string.Format("SDK_{0}.log", sessionId));
        }

        public void Log(long sessionId, string line)
        {
            lock (_sessions)
                File.AppendAllText(LogFile(sessionId), line + Environment.NewLine);
        }
        #endregion
    }

    /// <summary>A call-params block: what the host tells a plugin when it calls one of its methods.</summary>
    [Serializable]
    public class CallParams
    {
        public long SessionId;
        public long MainWindowHandle;
        public int ActiveObjectId;
        public int MenuCommandId;
    }

    /// <summary>One session of the host: its scene, catalog, dico, language and log setting.</summary>
    public partial class Session : MarshalByRefObjectWithNoTimeout
    {
        public Session(HostModel host, long id, string iniFileNameWithoutPath)
        {
            Host = host;
            Id = id;
            IniFileNameWithoutPath = iniFileNameWithoutPath;
            Language = "FRA";
            Scene = new SceneDoc(this);
            Catalog = new CatalogDoc(this);
            Dico = new DicoDoc(this);
        }

        public HostModel Host { get; private set; }
        public long Id { get; private set; }
        /// <summary>How many holders use the session (APP_Alloc, then each APP_UseTheFirstSession).</summary>
        public int Users { get; set; } = 1;
        public string IniFileNameWithoutPath { get; private set; }
        /// <summary>Three-letter language code, e.g. "FRA".</summary>
        public string Language { get; set; }
        /// <summary>When set, every engine call of this session is written to its log (ParamList).</summary>
        public bool LogCalls { get; set; }
        public SceneDoc Scene { get; private set; }
        public CatalogDoc Catalog { get; private set; }
        public DicoDoc Dico { get; private set; }
    }
}
