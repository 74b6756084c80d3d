/*
 * Stand-in for the host program's native side (not the host itself): the scene's geometry, files
 * and pictures. The plan view maps scene units to pixels with one scale, centred, Y upwards; the
 * window is the last zoom or the scene fitted with a 5% margin. An image export draws the outlines
 * of the objects (plan, or front elevation in the elevation view modes) on the background colour
 * "R,G,B" (or #RRGGBB; empty: white) at the requested size; the format comes from the extension
 * (.bmp .png .jpg .jpeg .gif .tif .tiff). FileExport3D writes a Wavefront OBJ of the objects' boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace ALVIMEX.SDK
{
    public partial class SceneDoc
    {
        #region geometry
        /// <summary>Points of "X,Y,P;X,Y,P;..." (P optional); empty when the text is not such a list.</summary>
        internal static List<double[]> ParsePoints(string list)
        {
            List<double[]> points = new List<double[]>();
            foreach (string item in (list ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split(',');
                double x, y;
                if (parts.Length < 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    return new List<double[]>();
                points.Add(new[] { x, y });
            }
            return points;
        }

        internal static string Points(IEnumerable<double[]> points)
        {
            return string.Join(";", points.Select(p => Format(p[0]) + "," + Format(p[1]) + ",0"));
        }

        internal static List<double[]> Box(double x, double y, double width, double depth, double angle)
        {
            double a = angle * Math.PI / 180;
            return new[] { new[] { 0.0, 0 }, new[] { width, 0 }, new[] { width, depth }, new[] { 0.0, depth } }
                .Select(p => new[] { x + p[0] * Math.Cos(a) - p[1] * Math.Sin(a), y + p[0] * Math.Sin(a) + p[1] * Math.Cos(a) }).ToList();
        }

        /// <summary>An object's outline on the plan: its SHAPE, else its turned rectangle.</summary>
        internal List<double[]> Outline(SceneObject o)
        {
            List<double[]> shape = ParsePoints(o.Shape);
            return shape.Count > 0 ? shape : Box(o.Number(SceneEnum.ObjectInfo.POSX), o.Number(SceneEnum.ObjectInfo.POSY), o.Number(SceneEnum.ObjectInfo.DIMX), o.Number(SceneEnum.ObjectInfo.DIMY), o.Number(SceneEnum.ObjectInfo.ANGLEXY));
        }

        /// <summary>The outline drawn in a view mode: the plan outline, or the front (X, Z) in the elevation modes.</summary>
        private List<double[]> Drawn(SceneObject o, SceneEnum.ViewMode mode)
        {
            if (mode != SceneEnum.ViewMode.VECTELEVATION && mode != SceneEnum.ViewMode.VECTREALELEVATION)
                return Outline(o);
            double[] box = BoundsOf(new[] { Outline(o) });
            double z = o.Number(SceneEnum.ObjectInfo.POSZ), h = o.Number(SceneEnum.ObjectInfo.DIMZ);
            return new List<double[]> { new[] { box[0], z }, new[] { box[2], z }, new[] { box[2], z + h }, new[] { box[0], z + h } };
        }

        private static double[] BoundsOf(IEnumerable<List<double[]>> outlines)
        {
            List<double[]> points = outlines.SelectMany(p => p).ToList();
            return points.Count == 0 ? null : new[] { points.Min(p => p[0]), points.Min(p => p[1]), points.Max(p => p[0]), points.Max(p => p[1]) };
        }

        internal double[] Bounds(IEnumerable<SceneObject> objects)
        {
            return BoundsOf(objects.Select(Outline));
        }

        /// <summary>A window around the box with a 5% margin; with no box, the scene's size (DIMX, DIMY) or 1000 x 1000.</summary>
        private double[] Fitted(double[] box)
        {
            if (box == null)
            {
                double w, d;
                bool sized = double.TryParse(SceneGetInfo(SceneEnum.SceneInfo.DIMX), NumberStyles.Float, CultureInfo.InvariantCulture, out w) & double.TryParse(SceneGetInfo(SceneEnum.SceneInfo.DIMY), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
                box = sized && w > 0 && d > 0 ? new[] { 0, 0, w, d } : new double[] { 0, 0, 1000, 1000 };
            }
            double mx = Math.Max((box[2] - box[0]) * 0.05, 1), my = Math.Max((box[3] - box[1]) * 0.05, 1);
            return new[] { box[0] - mx, box[1] - my, box[2] + mx, box[3] + my };
        }

        private static double Scale(double[] window, int resX, int resY)
        {
            return Math.Min(resX / (window[2] - window[0]), resY / (window[3] - window[1]));
        }

        private static PointF ToPixel(double[] window, int resX, int resY, double x, double y)
        {
            double s = Scale(window, resX, resY);
            return new PointF((float)(resX / 2.0 + (x - (window[0] + window[2]) / 2) * s), (float)(resY / 2.0 - (y - (window[1] + window[3]) / 2) * s));
        }

        private static double[] ToScene(double[] window, int resX, int resY, int pixelX, int pixelY)
        {
            if (resX <= 0 || resY <= 0)
                return null;
            double s = Scale(window, resX, resY);
            return new[] { (window[0] + window[2]) / 2 + (pixelX - resX / 2.0) / s, (window[1] + window[3]) / 2 - (pixelY - resY / 2.0) / s };
        }

        private static List<double[]> Rotated(IEnumerable<double[]> points, double[] pivot, double angle)
        {
            double a = angle * Math.PI / 180;
            return points.Select(p => new[] { pivot[0] + (p[0] - pivot[0]) * Math.Cos(a) - (p[1] - pivot[1]) * Math.Sin(a), pivot[1] + (p[0] - pivot[0]) * Math.Sin(a) + (p[1] - pivot[1]) * Math.Cos(a) }).ToList();
        }

        internal static bool Contains(List<double[]> polygon, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
                if ((polygon[i][1] > y) != (polygon[j][1] > y) && x < (polygon[j][0] - polygon[i][0]) * (y - polygon[i][1]) / (polygon[j][1] - polygon[i][1]) + polygon[i][0])
                    inside = !inside;
            return inside;
        }

        /// <summary>Largest gap between the projections of two convex outlines on their edge normals (negative: they overlap).</summary>
        private static double Separation(List<double[]> a, List<double[]> b)
        {
            double gap = double.MinValue;
            foreach (List<double[]> polygon in new[] { a, b })
                for (int i = 0; i < polygon.Count; i++)
                {
                    double[] p = polygon[i], q = polygon[(i + 1) % polygon.Count];
                    double nx = q[1] - p[1], ny = p[0] - q[0], length = Math.Sqrt(nx * nx + ny * ny);
                    if (length == 0)
                        continue;
                    Func<double[], double> along = v => (v[0] * nx + v[1] * ny) / length;
                    gap = Math.Max(gap, Math.Max(b.Min(along) - a.Max(along), a.Min(along) - b.Max(along)));
                }
            return gap;
        }

        private static double SegmentDistance(double[] p, double[] a, double[] b)
        {
            double dx = b[0] - a[0], dy = b[1] - a[1], l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p[0] - a[0]) * dx + (p[1] - a[1]) * dy) / l2));
            return Math.Sqrt(Math.Pow(p[0] - a[0] - t * dx, 2) + Math.Pow(p[1] - a[1] - t * dy, 2));
        }

        /// <summary>Distance between two outlines on the plan (0 when they touch or overlap).</summary>
        private static double Distance(List<double[]> a, List<double[]> b)
        {
            if (Separation(a, b) <= 0)
                return 0;
            double best = double.MaxValue;
            foreach (List<double[]>[] pair in new[] { new[] { a, b }, new[] { b, a } })
                foreach (double[] p in pair[0])
                    for (int i = 0; i < pair[1].Count; i++)
                        best = Math.Min(best, SegmentDistance(p, pair[1][i], pair[1][(i + 1) % pair[1].Count]));
            return best;
        }

        private static bool OverlapInZ(SceneObject a, SceneObject b)
        {
            double za = a.Number(SceneEnum.ObjectInfo.POSZ), zb = b.Number(SceneEnum.ObjectInfo.POSZ);
            return za < zb + b.Number(SceneEnum.ObjectInfo.DIMZ) && zb < za + a.Number(SceneEnum.ObjectInfo.DIMZ);
        }

        public bool ObjectIsAgainstWall(int objectId, int wallId, int maxDistance)
        {
            SceneObject o = Find(objectId), wall = Find(wallId);
            return o != null && wall != null && IsType(wall, SceneEnum.ObjectType.WALL) && o != wall && Distance(Outline(o), Outline(wall)) <= maxDistance;
        }

        /// <summary>The objects (walls aside) within MaxDistance of the wall.</summary>
        public string ObjectsAgainstWallGetList(int wallId, int maxDistance)
        {
            SceneObject wall = Find(wallId);
            if (wall == null || !IsType(wall, SceneEnum.ObjectType.WALL))
                return string.Empty;
            return IdList(Objects.Where(o => !IsType(o, SceneEnum.ObjectType.WALL) && Distance(Outline(o), Outline(wall)) <= maxDistance).Select(o => o.Id));
        }

        /// <summary>The nearest wall within Gap; 0 for none.</summary>
        public int ObjectGetWallId(int objectId, int gap)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return -1;
            SceneObject wall = Objects.Where(w => w != o && IsType(w, SceneEnum.ObjectType.WALL)).OrderBy(w => Distance(Outline(o), Outline(w))).FirstOrDefault();
            return wall != null && Distance(Outline(o), Outline(wall)) <= gap ? wall.Id : 0;
        }

        public string ObjectGetOverlappingObjectsList(int objectId, bool altitudeTest)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return string.Empty;
            List<SceneObject> own = Descendants(o);
            return IdList(Objects.Where(other => other != o && !own.Contains(other) && Separation(Outline(o), Outline(other)) < -0.5 && (!altitudeTest || OverlapInZ(o, other))).Select(other => other.Id));
        }

        /// <summary>Objects touching this one on the plan without overlapping it; SnapDirection LEFT / RIGHT keeps those
        /// whose centre lies before / after it along its width; TextureFiltered keeps those of TEXTURE TextureRank.</summary>
        public string ObjectGetSnappedIdList(int objectId, int snapType, int snapDirection, bool textureFiltered, int textureRank, int flags)
        {
            SceneObject o = Find(objectId);
            if (o == null)
                return string.Empty;
            double a = o.Number(SceneEnum.ObjectInfo.ANGLEXY) * Math.PI / 180, width = o.Number(SceneEnum.ObjectInfo.DIMX);
            Func<SceneObject, double> across = other =>
            {
                double[] box = Bounds(new[] { other });
                return ((box[0] + box[2]) / 2 - o.Number(SceneEnum.ObjectInfo.POSX)) * Math.Cos(a) + ((box[1] + box[3]) / 2 - o.Number(SceneEnum.ObjectInfo.POSY)) * Math.Sin(a);
            };
            return IdList(Objects.Where(other => other != o && Distance(Outline(o), Outline(other)) <= 1 && Separation(Outline(o), Outline(other)) >= -0.5
                && (snapDirection != (int)SceneEnum.SnapDirection.LEFT || across(other) < 0)
                && (snapDirection != (int)SceneEnum.SnapDirection.RIGHT || across(other) > width)
                && (!textureFiltered || other.Get(SceneEnum.ObjectInfo.TEXTURE) == textureRank.ToString())).Select(other => other.Id));
        }

        /// <summary>Distance between two objects (with their components): on the plan (TOP, CURRENT), in height
        /// (ELEVATION) or in space (PERSPECTIVE); in increments, or in the scene's unit when Unit is not 0.</summary>
        public double ObjectGetDistanceFromObject(int objectId, bool withChildren, int objectIdFrom, bool withChildrenFrom, SceneEnum.ViewType viewType, int unit)
        {
            SceneObject to = Find(objectId), from = Find(objectIdFrom);
            if (to == null || from == null)
                return -1;
            List<SceneObject> a = new[] { to }.Concat(withChildren ? Children(to, true) : new List<SceneObject>()).ToList();
            List<SceneObject> b = new[] { from }.Concat(withChildrenFrom ? Children(from, true) : new List<SceneObject>()).ToList();
            double plan = a.SelectMany(x => b.Select(y => Distance(Outline(x), Outline(y)))).Min();
            double height = a.SelectMany(x => b.Select(y => Math.Max(0, Math.Max(
                x.Number(SceneEnum.ObjectInfo.POSZ) - y.Number(SceneEnum.ObjectInfo.POSZ) - y.Number(SceneEnum.ObjectInfo.DIMZ),
                y.Number(SceneEnum.ObjectInfo.POSZ) - x.Number(SceneEnum.ObjectInfo.POSZ) - x.Number(SceneEnum.ObjectInfo.DIMZ))))).Min();
            double distance = viewType == SceneEnum.ViewType.ELEVATION ? height : viewType == SceneEnum.ViewType.PERSPECTIVE ? Math.Sqrt(plan * plan + height * height) : plan;
            return unit == 0 ? distance : distance / Divisions();
        }
        #endregion

        #region pictures
        private static bool TryColor(string text, out Color color)
        {
            color = Color.White;
            if (string.IsNullOrWhiteSpace(text))
                return true;
            text = text.Trim();
            if (text.StartsWith("#") && text.Length == 7 && int.TryParse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb))
            {
                color = Color.FromArgb(rgb >> 16, (rgb >> 8) & 255, rgb & 255);
                return true;
            }
            int[] parts = text.Split(',', ';').Select(p => int.TryParse(p.Trim(), out int v) && v >= 0 && v <= 255 ? v : -1).ToArray();
            if (parts.Length != 3 || parts.Contains(-1))
                return false;
            color = Color.FromArgb(parts[0], parts[1], parts[2]);
            return true;
        }

        /// <summary>Writes an image of the outlines (dark ones filled grey) over the window.</summary>
        internal static bool WriteImage(string fileName, int width, int height, string background, bool transparent, int jpegQuality, int antiAliasing, List<List<double[]>> outlines, List<List<double[]>> darkened, double[] window)
        {
            Color back;
            string extension = Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant();
            Dictionary<string, ImageFormat> formats = new Dictionary<string, ImageFormat>
            {
                { ".bmp", ImageFormat.Bmp }, { ".png", ImageFormat.Png }, { ".jpg", ImageFormat.Jpeg }, { ".jpeg", ImageFormat.Jpeg },
                { ".gif", ImageFormat.Gif }, { ".tif", ImageFormat.Tiff }, { ".tiff", ImageFormat.Tiff }
            };
            if (!formats.ContainsKey(extension) || width <= 0 || height <= 0 || width > 10000 || height > 10000 || !TryColor(background, out back))
                return false;
            ImageFormat format = formats[extension];
            bool clear = transparent && (format.Equals(ImageFormat.Png) || format.Equals(ImageFormat.Gif));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (Bitmap bitmap = new Bitmap(width, height, clear ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Pen pen = new Pen(back.GetBrightness() < 0.5 ? Color.White : Color.Black))
                {
                    g.Clear(clear ? Color.Transparent : back);
                    g.SmoothingMode = antiAliasing > 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
                    Func<List<double[]>, PointF[]> pixels = outline => outline.Select(p => ToPixel(window, width, height, p[0], p[1])).ToArray();
                    foreach (List<double[]> outline in darkened.Where(o => o.Count > 2))
                        g.FillPolygon(Brushes.DimGray, pixels(outline));
                    foreach (List<double[]> outline in outlines.Concat(darkened).Where(o => o.Count > 1))
                        g.DrawPolygon(pen, pixels(outline));
                }
                ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
                // Written through a stream, so that the file name follows System.IO's rules (backslash paths).
                using (Stream file = File.Create(fileName))
                {
                    if (format.Equals(ImageFormat.Jpeg) && jpeg != null && jpegQuality > 0 && jpegQuality <= 100)
                    {
                        using (EncoderParameters parameters = new EncoderParameters(1))
                        {
                            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)jpegQuality);
                            bitmap.Save(file, jpeg, parameters);
                        }
                    }
                    else
                        bitmap.Save(file, format);
                }
            }
            return true;
        }

        /// <summary>Draws objects in a view mode, fitted unless a window is given.</summary>
        private bool Picture(string fileName, int width, int height, string background, bool transparent, int jpegQuality, int antiAliasing, SceneEnum.ViewMode mode, IEnumerable<SceneObject> objects, IEnumerable<SceneObject> darkened = null, double[] window = null)
        {
            List<List<double[]>> shapes = Visible(objects).Select(o => Drawn(o, mode)).ToList();
            List<List<double[]>> dark = Visible(darkened ?? Enumerable.Empty<SceneObject>()).Select(o => Drawn(o, mode)).ToList();
            return WriteImage(fileName, width, height, background, transparent, jpegQuality, antiAliasing, shapes, dark, window ?? Fitted(BoundsOf(shapes.Concat(dark))));
        }

        private List<SceneObject> WithBelow(IEnumerable<SceneObject> objects, bool components, bool hosted)
        {
            return objects.SelectMany(o => new[] { o }.Concat(components ? Children(o, true) : new List<SceneObject>()).Concat(hosted ? Hosted(o, true) : new List<SceneObject>())).Distinct().ToList();
        }

        public bool FileExportImage(string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            return Picture(imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing, _viewMode, Objects, null, _viewMode == SceneEnum.ViewMode.TOP ? Window() : null);
        }

        public bool FileExportView(int hAngle, int vAngle, bool adjustedZoom, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            return Picture(imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing, viewMode, Objects, null, adjustedZoom || viewMode != SceneEnum.ViewMode.TOP ? null : Window());
        }

        public bool FileExportSelectionImage(string selectionImageFileName, int xRes, int yRes)
        {
            return _selection.Count > 0 && Picture(selectionImageFileName, xRes, yRes, null, false, 75, 0, _viewMode, ObjectsOf(_selection));
        }

        public bool FileExportActiveObjectImage(string selectionImageFileName, int xRes, int yRes)
        {
            SceneObject o = Find(_activeObjectId);
            return o != null && Picture(selectionImageFileName, xRes, yRes, null, false, 75, 0, _viewMode, WithBelow(new[] { o }, true, false));
        }

        public bool ObjectExportImage(int objectId, bool opened, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            SceneObject o = Find(objectId);
            return o != null && Picture(imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing, viewMode, WithBelow(new[] { o }, true, false));
        }

        /// <summary>Every object but the listed ones (and their components / hosted objects when asked).</summary>
        public bool FileExportImageFromObjectIdList(string objectIdList, SceneEnum.ViewMode viewMode, string imageFileName, int imageResX, int imageResY, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing, bool components, bool hosted)
        {
            List<int> ids = ParseIds(objectIdList);
            if (ids == null)
                return false;
            List<SceneObject> excluded = WithBelow(ObjectsOf(ids), components, hosted);
            return Picture(imageFileName, imageResX, imageResY, backGroundColor, transparent, jpegQuality, antiAliasing, viewMode, Objects.Except(excluded));
        }

        /// <summary>Only the listed objects, the darkened ones filled grey.</summary>
        public bool FileExportImageFromObjectIdListPart(string objectIdList, string darkenedObjectIdList, SceneEnum.ViewMode viewMode, string imageFileName, int imageResX, int imageResY, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing, bool components, bool hosted)
        {
            List<int> ids = ParseIds(objectIdList), dark = ParseIds(darkenedObjectIdList);
            if (ids == null || dark == null)
                return false;
            List<SceneObject> darkened = WithBelow(ObjectsOf(dark), components, hosted);
            return Picture(imageFileName, imageResX, imageResY, backGroundColor, transparent, jpegQuality, antiAliasing, viewMode, WithBelow(ObjectsOf(ids), components, hosted).Except(darkened), darkened);
        }

        /// <summary>The scene with one more article (not placed) of the given size at X, Y.</summary>
        public bool FileExportImageFromScript(string catalogFileName, string script, int handingType, int width, int depth, int height, int x, int y, int altitude, int altitudeType, double oxyAngle, bool opened, bool adjustedZoom, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            if (width <= 0 || depth <= 0)
                return false;
            List<List<double[]>> shapes = Visible(Objects).Select(o => Drawn(o, viewMode)).Concat(new[] { Box(x, y, width, depth, oxyAngle) }).ToList();
            return WriteImage(imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing, shapes, new List<List<double[]>>(), adjustedZoom || viewMode != SceneEnum.ViewMode.TOP ? Fitted(BoundsOf(shapes)) : Window());
        }

        /// <summary>Width, depth and height of an article of a catalog file (ARTICLES line whose code is the reference).</summary>
        private static double[] ArticleSize(string catalogFileName, string articleRef)
        {
            CatalogDoc catalog = new CatalogDoc(null);
            if (!catalog.FileLoad(catalogFileName, null))
                return null;
            int line = catalog.TableGetLineRankFromCode(CatalogEnum.TableId.ARTICLES, -1, 0, articleRef, false);
            if (line < 0)
                return null;
            return new[] { 2, 3, 4 }.Select(c => double.TryParse(catalog.TableGetLineInfo(CatalogEnum.TableId.ARTICLES, -1, line, c), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0).ToArray();
        }

        internal static bool ArticlePicture(double[] size, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            if (size == null || size[0] <= 0 || size[1] <= 0)
                return false;
            bool elevation = viewMode == SceneEnum.ViewMode.VECTELEVATION || viewMode == SceneEnum.ViewMode.VECTREALELEVATION;
            List<double[]> box = Box(0, 0, size[0], elevation ? Math.Max(size[2], 1) : size[1], 0);
            double mx = size[0] * 0.05, my = box[2][1] * 0.05;
            return WriteImage(imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing, new List<List<double[]>> { box }, new List<List<double[]>>(), new[] { -mx, -my, size[0] + mx, box[2][1] + my });
        }

        public bool FileExportCatalogImage(string catalogFileName, string articleRef, int handingType, bool opened, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            return ArticlePicture(ArticleSize(catalogFileName, articleRef), viewMode, imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing);
        }

        /// <summary>One image per block (its first article), named "name_BLOCK.ext" beside ImageFileName.</summary>
        public bool FileExportCatalogBlockImages(string catalogFileName, string blocksList, int handingType, bool opened, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            CatalogDoc catalog = new CatalogDoc(null);
            string[] blocks = (blocksList ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (blocks.Length == 0 || string.IsNullOrEmpty(imageFileName) || !catalog.FileLoad(catalogFileName, null))
                return false;
            bool all = true;
            foreach (string block in blocks.Select(b => b.Trim()))
            {
                int cluster = catalog.TableGetLineRankFromCode(CatalogEnum.TableId.BLOCKS, -1, 0, block, false);
                string article = cluster < 0 ? string.Empty : catalog.TableGetLineInfo(CatalogEnum.TableId.ARTICLES, cluster, 0, 0);
                string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(imageFileName)), Path.GetFileNameWithoutExtension(imageFileName) + "_" + block + Path.GetExtension(imageFileName));
                all &= ArticlePicture(ArticleSize(catalogFileName, article), viewMode, file, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing);
            }
            return all;
        }

        public bool FileExportCatalogImageFromScript(string catalogFileName, string script, int handingType, int width, int depth, int height, bool opened, SceneEnum.ViewMode viewMode, string imageFileName, int xRes, int yRes, string backGroundColor, bool transparent, int jpegQuality, int antiAliasing)
        {
            return ArticlePicture(new double[] { width, depth, height }, viewMode, imageFileName, xRes, yRes, backGroundColor, transparent, jpegQuality, antiAliasing);
        }

        /// <summary>The outline of an article of the given size turned by Angle, fitted into the image.</summary>
        private static List<double[]> CatalogOutline(int width, int depth, double angle, int resX, int resY)
        {
            List<double[]> box = Box(0, 0, width, depth, angle);
            double[] bounds = BoundsOf(new[] { box });
            return box.Select(p => { PointF q = ToPixel(bounds, resX, resY, p[0], p[1]); return new double[] { q.X, q.Y }; }).ToList();
        }

        public bool FileExportCatalogOutlineImage(string catalogFileName, string articleRef, int handingType, int width, int depth, int height, double angle, bool opened, string imageFileName, int xRes, int yRes)
        {
            if (width <= 0 || depth <= 0 || xRes <= 0 || yRes <= 0)
                return false;
            List<double[]> outline = CatalogOutline(width, depth, angle, xRes, yRes).Select(p => new[] { p[0], yRes - p[1] }).ToList();
            return WriteImage(imageFileName, xRes, yRes, null, false, 75, 0, new List<List<double[]>> { outline }, new List<List<double[]>>(), new double[] { 0, 0, xRes, yRes });
        }

        public string FileGetCatalogOutlinePoints(int imageResX, int imageResY, string catalogFileName, string articleRef, int handingType, int width, int depth, int height, double angle, bool opened)
        {
            if (width <= 0 || depth <= 0 || imageResX <= 0 || imageResY <= 0)
                return string.Empty;
            return string.Join(",", CatalogOutline(width, depth, angle, imageResX, imageResY).SelectMany(p => new[] { Math.Round(p[0]), Math.Round(p[1]) }));
        }

        /// <summary>The selection's bounding outline turned by Angle around a pixel of the current view.</summary>
        private List<double[]> SelectionOutline(int resX, int resY, int pixelXRot, int pixelYRot, double angle)
        {
            double[] box = Bounds(ObjectsOf(_selection)), pivot = ToScene(Window(), resX, resY, pixelXRot, pixelYRot);
            if (box == null || pivot == null)
                return null;
            return Rotated(Box(box[0], box[1], box[2] - box[0], box[3] - box[1], 0), pivot, angle);
        }

        public bool FileExportSelectionOutlineImage(int pixelXRot, int pixelYRot, double angle, string imageFileName, int xRes, int yRes)
        {
            List<double[]> outline = SelectionOutline(xRes, yRes, pixelXRot, pixelYRot, angle);
            return outline != null && WriteImage(imageFileName, xRes, yRes, null, false, 75, 0, new List<List<double[]>> { outline }, new List<List<double[]>>(), Window());
        }

        public string FileGetSelectionOutlinePoints(int imageResX, int imageResY, int pixelXRot, int pixelYRot, double angle)
        {
            List<double[]> outline = SelectionOutline(imageResX, imageResY, pixelXRot, pixelYRot, angle);
            return outline == null ? string.Empty : string.Join(",", outline.Select(p => ToPixel(Window(), imageResX, imageResY, p[0], p[1])).SelectMany(p => new[] { Math.Round(p.X), Math.Round(p.Y) }));
        }

        /// <summary>Corners of the selection's bounds in pixels of the current view, "X,Y,0;...".</summary>
        public string FileGetSelectionPoints(int imageResX, int imageResY)
        {
            double[] box = Bounds(ObjectsOf(_selection));
            if (box == null || imageResX <= 0 || imageResY <= 0)
                return string.Empty;
            return Points(Box(box[0], box[1], box[2] - box[0], box[3] - box[1], 0).Select(p => { PointF q = ToPixel(Window(), imageResX, imageResY, p[0], p[1]); return new double[] { Math.Round(q.X), Math.Round(q.Y) }; }));
        }
        #endregion

        #region files
        public bool FileNew(int measurement, int width, int depth, int wallsHeight)
        {
            if (width <= 0 || depth <= 0 || wallsHeight <= 0)
                return false;
            FileNew();
            _sceneInfo[SceneEnum.SceneInfo.UNITID.ToString()] = measurement.ToString();
            _sceneInfo[SceneEnum.SceneInfo.DIMX.ToString()] = width.ToString();
            _sceneInfo[SceneEnum.SceneInfo.DIMY.ToString()] = depth.ToString();
            _sceneInfo[SceneEnum.SceneInfo.DIMZ.ToString()] = wallsHeight.ToString();
            return true;
        }

        public bool FileLoad(string sceneFileName, bool dialog)
        {
            return FileLoad(sceneFileName);
        }

        /// <summary>The stand-in keeps a catalog scene as a scene file.</summary>
        public bool FileLoadCatalogScene(string catalogFileName)
        {
            return FileLoad(catalogFileName);
        }

        public bool FileSaveCatalogScene(string sceneFileName)
        {
            string current = SceneGetInfo(SceneEnum.SceneInfo.FILENAMEWITHPATH), modified = SceneGetInfo(SceneEnum.SceneInfo.MODIFIED);
            if (!FileSave(sceneFileName))
                return false;
            _sceneInfo[SceneEnum.SceneInfo.FILENAMEWITHPATH.ToString()] = current;
            _sceneInfo[SceneEnum.SceneInfo.MODIFIED.ToString()] = modified;
            return true;
        }

        public bool FileLoadCatalog(string catalogFileName, string password)
        {
            return _session.Catalog.FileLoad(catalogFileName, password);
        }

        /// <summary>Restores (opens) a scene file; answers its full name, empty when it cannot be read.</summary>
        public string FileRestore(string sceneFileName, string userIdent)
        {
            return FileLoad(sceneFileName) ? Path.GetFullPath(sceneFileName) : string.Empty;
        }

        /// <summary>Closes the scene when it is that file, and deletes the file when asked.</summary>
        public bool FileDelete(string sceneFileName, bool deleteFile)
        {
            if (string.IsNullOrEmpty(sceneFileName) || !File.Exists(sceneFileName))
                return false;
            if (string.Equals(SceneGetInfo(SceneEnum.SceneInfo.FILENAMEWITHPATH), Path.GetFullPath(sceneFileName), StringComparison.OrdinalIgnoreCase))
            {
                FileNew();
                _loaded = false;
            }
            if (deleteFile)
                File.Delete(sceneFileName);
            return true;
        }

        /// <summary>Adds the objects of a scene file to the scene (their ids moved after the scene's).</summary>
        public bool FileImportScene(string sceneFileName)
        {
            if (string.IsNullOrEmpty(sceneFileName) || !File.Exists(sceneFileName))
                return false;
            lock (_objects)
                ReadInto(sceneFileName, _objects.Count == 0 ? 0 : _objects.Keys.Max());
            return Changed();
        }

        /// <summary>Wavefront OBJ of the objects' boxes (walls unless NoWalls), a floor and a ceiling over the scene; Zipped: gzip.</summary>
        public bool FileExport3D(string fileName, bool noWalls, bool noFloor, bool noCeiling, int referenceType, bool zipped, int flags)
        {
            List<SceneObject> objects = Visible(Objects).Where(o => !noWalls || !IsType(o, SceneEnum.ObjectType.WALL)).ToList();
            StringBuilder obj = new StringBuilder("# scene\n");
            int vertices = 0;
            Action<List<double[]>, double, double> solid = (outline, z, h) =>
            {
                foreach (double level in h > 0 ? new[] { z, z + h } : new[] { z })
                    foreach (double[] p in outline)
                        obj.AppendFormat(CultureInfo.InvariantCulture, "v {0} {1} {2}\n", p[0], p[1], level);
                int n = outline.Count;
                obj.Append("f " + string.Join(" ", Enumerable.Range(vertices + 1, n)) + "\n");
                if (h > 0)
                {
                    obj.Append("f " + string.Join(" ", Enumerable.Range(vertices + n + 1, n)) + "\n");
                    for (int i = 0; i < n; i++)
                        obj.AppendFormat("f {0} {1} {2} {3}\n", vertices + i + 1, vertices + (i + 1) % n + 1, vertices + n + (i + 1) % n + 1, vertices + n + i + 1);
                }
                vertices += h > 0 ? 2 * n : n;
            };
            foreach (SceneObject o in objects)
                solid(Outline(o), o.Number(SceneEnum.ObjectInfo.POSZ), o.Number(SceneEnum.ObjectInfo.DIMZ));
            double[] box = Bounds(Objects);
            if (box != null)
            {
                List<double[]> area = Box(box[0], box[1], box[2] - box[0], box[3] - box[1], 0);
                if (!noFloor)
                    solid(area, 0, 0);
                if (!noCeiling)
                    solid(area, Objects.Max(o => o.Number(SceneEnum.ObjectInfo.POSZ) + o.Number(SceneEnum.ObjectInfo.DIMZ)), 0);
            }
            if (string.IsNullOrEmpty(fileName))
                return false;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            byte[] bytes = Encoding.ASCII.GetBytes(obj.ToString());
            using (Stream file = File.Create(fileName))
            using (Stream output = zipped ? new GZipStream(file, CompressionMode.Compress) : file)
                output.Write(bytes, 0, bytes.Length);
            return true;
        }
        #endregion
    }
}
