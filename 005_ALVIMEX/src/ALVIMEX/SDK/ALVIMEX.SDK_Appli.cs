/*
 * Opens a native application session, or reuses the first one, and keeps its id in the inherited
 * _sessionId. Whenever the id or a child component changes, it copies that id into the scene,
 * catalog and dico so all three work against the same session. Disposal releases the children in a
 * fixed order and then frees the session handle. PluginCall turns its argument into an array and
 * sends it to a plugin method through a tunnel object, found by file path or short name. The
 * second namespace puts a COM-visible class in front of a dico, and every member forwards to it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ALVIMEX.SDK
{
    /// <summary>
    /// SDK APPLI
    /// </summary>
    [Guid("79084164-97D3-409E-8F68-D504569DD2BC")]
    [ComVisible(true)]
    public partial class Appli : SessionHolder
    {
        /// <summary>
        /// Child components that do not own a session; each one holds a copy of the appli's session
        /// id, which UpdateMemberSessionId refreshes.
        /// </summary>
        private Scene _scene;
        private Catalog _catalog;
        private Dico _dico;

        public Scene Scene
        {
            get
            {
                return this._scene;
            }
            set
            {
                this._scene = value;
                // Assigning a new component pushes the current session id to all non-null
                // children, so the replacement uses this appli's session at once.
                UpdateMemberSessionId();
            }
        }

        public Catalog Catalog
        {
            get
            {
                return this._catalog;
            }
            set
            {
                this._catalog = value;
                UpdateMemberSessionId();
            }
        }

        public Dico Dico
        {
            get
            {
                return this._dico;
            }
            set
            {
                this._dico = value;
                UpdateMemberSessionId();
            }
        }

        /// <summary>
        /// IniFileNameWithoutPath e.g. "SDK_default_kdsqlite" or "SDK_default_MySqlViaODBC"
        /// </summary>
        /// <param name="IniFileNameWithoutPath"></param>
        public Appli(string IniFileNameWithoutPath)
        {
            // Set to null so that a failed construction can still be disposed.
            this._scene = null;
            this._catalog = null;
            this._dico = null;
            try
            {
                Init(IniFileNameWithoutPath);
            }
            catch
            {
                // The caller never receives a half-built object it could dispose, so disposal of the
                // children and the base runs here before the exception is rethrown.
                Dispose(true);
                throw;
            }
        }

        public Appli()
        {
            // Set to null so that a failed construction can still be disposed.
            this._scene = null;
            this._catalog = null;
            this._dico = null;
            try
            {
                // An empty name takes the Init branch that reuses the first existing session
                // instead of allocating one from a settings file.
                Init("");
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Releases the dico, then the scene, then the catalog, and frees the session handle last,
        /// because every child still carries that session id until it is disposed.
        /// </summary>
        private void DisposeMethodPublicBeginImplem()
        {
            long handleToClose;
            // NOTE!!: Chronological order of dispose is highly significant because of nested objects relations:
            if (this._dico != null)
            {
                this._dico.Dispose();
                this._dico = null;
            }

            if (this._scene != null)
            {
                this._scene.Dispose();
                this._scene = null;
            }

            if (this._catalog != null)
            {
                this._catalog.Dispose();
                this._catalog = null;
            }

            handleToClose = _sessionId;

            // A zero id means no session is bound, so there is nothing to free.
            if (handleToClose != 0)
            {
                Module1.APP_Free(handleToClose);
            }

            GC.Collect();
            // Keeps this object reachable until the native free has returned, so the finalizer
            // cannot run in the middle of it.
            GC.KeepAlive(this);
        }

        private void DisposeMethodPublicEndImplem()
        {
            this._sessionId = 0;
            Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The base disposal sits in a finally block, so it still runs if releasing a child or
            // the session throws.
            if (disposing)
            {
                try
                {
                    DisposeMethodPublicBeginImplem();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Dispose();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private unsafe void Init(string IniFileNameWithoutPath)
        {
            // The children are built before the session id is set, so the UpdateMemberSessionId
            // call that follows reaches all three.
            this._catalog = new Catalog();
            this._scene = new Scene();
            this._dico = new Dico();
            if (string.IsNullOrEmpty(IniFileNameWithoutPath))
            {
                _sessionId = Module1.APP_UseTheFirstSession();
                UpdateMemberSessionId();
            }
            else
            {
                String2DV SetIniFileNameWithoutPath = new String2DV(IniFileNameWithoutPath);
                // The settings file name is passed to APP_Alloc as a native string, and the
                // returned handle becomes this appli's session id.
                _sessionId = Module1.APP_Alloc(SetIniFileNameWithoutPath.GetLPCSTR());
                UpdateMemberSessionId();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Null children are skipped because the fields are null before Init and after disposal.
        /// </summary>
        private void UpdateMemberSessionId()
        {
            if (this._scene != null)
            {
                this._scene._sessionId = this._sessionId;
            }

            if (this._catalog != null)
            {
                this._catalog._sessionId = this._sessionId;
            }

            if (this._dico != null)
            {
                this._dico._sessionId = this._sessionId;
            }
        }

        public void SetSessionId(long sessionID)
        {
            // Only rebinds the id; the children follow it immediately through
            // UpdateMemberSessionId.
            this._sessionId = sessionID;
            UpdateMemberSessionId();
        }

        /// <summary>
        /// PluginCall() : Call plugins dynamically
        /// </summary>
        /// <remarks>
        /// Call plugins dynamically
        /// Plugin type "Exclusive" or "InBackground":
        /// Call plugins of type "Exclusive" or "InBackground" such as 0_HistoryCompute_Plugin.dll, 4_ImportComtrade_Plugin.dll, 2_TableCompute_Plugin.dll
        /// NO SAFE THREADING
        /// </remarks>
        public object PluginCall(string assemblyName, string className, string methodName, object @params)
        {
            // The type checks are exact: null becomes an empty array, an object[] is used as is,
            // and any other value is wrapped as a single element. For example, a string[]
            // {"a","b"} does not match object[] exactly, so it becomes a one-element array that
            // holds the whole string[].
            object[] paramsArr;
            if (@params == null)
            {
                paramsArr = new object[0];
            }
            else if (@params.GetType() == typeof(object[]))
            {
                paramsArr = (object[])@params;
            }
            else if (@params.GetType() == typeof(Array))
            {
                paramsArr = (object[])@params;
            }
            else
            {
                paramsArr = new object[] { @params };
            }
            // Names ending in "dll" are resolved against the folder of the executing assembly. For
            // example, "2_TableCompute_Plugin.dll" with class "Plugin" becomes class
            // "2_TableCompute_Plugin.Plugin" in that folder.
            if (assemblyName.EndsWith("dll"))
            {
                if (className == "Plugin")
                {
                    className = string.Format("{0}.Plugin", Path.GetFileNameWithoutExtension(assemblyName));
                }
                string s = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), assemblyName);
                object ret = Module1.GetObjectContainingTunnel().InvokeMethod(s, className, methodName, paramsArr);
                // Keeps this appli alive until the plugin call has returned.
                GC.KeepAlive(this);
                return ret;
            }
            else
            {
                if (className == "Plugin")
                {
                    // For a short name such as "X", the class shorthand "Plugin" becomes
                    // "X.Plugin" and the tunnel resolves the name itself.
                    className = string.Format("{0}.Plugin", assemblyName);
                }
                object ret = Module1.GetObjectContainingTunnel().InvokeMethodOfShortNamedPlugin(assemblyName, className, methodName, paramsArr);
                GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// obviously then we will use the SetFileName method of Catalog (IAppli.Catalog.SetFileName)
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadDocs()
        {
            // An empty name makes the overload that takes a file name use the catalog's file name.
            return LoadDocs(string.Empty);
        }
    }
}

namespace TELVETIX
{
    /// <summary>
    /// Low Level Plugin SDK : Dico
    /// </summary>
    [Guid("A9DC77DC-BEEA-493A-B656-BD90C3DEA760")]
    [ComVisible(true)]
    public class Dico : IDisposable
    {
        /// <summary>
        /// Every public member forwards to this inner dico and returns its result unchanged.
        /// </summary>
        private readonly ALVIMEX.SDK.Dico _dico = new ALVIMEX.SDK.Dico();

        /// <summary>
        /// Boolean results are marshalled as one-byte values for COM callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileNew(string KeyLanguageCode)
        {
            return this._dico.FileNew(KeyLanguageCode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileLoad(string DicoFileName)
        {
            return this._dico.FileLoad(DicoFileName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool FileSave(string DicoFileName)
        {
            return this._dico.FileSave(DicoFileName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InsertLine(string Ident, string KeyString)
        {
            return this._dico.InsertLine(Ident, KeyString);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetStringFromKey(string KeyString, string KeyLanguageCode, string TranslatedString)
        {
            return this._dico.SetStringFromKey(KeyString, KeyLanguageCode, TranslatedString);
        }

        public string GetStringFromKey(string KeyString, string KeyLanguageCode)
        {
            return this._dico.GetStringFromKey(KeyString, KeyLanguageCode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool StringExists(string LanguageCode, string String)
        {
            return this._dico.StringExists(LanguageCode, String);
        }

        public string GetKeyLanguageCode()
        {
            return this._dico.GetKeyLanguageCode();
        }

        public void bwv()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This wrapper has no state of its own to release, so only the inner dico is disposed.
            if (disposing)
            {
                this._dico.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer needs to run after an explicit dispose, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
