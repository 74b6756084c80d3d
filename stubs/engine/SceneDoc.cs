/*
 * Stand-in for the host program's native side (not the host itself): the scene of one session.
 * Objects hold their info values by SceneEnum.ObjectInfo, keyword and custom infos, a parent and a
 * host link. Requests to the host's screen (view, zoom, redraw, undo...) are recorded in Requests.
 *
 * Scene file (plain text, UTF-8): lines "KEY=VALUE" under section headers.
 *   [Scene]          scene infos by SceneEnum.SceneInfo name, and CUSTOM.<name>=value
 *   [Object N]       one object, N its id; keys are SceneEnum.ObjectInfo names (REF, NAME, DIMX...),
 *                    PARENT=id, HOST=id, KEYWORD.<name>=value, CUSTOM.<name>=value, VARSTRING=...
 * Lines starting with # or ; are comments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ALVIMEX.SDK
{
    public partial class SceneDoc : MarshalByRefObjectWithNoTimeout
    {
        private readonly Session _session;
        private readonly SortedDictionary<int, SceneObject> _objects = new SortedDictionary<int, SceneObject>();
        private readonly Dictionary<string, string> _sceneInfo = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _sceneCustom = new Dictionary<string, string>();
        private readonly List<int> _selection = new List<int>();
        private readonly List<string> _requests = new List<string>();
        private int _activeObjectId;
        private bool _loaded;

        public SceneDoc(Session session)
        {
            _session = session;
        }

        public Session Session { get { return _session; } }

        /// <summary>Screen requests recorded, in order ("ViewSetMode 3", "ZoomInitial"...).</summary>
        public string[] Requests { get { lock (_objects) return _requests.ToArray(); } }

        protected bool Request(string request)
        {
            lock (_objects)
                _requests.Add(request);
            return true;
        }

        #region objects
        internal class SceneObject
        {
            public int Id;
            public int ParentId;
            public int HostId;
            public readonly Dictionary<int, string> Info = new Dictionary<int, string>();
            public readonly Dictionary<string, string> Keywords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, string> Custom = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public string VarString = string.Empty;

            public string Get(SceneEnum.ObjectInfo info)
            {
                if (info == SceneEnum.ObjectInfo.ID)
                    return Id.ToString();
                string value;
                return Info.TryGetValue((int)info, out value) ? value : string.Empty;
            }
        }

        internal SceneObject Find(int id)
        {
            SceneObject o;
            return _objects.TryGetValue(id, out o) ? o : null;
        }

        internal IEnumerable<SceneObject> Objects { get { return _objects.Values; } }

        /// <summary>Ids of the scene's objects in id order.</summary>
        public int[] ObjectIds()
        {
            lock (_objects)
            {
                int[] ids = new int[_objects.Count];
                _objects.Keys.CopyTo(ids, 0);
                return ids;
            }
        }

        public bool IsLoaded()
        {
            return _loaded;
        }

        public int GetActiveObject()
        {
            return _activeObjectId;
        }

        /// <summary>Makes an object the active one (0: none) and the selection that object alone.</summary>
        public bool SetActiveObject(int objectId)
        {
            lock (_objects)
            {
                if (objectId != 0 && Find(objectId) == null)
                    return false;
                _activeObjectId = objectId;
                _selection.Clear();
                if (objectId != 0)
                    _selection.Add(objectId);
                return true;
            }
        }

        public int[] Selection()
        {
            lock (_objects)
                return _selection.ToArray();
        }

        internal void SetSelection(IEnumerable<int> ids)
        {
            _selection.Clear();
            foreach (int id in ids)
                if (Find(id) != null && !_selection.Contains(id))
                    _selection.Add(id);
        }
        #endregion

        #region files
        public bool FileNew()
        {
            lock (_objects)
            {
                _objects.Clear();
                _sceneInfo.Clear();
                _sceneCustom.Clear();
                _selection.Clear();
                _activeObjectId = 0;
                _loaded = true;
                return true;
            }
        }

        public bool FileLoad(string sceneFileName)
        {
            if (string.IsNullOrEmpty(sceneFileName) || !File.Exists(sceneFileName))
                return false;
            lock (_objects)
            {
                FileNew();
                ReadInto(sceneFileName, 0);
                _sceneInfo[SceneEnum.SceneInfo.FILENAMEWITHPATH.ToString()] = Path.GetFullPath(sceneFileName);
                return true;
            }
        }

        /// <summary>Reads a scene file into this scene; object ids are shifted by idOffset.</summary>
        internal void ReadInto(string sceneFileName, int idOffset)
        {
            SceneObject current = null;
            bool inScene = false;
            foreach (string raw in File.ReadAllLines(sceneFileName, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#' || line[0] == ';')
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string header = line.Substring(1, line.Length - 2).Trim();
                    inScene = header.Equals("Scene", StringComparison.OrdinalIgnoreCase);
                    current = null;
                    if (header.StartsWith("Object ", StringComparison.OrdinalIgnoreCase))
                    {
                        current = new SceneObject { Id = int.Parse(header.Substring(7).Trim()) + idOffset };
                        _objects[current.Id] = current;
                    }
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1);
                if (inScene)
                {
                    if (key.StartsWith("CUSTOM.", StringComparison.OrdinalIgnoreCase))
                        _sceneCustom[key.Substring(7)] = value;
                    else
                        _sceneInfo[key.ToUpperInvariant()] = value;
                }
                else if (current != null)
                    SetObjectKey(current, key, value, idOffset);
            }
        }

        private static void SetObjectKey(SceneObject o, string key, string value, int idOffset)
        {
            SceneEnum.ObjectInfo info;
            if (key.Equals("PARENT", StringComparison.OrdinalIgnoreCase))
                o.ParentId = ShiftId(value, idOffset);
            else if (key.Equals("HOST", StringComparison.OrdinalIgnoreCase))
                o.HostId = ShiftId(value, idOffset);
            else if (key.Equals("VARSTRING", StringComparison.OrdinalIgnoreCase))
                o.VarString = value;
            else if (key.StartsWith("KEYWORD.", StringComparison.OrdinalIgnoreCase))
                o.Keywords[key.Substring(8)] = value;
            else if (key.StartsWith("CUSTOM.", StringComparison.OrdinalIgnoreCase))
                o.Custom[key.Substring(7)] = value;
            else if (Enum.TryParse(key, true, out info) && !int.TryParse(key, out _))
                o.Info[(int)info] = value;
        }

        private static int ShiftId(string value, int idOffset)
        {
            int id;
            return int.TryParse(value, out id) && id != 0 ? id + idOffset : 0;
        }

        public bool FileSave(string sceneFileName)
        {
            if (string.IsNullOrEmpty(sceneFileName))
                return false;
            lock (_objects)
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine("[Scene]");
                foreach (KeyValuePair<string, string> info in _sceneInfo)
                    if (info.Key != SceneEnum.SceneInfo.FILENAMEWITHPATH.ToString())
                        text.AppendLine(info.Key + "=" + info.Value);
                foreach (KeyValuePair<string, string> custom in _sceneCustom)
                    text.AppendLine("CUSTOM." + custom.Key + "=" + custom.Value);
                foreach (SceneObject o in _objects.Values)
                {
                    text.AppendLine();
                    text.AppendLine(string.Format("[Object {0}]", o.Id));
                    if (o.ParentId != 0) text.AppendLine("PARENT=" + o.ParentId);
                    if (o.HostId != 0) text.AppendLine("HOST=" + o.HostId);
                    foreach (KeyValuePair<int, string> info in o.Info)
                        text.AppendLine(((SceneEnum.ObjectInfo)info.Key).ToString() + "=" + info.Value);
                    foreach (KeyValuePair<string, string> keyword in o.Keywords)
                        text.AppendLine("KEYWORD." + keyword.Key + "=" + keyword.Value);
                    foreach (KeyValuePair<string, string> custom in o.Custom)
                        text.AppendLine("CUSTOM." + custom.Key + "=" + custom.Value);
                    if (o.VarString.Length > 0) text.AppendLine("VARSTRING=" + o.VarString);
                }
                File.WriteAllText(sceneFileName, text.ToString(), new UTF8Encoding(false));
                _sceneInfo[SceneEnum.SceneInfo.FILENAMEWITHPATH.ToString()] = Path.GetFullPath(sceneFileName);
                return true;
            }
        }
        #endregion

        #region infos
        public string ObjectGetInfo(int objectId, SceneEnum.ObjectInfo infoType)
        {
            lock (_objects)
            {
                SceneObject o = Find(objectId);
                return o == null ? string.Empty : o.Get(infoType);
            }
        }

        public bool ObjectSetInfo(int objectId, string value, SceneEnum.ObjectInfo infoType)
        {
            lock (_objects)
            {
                SceneObject o = Find(objectId);
                if (o == null || infoType == SceneEnum.ObjectInfo.ID)
                    return false;
                o.Info[(int)infoType] = value ?? string.Empty;
                return true;
            }
        }
        #endregion
    }
}
