/*
 * Stand-in for the host program's native side (not the host itself): the scene of one session.
 * Objects hold their info values by SceneEnum.ObjectInfo, keyword and custom infos, a parent and a
 * host link. Requests to the host's screen (view, zoom, redraw, undo...) are recorded in Requests.
 *
 * Scene file (plain text, UTF-8): lines "KEY=VALUE" under section headers.
 *   [Scene]          scene infos by SceneEnum.SceneInfo name, and CUSTOM.<name>=value, KEYWORD.<name>=value;
 *                    ranked lists as <LIST>.<rank>.<FIELD>=value: VIEWPOINT.n.<ViewPointInfo name>,
 *                    HEADING.n.<HeadingInfo name>, GENERIC.n.FILE / GENERIC.n.FINISHES, SHAPE.n.POINTS
 *   [Object N]       one object, N its id; keys are SceneEnum.ObjectInfo names (REF, NAME, DIMX...),
 *                    PARENT=id, HOST=id, KEYWORD.<name>=value, CUSTOM.<name>=value, VARSTRING=...,
 *                    SCRIPT=..., FINISHES=..., SHAPE=..., EVENTMASK=n
 * Lines starting with # or ; are comments. In values, \n, \r, \t and \\ stand for a line feed, a
 * carriage return, a tab and a backslash.
 * Geometry: POSX/POSY/POSZ is the object's left-back-bottom corner, DIMX runs along ANGLEXY
 * (degrees), DIMY is the depth, DIMZ the height; a SHAPE ("X,Y,P;X,Y,P;..." P: ShapePointProperty
 * flags) replaces the rectangle as the object's outline. Ids of object lists are comma-separated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
            Requested?.Invoke(request);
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
            public string Script = string.Empty;
            public string Finishes = string.Empty;
            public string Shape = string.Empty;
            public int EventMask = (int)SceneEnum.ObjectEventMask.ALL;

            public string Get(SceneEnum.ObjectInfo info)
            {
                string value;
                switch (info)
                {
                    case SceneEnum.ObjectInfo.ID: return Id.ToString();
                    case SceneEnum.ObjectInfo.PARENTID: return (ParentId == 0 ? -1 : ParentId).ToString();
                    case SceneEnum.ObjectInfo.HOSTID: return (HostId == 0 ? -1 : HostId).ToString();
                    case SceneEnum.ObjectInfo.VAR_STRING: return VarString;
                    case SceneEnum.ObjectInfo.ISPLACED:
                    case SceneEnum.ObjectInfo.ISVALID:
                        return Info.TryGetValue((int)info, out value) ? value : "1";
                }
                return Info.TryGetValue((int)info, out value) ? value : string.Empty;
            }

            public double Number(SceneEnum.ObjectInfo info)
            {
                double value;
                return double.TryParse(Get(info), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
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
            if (!_selection.Contains(_activeObjectId))
                _activeObjectId = _selection.Count > 0 ? _selection[0] : 0;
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
                _reference = new double[4];
                _zoom = null;
                _zoomHistory.Clear();
                _undo.Clear();
                _redo.Clear();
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
                _sceneInfo[SceneEnum.SceneInfo.MODIFIED.ToString()] = "0";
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
                string value = Unescape(line.Substring(eq + 1));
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

        internal static void SetObjectKey(SceneObject o, string key, string value, int idOffset)
        {
            SceneEnum.ObjectInfo info;
            switch (key.ToUpperInvariant())
            {
                case "PARENT": o.ParentId = ShiftId(value, idOffset); return;
                case "HOST": o.HostId = ShiftId(value, idOffset); return;
                case "VARSTRING": o.VarString = value; return;
                case "SCRIPT": o.Script = value; return;
                case "FINISHES": o.Finishes = value; return;
                case "SHAPE": o.Shape = value; return;
                case "EVENTMASK": int.TryParse(value, out o.EventMask); return;
            }
            if (key.StartsWith("KEYWORD.", StringComparison.OrdinalIgnoreCase))
                o.Keywords[key.Substring(8)] = value;
            else if (key.StartsWith("CUSTOM.", StringComparison.OrdinalIgnoreCase))
                o.Custom[key.Substring(7)] = value;
            else if (Enum.TryParse(key, true, out info) && !int.TryParse(key, out _))
                o.Info[(int)info] = value;
        }

        private static int ShiftId(string value, int idOffset)
        {
            int id;
            return int.TryParse(value, out id) && id > 0 ? id + idOffset : 0;
        }

        internal static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }

        internal static string Unescape(string value)
        {
            StringBuilder text = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    char next = value[++i];
                    text.Append(next == 'n' ? '\n' : next == 'r' ? '\r' : next == 't' ? '\t' : next);
                }
                else
                    text.Append(value[i]);
            }
            return text.ToString();
        }

        public bool FileSave(string sceneFileName)
        {
            if (string.IsNullOrEmpty(sceneFileName))
                return false;
            lock (_objects)
            {
                _sceneInfo[SceneEnum.SceneInfo.TIME_SAVE_LONG.ToString()] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
                _sceneInfo[SceneEnum.SceneInfo.MODIFIED.ToString()] = "0";
                StringBuilder text = new StringBuilder();
                text.AppendLine("[Scene]");
                foreach (KeyValuePair<string, string> info in _sceneInfo)
                    if (info.Key != SceneEnum.SceneInfo.FILENAMEWITHPATH.ToString())
                        text.AppendLine(info.Key + "=" + Escape(info.Value));
                foreach (KeyValuePair<string, string> custom in _sceneCustom)
                    text.AppendLine("CUSTOM." + custom.Key + "=" + Escape(custom.Value));
                foreach (SceneObject o in _objects.Values)
                {
                    text.AppendLine();
                    text.AppendLine(string.Format("[Object {0}]", o.Id));
                    foreach (string line in ObjectLines(o))
                        text.AppendLine(line);
                }
                File.WriteAllText(sceneFileName, text.ToString(), new UTF8Encoding(false));
                _sceneInfo[SceneEnum.SceneInfo.FILENAMEWITHPATH.ToString()] = Path.GetFullPath(sceneFileName);
                return true;
            }
        }

        /// <summary>The KEY=VALUE lines of one object, as in the scene file.</summary>
        internal static List<string> ObjectLines(SceneObject o)
        {
            List<string> lines = new List<string>();
            if (o.ParentId != 0) lines.Add("PARENT=" + o.ParentId);
            if (o.HostId != 0) lines.Add("HOST=" + o.HostId);
            foreach (KeyValuePair<int, string> info in o.Info)
                lines.Add(((SceneEnum.ObjectInfo)info.Key).ToString() + "=" + Escape(info.Value));
            foreach (KeyValuePair<string, string> keyword in o.Keywords)
                lines.Add("KEYWORD." + keyword.Key + "=" + Escape(keyword.Value));
            foreach (KeyValuePair<string, string> custom in o.Custom)
                lines.Add("CUSTOM." + custom.Key + "=" + Escape(custom.Value));
            if (o.VarString.Length > 0) lines.Add("VARSTRING=" + Escape(o.VarString));
            if (o.Script.Length > 0) lines.Add("SCRIPT=" + Escape(o.Script));
            if (o.Finishes.Length > 0) lines.Add("FINISHES=" + Escape(o.Finishes));
            if (o.Shape.Length > 0) lines.Add("SHAPE=" + Escape(o.Shape));
            if (o.EventMask != (int)SceneEnum.ObjectEventMask.ALL) lines.Add("EVENTMASK=" + o.EventMask);
            return lines;
        }
        #endregion

        #region infos
        /// <summary>Reference point (X, Y, Z, OXY angle in degrees) in which positions are read and written.</summary>
        private double[] _reference = new double[4];

        /// <summary>An info value as the callers see it: positions and angle in the reference frame.</summary>
        internal string InfoOf(SceneObject o, SceneEnum.ObjectInfo info)
        {
            switch (info)
            {
                case SceneEnum.ObjectInfo.POSX:
                case SceneEnum.ObjectInfo.POSY:
                    double a = -_reference[3] * Math.PI / 180, dx = o.Number(SceneEnum.ObjectInfo.POSX) - _reference[0], dy = o.Number(SceneEnum.ObjectInfo.POSY) - _reference[1];
                    return Format(info == SceneEnum.ObjectInfo.POSX ? dx * Math.Cos(a) - dy * Math.Sin(a) : dx * Math.Sin(a) + dy * Math.Cos(a));
                case SceneEnum.ObjectInfo.POSZ:
                    return Format(o.Number(info) - _reference[2]);
                case SceneEnum.ObjectInfo.ANGLEXY:
                    return Format(o.Number(info) - _reference[3]);
                case SceneEnum.ObjectInfo.ISSELECTED:
                    return _selection.Contains(o.Id) ? "1" : "0";
                case SceneEnum.ObjectInfo.ISACTIVE:
                    return _activeObjectId == o.Id ? "1" : "0";
            }
            return o.Get(info);
        }

        internal static string Format(double value)
        {
            return Math.Round(value, 6).ToString(CultureInfo.InvariantCulture);
        }

        public string ObjectGetInfo(int objectId, SceneEnum.ObjectInfo infoType)
        {
            lock (_objects)
            {
                SceneObject o = Find(objectId);
                return o == null ? string.Empty : InfoOf(o, infoType);
            }
        }

        public bool ObjectSetInfo(int objectId, string value, SceneEnum.ObjectInfo infoType)
        {
            lock (_objects)
            {
                SceneObject o = Find(objectId);
                if (o == null || infoType == SceneEnum.ObjectInfo.ID)
                    return false;
                value = value ?? string.Empty;
                double number;
                bool isNumber = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                switch (infoType)
                {
                    case SceneEnum.ObjectInfo.PARENTID:
                    case SceneEnum.ObjectInfo.HOSTID:
                        int link = isNumber ? (int)number : 0;
                        if (link > 0 && (Find(link) == null || link == objectId))
                            return false;
                        if (infoType == SceneEnum.ObjectInfo.PARENTID) o.ParentId = Math.Max(link, 0); else o.HostId = Math.Max(link, 0);
                        return Changed();
                    case SceneEnum.ObjectInfo.VAR_STRING:
                        o.VarString = value;
                        return Changed();
                    case SceneEnum.ObjectInfo.POSX:
                    case SceneEnum.ObjectInfo.POSY:
                        if (!isNumber)
                            return false;
                        double x = info(SceneEnum.ObjectInfo.POSX, number), y = info(SceneEnum.ObjectInfo.POSY, number);
                        double a = _reference[3] * Math.PI / 180;
                        o.Info[(int)SceneEnum.ObjectInfo.POSX] = Format(_reference[0] + x * Math.Cos(a) - y * Math.Sin(a));
                        o.Info[(int)SceneEnum.ObjectInfo.POSY] = Format(_reference[1] + x * Math.Sin(a) + y * Math.Cos(a));
                        return Changed();
                    case SceneEnum.ObjectInfo.POSZ:
                    case SceneEnum.ObjectInfo.ANGLEXY:
                        if (!isNumber)
                            return false;
                        value = Format(number + _reference[infoType == SceneEnum.ObjectInfo.POSZ ? 2 : 3]);
                        break;
                }
                o.Info[(int)infoType] = value;
                return Changed();

                // the other coordinate, read in the reference frame, or the new value for the one set
                double info(SceneEnum.ObjectInfo which, double newValue)
                {
                    return which == infoType ? newValue : double.Parse(InfoOf(o, which), CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>Marks the scene modified; answers true for the member that changed it.</summary>
        internal bool Changed()
        {
            _sceneInfo[SceneEnum.SceneInfo.MODIFIED.ToString()] = "1";
            return true;
        }
        #endregion
    }
}
