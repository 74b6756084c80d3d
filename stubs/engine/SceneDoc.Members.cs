/*
 * Stand-in for the host program's native side (not the host itself): the members of the scene that
 * ALVIMEX.SDK.Scene forwards to. Views, observer, zoom and undo are screen state: they are recorded
 * as requests and their getters answer what was last set. Selection, placement, infos and links
 * work on the scene's objects. Ranks are 0-based except the ranks of objects in a heading (1-based).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Xml;

namespace ALVIMEX.SDK
{
    public partial class SceneDoc
    {
        #region view, observer, view points
        private SceneEnum.ViewMode _viewMode = SceneEnum.ViewMode.TOP;
        /// <summary>Observer X, Y, Z, horizontal and vertical angles (hundredths of degree), angle of view.</summary>
        private readonly int[] _observer = { 0, 0, 0, 0, 0, 60 };

        public bool ViewSetMode(SceneEnum.ViewMode viewMode)
        {
            if (viewMode == SceneEnum.ViewMode.UNKNOWN || !Enum.IsDefined(typeof(SceneEnum.ViewMode), viewMode))
                return false;
            _viewMode = viewMode;
            return Request("ViewSetMode " + (int)viewMode);
        }

        public SceneEnum.ViewMode ViewGetMode()
        {
            return _viewMode;
        }

        private bool Is2D(SceneEnum.ViewMode mode)
        {
            return mode == SceneEnum.ViewMode.TOP || mode == SceneEnum.ViewMode.VECTELEVATION || mode == SceneEnum.ViewMode.VECTREALELEVATION;
        }

        private bool SetObserver(int rank, int value, string name)
        {
            _observer[rank] = rank == 3 || rank == 4 ? ((value % 36000) + 36000) % 36000 : value;
            return Request(name + " " + value);
        }

        public int ViewGetObserverX() { return _observer[0]; }
        public int ViewGetObserverY() { return _observer[1]; }
        public int ViewGetObserverZ() { return _observer[2]; }
        public int ViewGetObserverHAngle() { return _observer[3]; }
        public int ViewGetObserverVAngle() { return _observer[4]; }
        public bool ViewSetObserverX(int value) { return SetObserver(0, value, "ViewSetObserverX"); }
        public bool ViewSetObserverY(int value) { return SetObserver(1, value, "ViewSetObserverY"); }
        public bool ViewSetObserverZ(int value) { return SetObserver(2, value, "ViewSetObserverZ"); }
        public bool ViewSetObserverHAngle(int angle) { return SetObserver(3, angle, "ViewSetObserverHAngle"); }
        public bool ViewSetObserverVAngle(int angle) { return SetObserver(4, angle, "ViewSetObserverVAngle"); }

        public bool ViewSetObserverInitial()
        {
            Array.Copy(new[] { 0, 0, 0, 0, 0, 60 }, _observer, 6);
            return Request("ViewSetObserverInitial");
        }

        /// <summary>Puts the observer where it sees the objects whole, looking along the given angles.</summary>
        public bool ViewSetObserverFromObjectIdList(string objectIdList, int hAngle, int vAngle, int angleOfView)
        {
            List<SceneObject> seen = ObjectsOf(ParseIds(objectIdList)).ToList();
            double[] box = Bounds(seen);
            if (box == null)
                return false;
            double fov = angleOfView > 0 && angleOfView < 180 ? angleOfView : 60;
            double distance = Math.Sqrt(Math.Pow(box[2] - box[0], 2) + Math.Pow(box[3] - box[1], 2)) / (2 * Math.Tan(fov * Math.PI / 360));
            double h = hAngle / 100.0 * Math.PI / 180;
            _observer[0] = (int)Math.Round((box[0] + box[2]) / 2 - distance * Math.Cos(h));
            _observer[1] = (int)Math.Round((box[1] + box[3]) / 2 - distance * Math.Sin(h));
            _observer[2] = (int)Math.Round(seen.Max(o => o.Number(SceneEnum.ObjectInfo.POSZ) + o.Number(SceneEnum.ObjectInfo.DIMZ)) / 2);
            _observer[3] = ((hAngle % 36000) + 36000) % 36000;
            _observer[4] = ((vAngle % 36000) + 36000) % 36000;
            _observer[5] = (int)fov;
            return Request("ViewSetObserverFromObjectIdList " + objectIdList);
        }

        public bool ViewRefresh()
        {
            return Request("ViewRefresh");
        }

        public int GetViewPointsNb()
        {
            return GetList("VIEWPOINT").Count;
        }

        private Dictionary<string, string> ObserverAsViewPoint(string name)
        {
            return new Dictionary<string, string>
            {
                { "NAME", name ?? string.Empty }, { "POSX", _observer[0].ToString() }, { "POSY", _observer[1].ToString() }, { "POSZ", _observer[2].ToString() },
                { "ANGLEXY", _observer[3].ToString() }, { "ANGLEYZ", _observer[4].ToString() }, { "ANGLE_OF_VIEW", _observer[5].ToString() }
            };
        }

        /// <summary>Adds a view point from the current observer; only in a 3D view, as the host does.</summary>
        public bool AddViewPoint(string name)
        {
            if (Is2D(_viewMode))
                return false;
            List<Dictionary<string, string>> points = GetList("VIEWPOINT");
            points.Add(ObserverAsViewPoint(name));
            SetList("VIEWPOINT", points);
            return Changed();
        }

        public bool DeleteViewPoint(int viewPointRank)
        {
            List<Dictionary<string, string>> points = GetList("VIEWPOINT");
            if (viewPointRank < 0 || viewPointRank >= points.Count)
                return false;
            points.RemoveAt(viewPointRank);
            SetList("VIEWPOINT", points);
            return Changed();
        }

        public bool ModifyViewPoint(int viewPointRank, string name)
        {
            List<Dictionary<string, string>> points = GetList("VIEWPOINT");
            if (viewPointRank < 0 || viewPointRank >= points.Count)
                return false;
            points[viewPointRank] = ObserverAsViewPoint(name);
            SetList("VIEWPOINT", points);
            return Changed();
        }

        public string ViewPointGetInfo(int viewPointRank, SceneEnum.ViewPointInfo infoType)
        {
            return ListGet("VIEWPOINT", viewPointRank, infoType.ToString());
        }

        public bool ViewPointSetInfo(int viewPointRank, string value, SceneEnum.ViewPointInfo infoType)
        {
            if (viewPointRank >= GetViewPointsNb())
                return false;
            return ListSet("VIEWPOINT", viewPointRank, infoType.ToString(), value);
        }

        public bool ViewSetObserverViewPoint(int viewPointRank)
        {
            List<Dictionary<string, string>> points = GetList("VIEWPOINT");
            if (viewPointRank < 0 || viewPointRank >= points.Count)
                return false;
            string[] fields = { "POSX", "POSY", "POSZ", "ANGLEXY", "ANGLEYZ", "ANGLE_OF_VIEW" };
            for (int i = 0; i < fields.Length; i++)
            {
                string value;
                double number;
                if (points[viewPointRank].TryGetValue(fields[i], out value) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    _observer[i] = (int)Math.Round(number);
            }
            return Request("ViewSetObserverViewPoint " + viewPointRank);
        }
        #endregion

        #region zoom and pixels
        /// <summary>The 2D view window (xmin, ymin, xmax, ymax) in scene units; null: fitted to the scene.</summary>
        private double[] _zoom;
        private readonly Stack<double[]> _zoomHistory = new Stack<double[]>();

        private double[] Window()
        {
            return _zoom ?? Fitted(Bounds(Objects));
        }

        private bool SetZoom(double[] window, string request)
        {
            _zoomHistory.Push(_zoom);
            _zoom = window;
            return Request(request);
        }

        public bool ZoomEnlarge(int imageResX, int imageResY, int pixelX1, int pixelY1, int pixelX2, int pixelY2)
        {
            double[] a = ToScene(Window(), imageResX, imageResY, pixelX1, pixelY1), b = ToScene(Window(), imageResX, imageResY, pixelX2, pixelY2);
            if (a == null || pixelX1 == pixelX2 || pixelY1 == pixelY2)
                return false;
            return SetZoom(new[] { Math.Min(a[0], b[0]), Math.Min(a[1], b[1]), Math.Max(a[0], b[0]), Math.Max(a[1], b[1]) }, "ZoomEnlarge");
        }

        public bool ZoomReduce()
        {
            double[] w = Window();
            double hx = w[2] - w[0], hy = w[3] - w[1];
            return SetZoom(new[] { w[0] - hx / 2, w[1] - hy / 2, w[2] + hx / 2, w[3] + hy / 2 }, "ZoomReduce");
        }

        public bool ZoomInitial()
        {
            return SetZoom(null, "ZoomInitial");
        }

        public bool ZoomAdjusted()
        {
            return SetZoom(null, "ZoomAdjusted");
        }

        public bool ZoomPrevious()
        {
            if (_zoomHistory.Count == 0)
                return false;
            _zoom = _zoomHistory.Pop();
            return Request("ZoomPrevious");
        }

        public bool ZoomFromPoint(int imageResX, int imageResY, int pixelX, int pixelY, int zoomPercentage)
        {
            double[] w = Window(), c = ToScene(w, imageResX, imageResY, pixelX, pixelY);
            if (c == null || zoomPercentage <= 0)
                return false;
            double f = 100.0 / zoomPercentage;
            return SetZoom(new[] { c[0] - (c[0] - w[0]) * f, c[1] - (c[1] - w[1]) * f, c[0] + (w[2] - c[0]) * f, c[1] + (w[3] - c[1]) * f }, "ZoomFromPoint " + zoomPercentage);
        }

        public bool ZoomMove(int imageResX, int imageResY, int startPixelX, int startPixelY, int endPixelX, int endPixelY)
        {
            double[] w = Window(), a = ToScene(w, imageResX, imageResY, startPixelX, startPixelY), b = ToScene(w, imageResX, imageResY, endPixelX, endPixelY);
            if (a == null)
                return false;
            double dx = a[0] - b[0], dy = a[1] - b[1];
            return SetZoom(new[] { w[0] + dx, w[1] + dy, w[2] + dx, w[3] + dy }, "ZoomMove");
        }

        public bool ZoomPixel()
        {
            return Request("ZoomPixel");
        }

        /// <summary>Bounds "xmin,ymin,xmax,ymax" of the scene's objects on the plan; empty for an empty scene.</summary>
        public string ViewGet2DBounds()
        {
            double[] box = Bounds(Objects);
            return box == null ? string.Empty : string.Join(",", box.Select(v => Format(Math.Round(v))));
        }

        public int EditGetSceneX(int imageResX, int imageResY, int pixelX)
        {
            double[] p = ToScene(Window(), imageResX, imageResY, pixelX, 0);
            return p == null ? -1 : (int)Math.Round(p[0]);
        }

        public int EditGetSceneY(int imageResX, int imageResY, int pixelY)
        {
            double[] p = ToScene(Window(), imageResX, imageResY, 0, pixelY);
            return p == null ? -1 : (int)Math.Round(p[1]);
        }

        public int EditGetPixelX(int imageResX, int imageResY, int sceneX)
        {
            return imageResX <= 0 || imageResY <= 0 ? -1 : (int)Math.Round(ToPixel(Window(), imageResX, imageResY, sceneX, 0).X);
        }

        public int EditGetPixelY(int imageResX, int imageResY, int sceneY)
        {
            return imageResX <= 0 || imageResY <= 0 ? -1 : (int)Math.Round(ToPixel(Window(), imageResX, imageResY, 0, sceneY).Y);
        }

        /// <summary>"X,Y,MiPoint": the nearest object corner within the margin (MiPoint 1), else the point itself (0).</summary>
        public string EditGetMagneticPoint(int imageResX, int imageResY, int pixelX, int pixelY, int magneticMargin)
        {
            double[] w = Window(), p = ToScene(w, imageResX, imageResY, pixelX, pixelY);
            if (p == null)
                return string.Empty;
            double best = magneticMargin / Scale(w, imageResX, imageResY);
            double[] found = null;
            foreach (SceneObject o in Objects)
                foreach (double[] corner in Outline(o))
                {
                    double d = Math.Sqrt(Math.Pow(corner[0] - p[0], 2) + Math.Pow(corner[1] - p[1], 2));
                    if (d <= best)
                    {
                        best = d;
                        found = corner;
                    }
                }
            double[] point = found ?? p;
            return string.Format("{0},{1},{2}", Math.Round(point[0]), Math.Round(point[1]), found == null ? 0 : 1);
        }

        /// <summary>The object under a pixel; when the same place is pointed again, the next one under it.</summary>
        public int GetPointedObject(int imageResX, int imageResY, int pixelX, int pixelY, int previousObjectId)
        {
            double[] p = ToScene(Window(), imageResX, imageResY, pixelX, pixelY);
            if (p == null)
                return -1;
            List<int> under = Objects.Where(o => Contains(Outline(o), p[0], p[1])).Select(o => o.Id).ToList();
            if (under.Count == 0)
                return 0;
            int previous = under.IndexOf(previousObjectId);
            return under[(previous + 1) % under.Count];
        }
        #endregion

        #region undo
        private readonly List<int> _undo = new List<int>();
        private readonly List<int> _redo = new List<int>();
        private int _nextUndoState = 1;
        private bool _undoLocked;

        public int EditAddUndoState(int undoType)
        {
            if (_undoLocked)
                return -1;
            _undo.Add(_nextUndoState);
            _redo.Clear();
            Request("EditAddUndoState " + undoType);
            return _nextUndoState++;
        }

        public bool EditRemoveUndoState(int undoStateId)
        {
            return (_undo.Remove(undoStateId) || _redo.Remove(undoStateId)) && Request("EditRemoveUndoState " + undoStateId);
        }

        public bool EditUndo()
        {
            return Step(_undo, _redo, "EditUndo");
        }

        public bool EditRedo()
        {
            return Step(_redo, _undo, "EditRedo");
        }

        private bool Step(List<int> from, List<int> to, string request)
        {
            if (_undoLocked || from.Count == 0)
                return false;
            to.Add(from[from.Count - 1]);
            from.RemoveAt(from.Count - 1);
            return Request(request);
        }

        public bool EditIsUndoPossible() { return !_undoLocked && _undo.Count > 0; }
        public bool EditIsRedoPossible() { return !_undoLocked && _redo.Count > 0; }

        public bool EditResetUndo()
        {
            _undo.Clear();
            _redo.Clear();
            return Request("EditResetUndo");
        }

        public bool EditLockUndo(bool locked)
        {
            _undoLocked = locked;
            return Request("EditLockUndo " + locked);
        }
        #endregion

        #region selection and edit
        public int SelectionGetObjectsNb()
        {
            return _selection.Count;
        }

        public int SelectionGetObjectId(int selectedObjectRank)
        {
            return selectedObjectRank >= 0 && selectedObjectRank < _selection.Count ? _selection[selectedObjectRank] : -1;
        }

        public string SelectionGetList()
        {
            return IdList(_selection);
        }

        /// <summary>Replaces the selection by the listed objects; false when an id is not in the scene.</summary>
        public bool SelectionSetList(string selectionList)
        {
            List<int> ids = ParseIds(selectionList);
            if (ids == null || ids.Any(id => Find(id) == null))
                return false;
            lock (_objects)
                SetSelection(ids);
            return Request("SelectionSetList " + selectionList);
        }

        public bool EditSelectAll()
        {
            SetSelection(ObjectIds());
            return Request("EditSelectAll");
        }

        public bool EditReverseSelection()
        {
            SetSelection(ObjectIds().Except(_selection).ToList());
            return Request("EditReverseSelection");
        }

        public bool EditSelectFromRectangle(int imageResX, int imageResY, int pixelX1, int pixelY1, int pixelX2, int pixelY2, bool multipleSelection)
        {
            double[] a = ToScene(Window(), imageResX, imageResY, pixelX1, pixelY1), b = ToScene(Window(), imageResX, imageResY, pixelX2, pixelY2);
            if (a == null)
                return false;
            List<int> inside = Objects.Where(o => Outline(o).All(p => p[0] >= Math.Min(a[0], b[0]) && p[0] <= Math.Max(a[0], b[0]) && p[1] >= Math.Min(a[1], b[1]) && p[1] <= Math.Max(a[1], b[1]))).Select(o => o.Id).ToList();
            SetSelection(multipleSelection ? _selection.Concat(inside).ToList() : inside);
            return Request("EditSelectFromRectangle");
        }

        /// <summary>Selects an object (added to the selection when multiple) and makes it active; 1 if done, 0 if not.</summary>
        public int ObjectSelect(int objectId, bool multipleSelection)
        {
            if (Find(objectId) == null)
                return 0;
            SetSelection(multipleSelection ? _selection.Concat(new[] { objectId }).ToList() : new List<int> { objectId });
            _activeObjectId = objectId;
            Request("ObjectSelect " + objectId);
            return 1;
        }

        /// <summary>The active object's id; -1 when there is none.</summary>
        public int SceneGetActiveObjectId()
        {
            return _activeObjectId == 0 ? -1 : _activeObjectId;
        }

        /// <summary>Deletes objects with their components and the objects they host.</summary>
        private bool Delete(IEnumerable<int> ids)
        {
            lock (_objects)
            {
                List<int> doomed = ids.Where(id => Find(id) != null).ToList();
                if (doomed.Count == 0)
                    return false;
                doomed = doomed.Concat(doomed.SelectMany(id => Descendants(Find(id)).Select(o => o.Id))).Distinct().ToList();
                foreach (int id in doomed)
                    _objects.Remove(id);
                SetSelection(_selection.Except(doomed).ToList());
                return Changed();
            }
        }

        public bool EditDelete()
        {
            return Delete(_selection.ToList());
        }

        public bool EditDeleteActiveObjectAndSelectPrevious()
        {
            int active = _activeObjectId;
            if (!Delete(new[] { active }))
                return false;
            SetActiveObject(ObjectIds().Where(id => id < active).DefaultIfEmpty(0).Max());
            return true;
        }

        public bool SceneDeleteObjectIdList(string objectIdList)
        {
            List<int> ids = ParseIds(objectIdList);
            return ids != null && Delete(ids);
        }

        /// <summary>Moves (or duplicates then moves) the selection from one point and angle to another.</summary>
        public bool SelectionMove(int sceneXOrig, int sceneYOrig, int sceneZOrig, double oxyAngleOrig, double oyzAngleOrig, double ozxAngleOrig, int sceneXExt, int sceneYExt, int sceneZExt, double oxyAngleExt, double oyzAngleExt, double ozxAngleExt, double distance, bool duplicate, bool percussion)
        {
            if (_selection.Count == 0)
                return false;
            double dx = sceneXExt - sceneXOrig, dy = sceneYExt - sceneYOrig, dz = sceneZExt - sceneZOrig, length = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance > 0 && length > 0)
            {
                dx *= distance / length;
                dy *= distance / length;
                dz *= distance / length;
            }
            List<SceneObject> moved = _selection.Select(Find).ToList();
            if (duplicate)
                moved = moved.Select(Copy).ToList();
            double turn = (oxyAngleExt - oxyAngleOrig) * Math.PI / 180;
            foreach (SceneObject o in moved)
            {
                double x = o.Number(SceneEnum.ObjectInfo.POSX) - sceneXOrig, y = o.Number(SceneEnum.ObjectInfo.POSY) - sceneYOrig;
                o.Info[(int)SceneEnum.ObjectInfo.POSX] = Format(sceneXOrig + x * Math.Cos(turn) - y * Math.Sin(turn) + dx);
                o.Info[(int)SceneEnum.ObjectInfo.POSY] = Format(sceneYOrig + x * Math.Sin(turn) + y * Math.Cos(turn) + dy);
                o.Info[(int)SceneEnum.ObjectInfo.POSZ] = Format(o.Number(SceneEnum.ObjectInfo.POSZ) + dz);
                o.Info[(int)SceneEnum.ObjectInfo.ANGLEXY] = Format(o.Number(SceneEnum.ObjectInfo.ANGLEXY) + oxyAngleExt - oxyAngleOrig);
                o.Info[(int)SceneEnum.ObjectInfo.ANGLEYZ] = Format(o.Number(SceneEnum.ObjectInfo.ANGLEYZ) + oyzAngleExt - oyzAngleOrig);
                o.Info[(int)SceneEnum.ObjectInfo.ANGLEZX] = Format(o.Number(SceneEnum.ObjectInfo.ANGLEZX) + ozxAngleExt - ozxAngleOrig);
            }
            if (duplicate)
                SetSelection(moved.Select(o => o.Id).ToList());
            return Changed();
        }

        public bool SelectionPixelMove(int imageResX, int imageResY, int pixelXOrig, int pixelYOrig, double oxyAngleOrig, int pixelXExt, int pixelYExt, double oxyAngleExt, double distance, bool duplicate, bool percussion)
        {
            double[] a = ToScene(Window(), imageResX, imageResY, pixelXOrig, pixelYOrig), b = ToScene(Window(), imageResX, imageResY, pixelXExt, pixelYExt);
            return a != null && SelectionMove((int)Math.Round(a[0]), (int)Math.Round(a[1]), 0, oxyAngleOrig, 0, 0, (int)Math.Round(b[0]), (int)Math.Round(b[1]), 0, oxyAngleExt, 0, 0, distance, duplicate, percussion);
        }

        public bool SelectionRotate(double oxyAngle, double oyzAngle, double ozxAngle)
        {
            return SetOnSelection(o =>
            {
                o.Info[(int)SceneEnum.ObjectInfo.ANGLEXY] = Format(o.Number(SceneEnum.ObjectInfo.ANGLEXY) + oxyAngle);
                o.Info[(int)SceneEnum.ObjectInfo.ANGLEYZ] = Format(o.Number(SceneEnum.ObjectInfo.ANGLEYZ) + oyzAngle);
                o.Info[(int)SceneEnum.ObjectInfo.ANGLEZX] = Format(o.Number(SceneEnum.ObjectInfo.ANGLEZX) + ozxAngle);
            });
        }

        private bool SetOnSelection(Action<SceneObject> change)
        {
            if (_selection.Count == 0)
                return false;
            foreach (int id in _selection)
                change(Find(id));
            return Changed();
        }

        public bool SelectionOpen() { return SetOnSelection(o => o.Info[(int)SceneEnum.ObjectInfo.ISOPEN] = "1"); }
        public bool SelectionClose() { return SetOnSelection(o => o.Info[(int)SceneEnum.ObjectInfo.ISOPEN] = "0"); }
        public bool SelectionHide() { return SetOnSelection(o => o.Info[(int)SceneEnum.ObjectInfo.ISHIDDEN] = "1"); }
        public bool SelectionShow() { return SetOnSelection(o => o.Info[(int)SceneEnum.ObjectInfo.ISHIDDEN] = "0"); }

        /// <summary>Dimensions the selection: a linear dimension along its width on the plan.</summary>
        public bool SelectionDimension()
        {
            double[] box = Bounds(ObjectsOf(_selection));
            if (box == null)
                return false;
            NewObject(SceneEnum.ObjectType.LINEARDIMENSION).Shape = Points(new[] { new[] { box[0], box[1] }, new[] { box[2], box[1] } });
            return Request("SelectionDimension");
        }

        public bool EditReplaceSelection(string catalogFileName, string articleRef, int handingType, int width, int depth, int height, bool opened)
        {
            return SetOnSelection(o =>
            {
                SetArticle(o, catalogFileName, articleRef, handingType);
                if (width > 0) o.Info[(int)SceneEnum.ObjectInfo.DIMX] = width.ToString();
                if (depth > 0) o.Info[(int)SceneEnum.ObjectInfo.DIMY] = depth.ToString();
                if (height > 0) o.Info[(int)SceneEnum.ObjectInfo.DIMZ] = height.ToString();
                o.Info[(int)SceneEnum.ObjectInfo.ISOPEN] = opened ? "1" : "0";
            });
        }

        /// <summary>The host's table (spreadsheet) view is not modelled: the scene is never in it.</summary>
        public bool EditIsInTableView()
        {
            return false;
        }

        public bool EditCopyTable()
        {
            return Request("EditCopyTable");
        }
        #endregion

        #region placement
        internal SceneObject NewObject(SceneEnum.ObjectType type)
        {
            lock (_objects)
            {
                SceneObject o = new SceneObject { Id = _objects.Count == 0 ? 1 : _objects.Keys.Max() + 1 };
                o.Info[(int)SceneEnum.ObjectInfo.TYPE] = ((int)type).ToString();
                _objects[o.Id] = o;
                Changed();
                return o;
            }
        }

        private SceneObject Copy(SceneObject source)
        {
            SceneObject o = NewObject(SceneEnum.ObjectType.STANDARD);
            foreach (string line in ObjectLines(source))
            {
                int eq = line.IndexOf('=');
                SetObjectKey(o, line.Substring(0, eq), Unescape(line.Substring(eq + 1)), 0);
            }
            return o;
        }

        private static void SetArticle(SceneObject o, string catalogFileName, string articleRef, int handingType)
        {
            o.Info[(int)SceneEnum.ObjectInfo.CATALOGFILENAME] = catalogFileName ?? string.Empty;
            o.Info[(int)SceneEnum.ObjectInfo.CATALOGNAME] = System.IO.Path.GetFileNameWithoutExtension(catalogFileName ?? string.Empty);
            o.Info[(int)SceneEnum.ObjectInfo.REF] = articleRef;
            o.Info[(int)SceneEnum.ObjectInfo.HANDINGTYPE] = handingType.ToString();
        }

        /// <summary>Places a catalog article at a point of the scene (in the reference frame); it becomes the active object.</summary>
        public int EditPlaceObject(string catalogFileName, string articleRef, int handingType, int width, int depth, int height, int x, int y, int altitude, int altitudeType, double oxyAngle, bool opened, bool percussion, bool pool)
        {
            if (string.IsNullOrEmpty(articleRef) || width < 0 || depth < 0 || height < 0)
                return -1;
            SceneObject o = NewObject(SceneEnum.ObjectType.STANDARD);
            SetArticle(o, catalogFileName, articleRef, handingType);
            o.Info[(int)SceneEnum.ObjectInfo.DIMX] = width.ToString();
            o.Info[(int)SceneEnum.ObjectInfo.DIMY] = depth.ToString();
            o.Info[(int)SceneEnum.ObjectInfo.DIMZ] = height.ToString();
            o.Info[(int)SceneEnum.ObjectInfo.ISOPEN] = opened ? "1" : "0";
            o.Info[(int)SceneEnum.ObjectInfo.ISINPOOL] = pool ? "1" : "0";
            ObjectSetInfo(o.Id, x.ToString(), SceneEnum.ObjectInfo.POSX);
            ObjectSetInfo(o.Id, y.ToString(), SceneEnum.ObjectInfo.POSY);
            ObjectSetInfo(o.Id, (altitudeType == (int)SceneEnum.AltitudeType.UNDER ? altitude - height : altitude).ToString(), SceneEnum.ObjectInfo.POSZ);
            ObjectSetInfo(o.Id, Format(oxyAngle), SceneEnum.ObjectInfo.ANGLEXY);
            SetActiveObject(o.Id);
            return o.Id;
        }

        public int EditPlaceObjectPixel(string catalogFileName, string articleRef, int handingType, int width, int depth, int height, int imageResX, int imageResY, int pixelX, int pixelY, int altitude, int altitudeType, double oxyAngle, bool opened, bool percussion, bool pool)
        {
            double[] p = ToScene(Window(), imageResX, imageResY, pixelX, pixelY);
            return p == null ? -1 : EditPlaceObject(catalogFileName, articleRef, handingType, width, depth, height, (int)Math.Round(p[0]), (int)Math.Round(p[1]), altitude, altitudeType, oxyAngle, opened, percussion, pool);
        }

        /// <summary>Places an object from a line of an objects list (FileExportObjectsList); links in the line are dropped.</summary>
        public int EditPlaceObjectFromLine(string line)
        {
            SceneObject o = PlaceLines(new[] { line }).FirstOrDefault();
            return o == null ? -1 : o.Id;
        }

        public int EditPlaceOpenObject(string supplierId, string articleRef, int handingType, string designation, string description, double unitPurchasePrice, double unitSalesPrice, int vatIncluded, double quantity, int headingRank)
        {
            if (string.IsNullOrEmpty(articleRef) || quantity <= 0)
                return -1;
            SceneObject o = NewObject(SceneEnum.ObjectType.OPEN);
            SetArticle(o, string.Empty, articleRef, handingType);
            o.Info[(int)SceneEnum.ObjectInfo.SUPPLIERID] = supplierId ?? string.Empty;
            o.Info[(int)SceneEnum.ObjectInfo.NAME] = designation ?? string.Empty;
            o.Info[(int)SceneEnum.ObjectInfo.DESCRIPTION] = description ?? string.Empty;
            o.Info[(int)SceneEnum.ObjectInfo.BASEPRICE] = Format(unitPurchasePrice);
            o.Info[(int)SceneEnum.ObjectInfo.PRICE] = Format(unitSalesPrice);
            o.Info[(int)SceneEnum.ObjectInfo.PRICETYPE] = vatIncluded.ToString();
            o.Info[(int)SceneEnum.ObjectInfo.QUANTITY] = Format(quantity);
            o.Info[(int)SceneEnum.ObjectInfo.HEADINGRANK] = headingRank.ToString();
            return o.Id;
        }

        public int EditPlaceDimensions(int dimensionType, int depthLevel, int dimensionViewMode, string shapePointsList)
        {
            if (ParsePoints(shapePointsList).Count < 2)
                return -1;
            SceneObject o = NewObject(dimensionType == (int)SceneEnum.DimensionType.ANGULAR ? SceneEnum.ObjectType.ANGULARDIMENSION
                : dimensionType == (int)SceneEnum.DimensionType.RADIUS ? SceneEnum.ObjectType.RADIUSDIMENSION : SceneEnum.ObjectType.LINEARDIMENSION);
            o.Info[(int)SceneEnum.ObjectInfo.SUBTYPE] = dimensionType.ToString();
            o.Info[(int)SceneEnum.ObjectInfo.COMPONENTLEVEL] = depthLevel.ToString();
            o.Shape = shapePointsList;
            return o.Id;
        }

        public int EditPlaceText(string text, int charHeight, int backgroundColor, int foregroundColor, SceneEnum.ViewType viewType, int hostId, SceneEnum.TextPositionInHost textPositionInHost, int x, int y, double angle, bool centered)
        {
            if (string.IsNullOrEmpty(text) || charHeight <= 0 || (hostId > 0 && Find(hostId) == null))
                return -1;
            SceneObject o = NewObject(SceneEnum.ObjectType.TEXT);
            o.Info[(int)SceneEnum.ObjectInfo.NAME] = text;
            o.Info[(int)SceneEnum.ObjectInfo.FONT_SIZE] = charHeight.ToString();
            o.Info[(int)SceneEnum.ObjectInfo.DIMX] = (text.Length * charHeight).ToString();
            o.Info[(int)SceneEnum.ObjectInfo.DIMY] = charHeight.ToString();
            o.HostId = Math.Max(hostId, 0);
            ObjectSetInfo(o.Id, (centered ? x - text.Length * charHeight / 2 : x).ToString(), SceneEnum.ObjectInfo.POSX);
            ObjectSetInfo(o.Id, y.ToString(), SceneEnum.ObjectInfo.POSY);
            ObjectSetInfo(o.Id, Format(angle), SceneEnum.ObjectInfo.ANGLEXY);
            return o.Id;
        }

        /// <summary>Places one wall per segment of the points; answers the first wall's id.</summary>
        public int EditPlaceWalls(int thickness, int height, string shapePointsList)
        {
            List<double[]> points = ParsePoints(shapePointsList);
            if (points.Count < 2 || thickness <= 0 || height <= 0)
                return -1;
            int first = 0;
            for (int i = 1; i < points.Count; i++)
            {
                double dx = points[i][0] - points[i - 1][0], dy = points[i][1] - points[i - 1][1];
                SceneObject wall = NewObject(SceneEnum.ObjectType.WALL);
                wall.Info[(int)SceneEnum.ObjectInfo.POSX] = Format(points[i - 1][0]);
                wall.Info[(int)SceneEnum.ObjectInfo.POSY] = Format(points[i - 1][1]);
                wall.Info[(int)SceneEnum.ObjectInfo.DIMX] = Format(Math.Sqrt(dx * dx + dy * dy));
                wall.Info[(int)SceneEnum.ObjectInfo.DIMY] = thickness.ToString();
                wall.Info[(int)SceneEnum.ObjectInfo.DIMZ] = height.ToString();
                wall.Info[(int)SceneEnum.ObjectInfo.ANGLEXY] = Format(Math.Atan2(dy, dx) * 180 / Math.PI);
                if (first == 0)
                    first = wall.Id;
            }
            return first;
        }

        /// <summary>Places an elevation symbol in front of the objects, turned as the given object.</summary>
        public int EditPlaceElevationSymbolFromObjectIdList(string objectIdList, int objectIdForAngle, int addedDepth)
        {
            double[] box = Bounds(ObjectsOf(ParseIds(objectIdList)));
            if (box == null)
                return -1;
            SceneObject o = NewObject(SceneEnum.ObjectType.ELEVATIONSYMBOL);
            o.Info[(int)SceneEnum.ObjectInfo.POSX] = Format((box[0] + box[2]) / 2);
            o.Info[(int)SceneEnum.ObjectInfo.POSY] = Format(box[1] - addedDepth);
            SceneObject turned = Find(objectIdForAngle);
            o.Info[(int)SceneEnum.ObjectInfo.ANGLEXY] = turned == null ? "0" : turned.Get(SceneEnum.ObjectInfo.ANGLEXY);
            return o.Id;
        }

        /// <summary>Places a linear article (plinth, worktop...) along the front of the selection.</summary>
        public bool EditPlaceLinearObject(string catalogFileName, string articleRef, string finishesList, bool place)
        {
            double[] box = Bounds(ObjectsOf(_selection));
            if (box == null || string.IsNullOrEmpty(articleRef))
                return false;
            if (!place)
                return true;
            SceneObject o = NewObject(SceneEnum.ObjectType.LINEAR);
            SetArticle(o, catalogFileName, articleRef, 0);
            o.Finishes = finishesList ?? string.Empty;
            o.Shape = Points(new[] { new[] { box[0], box[1] }, new[] { box[2], box[1] } });
            o.Info[(int)SceneEnum.ObjectInfo.LENGTH] = Format(box[2] - box[0]);
            return true;
        }
        #endregion

        #region object infos and links
        public int ObjectGetInfoAsLong(int objectId, SceneEnum.ObjectInfo infoType)
        {
            SceneObject o = Find(objectId);
            double value;
            string text = o == null ? null : InfoOf(o, infoType);
            if (text != null && bool.TryParse(text, out bool flag))
                return flag ? 1 : 0;
            return text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? (int)Math.Round(value) : -1;
        }

        public string ObjectGetKeywordInfo(int objectId, string keyword)
        {
            SceneObject o = Find(objectId);
            string value;
            return o != null && keyword != null && o.Keywords.TryGetValue(keyword, out value) ? value : string.Empty;
        }

        public bool ObjectSetKeywordInfo(int objectId, string value, string keyword)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(keyword))
                return false;
            o.Keywords[keyword] = value ?? string.Empty;
            return Changed();
        }

        /// <summary>A custom info; with no key, all of them as XML &lt;CustomInfos&gt;&lt;CustomInfo Key="..."&gt;value...</summary>
        public string ObjectGetCustomInfo(int objectId, string infoKey)
        {
            SceneObject o = Find(objectId);
            return o == null ? string.Empty : CustomInfo(o.Custom, infoKey);
        }

        private static string CustomInfo(Dictionary<string, string> custom, string infoKey)
        {
            string value;
            if (!string.IsNullOrEmpty(infoKey))
                return custom.TryGetValue(infoKey, out value) ? value : string.Empty;
            return "<CustomInfos>" + string.Concat(custom.Select(c => string.Format("<CustomInfo Key=\"{0}\">{1}</CustomInfo>", SecurityElement.Escape(c.Key), SecurityElement.Escape(c.Value)))) + "</CustomInfos>";
        }

        public bool ObjectSetCustomInfo(int objectId, string value, string infoKey)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(infoKey))
                return false;
            o.Custom[infoKey] = value ?? string.Empty;
            return Changed();
        }

        public string ObjectGetScript(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? string.Empty : o.Script;
        }

        public bool ObjectSetScript(int objectId, string script)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return false;
            o.Script = script ?? string.Empty;
            return Changed();
        }

        /// <summary>Adds or replaces values in the script: each "name=value" (or "name:=value") line of the update.</summary>
        public bool ObjectUpdateScript(int objectId, string script)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(script))
                return false;
            List<string> lines = o.Script.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (string update in script.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string name = update.Split(new[] { ":=", "=" }, 2, StringSplitOptions.None)[0].Trim();
                int index = lines.FindIndex(l => l.Split(new[] { ":=", "=" }, 2, StringSplitOptions.None)[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
                if (index >= 0) lines[index] = update; else lines.Add(update);
            }
            o.Script = string.Join("\r\n", lines);
            return Changed();
        }

        /// <summary>The parent's id, 0 without parent, -1 for an unknown object.</summary>
        public int ObjectGetParentId(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? -1 : o.ParentId;
        }

        public int ObjectGetHostId(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? -1 : o.HostId;
        }

        /// <summary>Components of an object (and their components when allLevels).</summary>
        private List<SceneObject> Children(SceneObject o, bool allLevels)
        {
            List<SceneObject> children = Objects.Where(c => c.ParentId == o.Id).ToList();
            return allLevels ? children.SelectMany(c => new[] { c }.Concat(Children(c, true))).ToList() : children;
        }

        /// <summary>Objects hosted by an object (and their components when allLevels).</summary>
        private List<SceneObject> Hosted(SceneObject o, bool allLevels)
        {
            List<SceneObject> hosted = Objects.Where(c => c.HostId == o.Id).ToList();
            return allLevels ? hosted.SelectMany(c => new[] { c }.Concat(Children(c, true))).ToList() : hosted;
        }

        /// <summary>Every object below this one through parent and host links.</summary>
        internal List<SceneObject> Descendants(SceneObject o)
        {
            List<SceneObject> below = Objects.Where(c => (c.ParentId == o.Id || c.HostId == o.Id) && c.Id != o.Id).ToList();
            return below.Concat(below.SelectMany(Descendants)).Distinct().ToList();
        }

        private static int Count(SceneObject o, Func<SceneObject, List<SceneObject>> list)
        {
            return o == null ? -1 : list(o).Count;
        }

        private static int Ranked(SceneObject o, int rank, Func<SceneObject, List<SceneObject>> list)
        {
            List<SceneObject> items = o == null ? null : list(o);
            return items != null && rank >= 0 && rank < items.Count ? items[rank].Id : -1;
        }

        public int ObjectGetChildrenNb(int objectId, bool allComponentLevels) { return Count(Find(objectId), o => Children(o, allComponentLevels)); }
        public int ObjectGetChildId(int objectId, int childRank, bool allComponentLevels) { return Ranked(Find(objectId), childRank, o => Children(o, allComponentLevels)); }
        public int ObjectGetHostedNb(int objectId, bool allComponentLevels) { return Count(Find(objectId), o => Hosted(o, allComponentLevels)); }
        public int ObjectGetHostedId(int objectId, int hostedRank, bool allComponentLevels) { return Ranked(Find(objectId), hostedRank, o => Hosted(o, allComponentLevels)); }

        private int _sceneEventMask = (int)SceneEnum.ObjectEventMask.ALL;

        public int ObjectGetEventMask(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? -1 : o.EventMask;
        }

        /// <summary>Sets an object's event mask; answers the mask before the change.</summary>
        public int ObjectSetEventMask(int objectId, int eventMask)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return -1;
            int before = o.EventMask;
            o.EventMask = eventMask;
            return before;
        }

        public int SceneGetEventMask()
        {
            return _sceneEventMask;
        }

        public SceneEnum.ObjectEventMask SceneSetEventMask(SceneEnum.ObjectEventMask eventMask)
        {
            int before = _sceneEventMask;
            _sceneEventMask = (int)eventMask;
            return (SceneEnum.ObjectEventMask)before;
        }

        public string ObjectGetVarString(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? string.Empty : o.VarString;
        }

        /// <summary>VarString: "name:=value|name:=value" (values may be double-quoted).</summary>
        public string ObjectGetVarStringItem(int objectId, string varStringItemName)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(varStringItemName))
                return string.Empty;
            string item = o.VarString.Split('|').FirstOrDefault(i => VarName(i).Equals(varStringItemName.Trim(), StringComparison.OrdinalIgnoreCase));
            return item == null ? string.Empty : item.Substring(item.IndexOf(":=") + 2).Trim().Trim('"');
        }

        private static string VarName(string item)
        {
            int at = item.IndexOf(":=");
            return at < 0 ? string.Empty : item.Substring(0, at).Trim();
        }

        public bool ObjectSetVarStringItem(int objectId, string value, string varStringItemName)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(varStringItemName))
                return false;
            List<string> items = o.VarString.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string item = varStringItemName.Trim() + ":=" + (value ?? string.Empty);
            int index = items.FindIndex(i => VarName(i).Equals(varStringItemName.Trim(), StringComparison.OrdinalIgnoreCase));
            if (index >= 0) items[index] = item; else items.Add(item);
            o.VarString = string.Join("|", items);
            return Changed();
        }

        /// <summary>The object's XML string (info XML_STRING): &lt;Object&gt;&lt;Item&gt;value&lt;/Item&gt;...&lt;/Object&gt;.</summary>
        public string ObjectGetXmlString(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? string.Empty : o.Get(SceneEnum.ObjectInfo.XML_STRING);
        }

        private XmlDocument Xml(SceneObject o)
        {
            XmlDocument xml = new XmlDocument();
            string text = o.Get(SceneEnum.ObjectInfo.XML_STRING);
            xml.LoadXml(string.IsNullOrEmpty(text) ? "<Object/>" : text);
            return xml;
        }

        public string ObjectGetXmlStringItem(int objectId, string itemName)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(itemName))
                return string.Empty;
            XmlNode node = Xml(o).DocumentElement.SelectSingleNode(itemName);
            return node == null ? string.Empty : node.InnerText;
        }

        public bool ObjectSetXmlStringItem(int objectId, string value, string itemName)
        {
            SceneObject o = Find(objectId);
            if (o == null || string.IsNullOrEmpty(itemName))
                return false;
            XmlDocument xml = Xml(o);
            XmlNode node = xml.DocumentElement.SelectSingleNode(itemName) ?? xml.DocumentElement.AppendChild(xml.CreateElement(itemName));
            node.InnerText = value ?? string.Empty;
            o.Info[(int)SceneEnum.ObjectInfo.XML_STRING] = xml.OuterXml;
            return Changed();
        }

        public string ObjectGetShape(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? string.Empty : Points(Outline(o));
        }

        public bool ObjectSetShape(int objectId, string shapePointsList)
        {
            SceneObject o = Find(objectId);
            if (o == null || ParsePoints(shapePointsList).Count < 2)
                return false;
            o.Shape = shapePointsList;
            return Changed();
        }

        /// <summary>Segment n of a linear object's shape, "X1,Y1,0;X2,Y2,0".</summary>
        public string ObjectGetLinearPlacementShape(int objectId, int shapeNumber)
        {
            SceneObject o = Find(objectId);
            List<double[]> points = o == null ? new List<double[]>() : Outline(o);
            return shapeNumber >= 0 && shapeNumber + 1 < points.Count ? Points(points.Skip(shapeNumber).Take(2)) : string.Empty;
        }

        public bool ObjectRestoreDescription(int objectId)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return false;
            o.Info.Remove((int)SceneEnum.ObjectInfo.DESCRIPTION);
            return Changed();
        }

        private bool ObjectRequest(int objectId, string name)
        {
            return Find(objectId) != null && Request(name + " " + objectId);
        }

        public bool ObjectWizard(int objectId) { return ObjectRequest(objectId, "ObjectWizard"); }
        public bool ObjectRebuild(int objectId) { return ObjectRequest(objectId, "ObjectRebuild"); }
        public bool ObjectUpdatePrices(int objectId) { return ObjectRequest(objectId, "ObjectUpdatePrices"); }
        public bool ObjectUpdateAutomaticArticle(int objectId) { return ObjectRequest(objectId, "ObjectUpdateAutomaticArticle"); }
        public bool ObjectExecuteElevationMagneticPointsPositioning(int objectId) { return ObjectRequest(objectId, "ObjectExecuteElevationMagneticPointsPositioning"); }
        public bool SceneBuild() { return Request("SceneBuild"); }
        public bool SceneUpdatePrices() { return Request("SceneUpdatePrices"); }
        public bool SceneUpdateHeadings() { return Request("SceneUpdateHeadings"); }

        /// <summary>Type of a keyword over the scene and its objects: 1 numeric, 0 text, -1 unknown.</summary>
        public int GetKeywordType(string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
                return -1;
            string value;
            List<string> values = Objects.Where(o => o.Keywords.ContainsKey(keyword)).Select(o => o.Keywords[keyword]).ToList();
            if (_sceneInfo.TryGetValue("KEYWORD." + keyword.ToUpperInvariant(), out value))
                values.Add(value);
            if (values.Count == 0)
                return -1;
            return values.All(v => double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out _)) ? 1 : 0;
        }
        #endregion

        #region finishes
        /// <summary>Finishes config: "TYPE1,TYPE2,...; FINISH1,FINISH2,..." (the finish of each type at the same position).</summary>
        private static bool ParseFinishes(string config, out List<string> types, out List<string> finishes)
        {
            types = new List<string>();
            finishes = new List<string>();
            int at = (config ?? string.Empty).IndexOf(';');
            if (at < 0)
                return false;
            types = config.Substring(0, at).Split(',').Select(t => t.Trim()).ToList();
            finishes = config.Substring(at + 1).TrimStart(';', ' ').Split(',').Select(f => f.Trim()).ToList();
            return true;
        }

        private static string ModifyFinishes(string config, int modifiedLineRank, int newFinish)
        {
            List<string> types, finishes;
            if (!ParseFinishes(config, out types, out finishes) || modifiedLineRank < 0 || modifiedLineRank >= types.Count)
                return string.Empty;
            while (finishes.Count < types.Count)
                finishes.Add(string.Empty);
            finishes[modifiedLineRank] = newFinish.ToString();
            return string.Join(",", types) + "; " + string.Join(",", finishes);
        }

        public string ObjectGetFinishesConfig(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? string.Empty : o.Finishes;
        }

        public bool ObjectSetFinishesConfig(int objectId, string finishesList)
        {
            SceneObject o = Find(objectId);
            if (o == null || !ParseFinishes(finishesList, out _, out _))
                return false;
            o.Finishes = finishesList;
            return Changed();
        }

        public string ObjectModifyFinishesConfig(int objectId, int modifiedLineRank, int newFinish, bool modify)
        {
            SceneObject o = Find(objectId);
            string config = o == null ? string.Empty : ModifyFinishes(o.Finishes, modifiedLineRank, newFinish);
            if (modify && config.Length > 0)
                ObjectSetFinishesConfig(objectId, config);
            return config;
        }

        public string ObjectGetFinishCodeForFinishType(int objectId, int finishType)
        {
            List<string> types, finishes;
            SceneObject o = Find(objectId);
            return o != null && ParseFinishes(o.Finishes, out types, out finishes) && finishType >= 0 && finishType < finishes.Count ? finishes[finishType] : string.Empty;
        }

        /// <summary>"Name\tCode" of a finish of the session's catalog: the line finishPos of cluster finishTypePos of MODELFINISHES.</summary>
        public string ObjectGetFinishCodeAndName(int objectId, int finishTypePos, int finishPos)
        {
            if (Find(objectId) == null)
                return string.Empty;
            CatalogDoc catalog = _session.Catalog;
            string code = catalog.TableGetLineInfo(CatalogEnum.TableId.MODELFINISHES, finishTypePos, finishPos, 0);
            return code.Length == 0 ? string.Empty : catalog.TableGetItemInfo(CatalogEnum.TableId.MODELFINISHES, finishTypePos, finishPos, (int)CatalogEnum.ItemInfo.NAME) + "\t" + code;
        }

        public string GenericGetFinishesConfig(int genericRank)
        {
            return ListGet("GENERIC", genericRank, "FINISHES");
        }

        public bool GenericSetFinishesConfig(int genericRank, string finishesList)
        {
            return genericRank < SceneGetGenericsNb() && ParseFinishes(finishesList, out _, out _) && ListSet("GENERIC", genericRank, "FINISHES", finishesList);
        }

        public string GenericModifyFinishesConfig(int genericRank, string finishesList, int modifiedLineRank, int newFinish, bool modify)
        {
            string config = ModifyFinishes(string.IsNullOrEmpty(finishesList) ? GenericGetFinishesConfig(genericRank) : finishesList, modifiedLineRank, newFinish);
            if (modify && config.Length > 0)
                GenericSetFinishesConfig(genericRank, config);
            return config;
        }
        #endregion

        #region scene infos, generics, shapes
        /// <summary>The items of a ranked list kept in the scene infos as LIST.rank.FIELD.</summary>
        private List<Dictionary<string, string>> GetList(string list)
        {
            SortedDictionary<int, Dictionary<string, string>> items = new SortedDictionary<int, Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> info in _sceneInfo)
            {
                string[] parts = info.Key.Split(new[] { '.' }, 3);
                int rank;
                if (parts.Length == 3 && parts[0] == list && int.TryParse(parts[1], out rank))
                {
                    if (!items.ContainsKey(rank))
                        items[rank] = new Dictionary<string, string>();
                    items[rank][parts[2]] = info.Value;
                }
            }
            return items.Values.ToList();
        }

        private void SetList(string list, List<Dictionary<string, string>> items)
        {
            foreach (string key in _sceneInfo.Keys.Where(k => k.StartsWith(list + ".")).ToList())
                _sceneInfo.Remove(key);
            for (int rank = 0; rank < items.Count; rank++)
                foreach (KeyValuePair<string, string> field in items[rank])
                    _sceneInfo[string.Format("{0}.{1}.{2}", list, rank, field.Key)] = field.Value;
        }

        private string ListGet(string list, int rank, string field)
        {
            string value;
            List<Dictionary<string, string>> items = GetList(list);
            return rank >= 0 && rank < items.Count && items[rank].TryGetValue(field, out value) ? value : string.Empty;
        }

        private bool ListSet(string list, int rank, string field, string value)
        {
            if (rank < 0)
                return false;
            List<Dictionary<string, string>> items = GetList(list);
            while (items.Count <= rank)
                items.Add(new Dictionary<string, string>());
            items[rank][field] = value ?? string.Empty;
            SetList(list, items);
            return Changed();
        }

        private bool ListInsert(string list, int rank, string field, string value)
        {
            List<Dictionary<string, string>> items = GetList(list);
            if (rank < 0 || rank > items.Count || string.IsNullOrEmpty(value))
                return false;
            items.Insert(rank, new Dictionary<string, string> { { field, value } });
            SetList(list, items);
            return Changed();
        }

        private bool ListDelete(string list, int rank)
        {
            List<Dictionary<string, string>> items = GetList(list);
            if (rank < 0 || rank >= items.Count)
                return false;
            items.RemoveAt(rank);
            SetList(list, items);
            return Changed();
        }

        public string SceneGetInfo(SceneEnum.SceneInfo infoType)
        {
            string value;
            if (_sceneInfo.TryGetValue(infoType.ToString(), out value))
                return value;
            return infoType == SceneEnum.SceneInfo.LANGUAGECODE ? _session.Language : string.Empty;
        }

        /// <summary>Sets a scene info; the file name is read-only (FileSave sets it).</summary>
        public bool SceneSetInfo(string value, SceneEnum.SceneInfo infoType)
        {
            if (infoType == SceneEnum.SceneInfo.FILENAMEWITHPATH || !Enum.IsDefined(typeof(SceneEnum.SceneInfo), infoType))
                return false;
            _sceneInfo[infoType.ToString()] = value ?? string.Empty;
            return infoType == SceneEnum.SceneInfo.MODIFIED || Changed();
        }

        public string SceneGetKeywordInfo(string keyword)
        {
            string value;
            return keyword != null && _sceneInfo.TryGetValue("KEYWORD." + keyword.ToUpperInvariant(), out value) ? value : string.Empty;
        }

        public bool SceneSetKeywordInfo(string value, string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
                return false;
            _sceneInfo["KEYWORD." + keyword.ToUpperInvariant()] = value ?? string.Empty;
            return Changed();
        }

        public string SceneGetCustomInfo(string infoKey)
        {
            return CustomInfo(_sceneCustom, infoKey);
        }

        public bool SceneSetCustomInfo(string value, string infoKey)
        {
            if (string.IsNullOrEmpty(infoKey))
                return false;
            _sceneCustom[infoKey] = value ?? string.Empty;
            return Changed();
        }

        /// <summary>Increments per unit of the scene (SceneInfo UNITDIVISIONSNB, 1 when unset).</summary>
        private double Divisions()
        {
            double divisions;
            return double.TryParse(SceneGetInfo(SceneEnum.SceneInfo.UNITDIVISIONSNB), NumberStyles.Float, CultureInfo.InvariantCulture, out divisions) && divisions > 0 ? divisions : 1;
        }

        public int SceneValueToIncrements(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (int)Math.Round(number * Divisions()) : -1;
        }

        public string SceneIncrementsToValue(int incrementsNumber)
        {
            return Format(incrementsNumber / Divisions());
        }

        public int ObjectValueToIncrements(int objectId, string value)
        {
            return Find(objectId) == null ? -1 : SceneValueToIncrements(value);
        }

        public string ObjectIncrementsToValue(int objectId, int incrementsNumber)
        {
            return Find(objectId) == null ? string.Empty : SceneIncrementsToValue(incrementsNumber);
        }

        /// <summary>Sets the reference point in which positions are read and written (0,0,0,0 resets it).</summary>
        public bool SceneSetReference(int x, int y, int z, double oxyAngle)
        {
            _reference = new double[] { x, y, z, oxyAngle };
            return true;
        }

        public bool SceneSetReferenceFromObject(int objectId, bool useZ)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return false;
            _reference = new[] { o.Number(SceneEnum.ObjectInfo.POSX), o.Number(SceneEnum.ObjectInfo.POSY), useZ ? o.Number(SceneEnum.ObjectInfo.POSZ) : 0, o.Number(SceneEnum.ObjectInfo.ANGLEXY) };
            return true;
        }

        public int SceneGetGenericsNb() { return GetList("GENERIC").Count; }
        public bool SceneAddGeneric(string catalogFileName) { return ListInsert("GENERIC", SceneGetGenericsNb(), "FILE", catalogFileName); }
        public bool SceneInsertGeneric(int genericRank, string catalogFileName) { return ListInsert("GENERIC", genericRank, "FILE", catalogFileName); }
        public bool SceneDeleteGeneric(int genericRank) { return ListDelete("GENERIC", genericRank); }
        public string GenericGetCatalogFileName(int genericRank) { return ListGet("GENERIC", genericRank, "FILE"); }

        public bool GenericSetCatalogFileName(int genericRank, string catalogFileName)
        {
            return genericRank < SceneGetGenericsNb() && !string.IsNullOrEmpty(catalogFileName) && ListSet("GENERIC", genericRank, "FILE", catalogFileName);
        }

        /// <summary>Points every object of one catalog at another; answers the number of objects changed.</summary>
        public int SceneChangeCatalog(string catalogFileNameOld, string catalogFileNameNew)
        {
            if (string.IsNullOrEmpty(catalogFileNameOld) || string.IsNullOrEmpty(catalogFileNameNew))
                return -1;
            List<SceneObject> changed = Objects.Where(o => o.Get(SceneEnum.ObjectInfo.CATALOGFILENAME).Equals(catalogFileNameOld, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (SceneObject o in changed)
                SetArticle(o, catalogFileNameNew, o.Get(SceneEnum.ObjectInfo.REF), (int)o.Number(SceneEnum.ObjectInfo.HANDINGTYPE));
            if (changed.Count > 0)
                Changed();
            return changed.Count;
        }

        public int SceneGetShapesNb() { return GetList("SHAPE").Count; }
        public string SceneGetShape(int shapeRank) { return ListGet("SHAPE", shapeRank, "POINTS"); }
        public bool SceneDeleteShape(int shapeRank) { return ListDelete("SHAPE", shapeRank); }

        public bool SceneAddShape(string shapePointsList)
        {
            return ParsePoints(shapePointsList).Count >= 2 && ListInsert("SHAPE", SceneGetShapesNb(), "POINTS", shapePointsList);
        }

        public bool SceneSetShape(int shapeRank, string shapePointsList)
        {
            return shapeRank < SceneGetShapesNb() && ParsePoints(shapePointsList).Count >= 2 && ListSet("SHAPE", shapeRank, "POINTS", shapePointsList);
        }

        public bool SceneDeleteAllShapes()
        {
            SetList("SHAPE", new List<Dictionary<string, string>>());
            _sceneInfo.Remove("ACTIVESHAPE");
            return Changed();
        }

        public int SceneGetActiveShapeRank()
        {
            int rank;
            return int.TryParse(_sceneInfo.TryGetValue("ACTIVESHAPE", out string value) ? value : null, out rank) && rank < SceneGetShapesNb() ? rank : -1;
        }

        public bool SceneSetActiveShapeRank(int shapeRank)
        {
            if (shapeRank < 0 || shapeRank >= SceneGetShapesNb())
                return false;
            _sceneInfo["ACTIVESHAPE"] = shapeRank.ToString();
            return true;
        }

        /// <summary>Loads a layer set: the file must hold a [LayersSetName] section.</summary>
        public bool LayersSetLoad(string layersFileName, string layersSetName)
        {
            if (string.IsNullOrEmpty(layersFileName) || !System.IO.File.Exists(layersFileName) || string.IsNullOrEmpty(layersSetName)
                || !System.IO.File.ReadAllLines(layersFileName).Any(l => l.Trim().Equals("[" + layersSetName + "]", StringComparison.OrdinalIgnoreCase)))
                return false;
            _sceneInfo[SceneEnum.SceneInfo.LAYERSET_NAME.ToString()] = layersSetName;
            return Request("LayersSetLoad " + layersSetName);
        }
        #endregion
    }
}
