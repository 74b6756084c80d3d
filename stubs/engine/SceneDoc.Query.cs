/*
 * Stand-in for the host program's native side (not the host itself): the scene's queries. Id lists
 * are comma-separated ids. A filter is evaluated on each object's info values:
 *   comparisons "<info> <op> <value>" joined by AND and OR (AND binds first), NOT and parentheses;
 *   <info> an SceneEnum.ObjectInfo number or name (any other word names a keyword of the object);
 *   <op> =, <>, !=, <, <=, >, >=, LIKE (% any text, _ one character); <value> quoted '...' or bare;
 *   True/False stand for 1/0; numbers compare as numbers, text without case; a leading WHERE is allowed.
 *   Example: ((0 = 'X.cat') AND (4 = 'BLOC')) OR (241 <> -1)
 * A sort is "<info> [=] [ASC|DESC], ...". Headings (quote chapters) hold the articles of the scene
 * (REF set, ISQUOTED not 0) by HEADINGRANK (0 when unset); ranks of objects in a heading start at 1.
 * Objects list line (FileExportObjectsList, EditPlaceObjectFromLine): "ID=n" then the object's
 * KEY=VALUE pairs of the scene file, separated by tabs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace ALVIMEX.SDK
{
    public partial class SceneDoc
    {
        #region id lists
        /// <summary>Ids of a comma-separated list (empty for an empty list), null when an item is not a number.</summary>
        internal static List<int> ParseIds(string list)
        {
            List<int> ids = new List<int>();
            foreach (string item in (list ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (!int.TryParse(item.Trim(), out id))
                    return null;
                ids.Add(id);
            }
            return ids;
        }

        internal static string IdList(IEnumerable<int> ids)
        {
            return string.Join(",", ids);
        }

        internal IEnumerable<SceneObject> ObjectsOf(IEnumerable<int> ids)
        {
            return (ids ?? Enumerable.Empty<int>()).Select(Find).Where(o => o != null);
        }

        private static bool IsType(SceneObject o, SceneEnum.ObjectType type)
        {
            return o.Get(SceneEnum.ObjectInfo.TYPE) == ((int)type).ToString();
        }

        /// <summary>Objects of a list, or of a SceneEnum.ObjectList code; an empty list means every object.</summary>
        private List<SceneObject> Listed(string objectIdList)
        {
            List<int> ids = ParseIds(objectIdList);
            if (ids == null)
                return null;
            if (ids.Count == 0 || (ids.Count == 1 && ids[0] == (int)SceneEnum.ObjectList.ALLOBJECTS))
                return Objects.ToList();
            if (ids.Count == 1 && ids[0] == (int)SceneEnum.ObjectList.ALLCATALOGUEDOBJECTS)
                return Objects.Where(o => o.Get(SceneEnum.ObjectInfo.CATALOGFILENAME).Length > 0).ToList();
            if (ids.Count == 1 && ids[0] == (int)SceneEnum.ObjectList.ALLHEADINGS)
                return Quoted(-1).ToList();
            return ObjectsOf(ids).ToList();
        }

        public int SceneGetObjectsNb()
        {
            return _objects.Count;
        }

        public int SceneGetObjectId(int rank)
        {
            int[] ids = ObjectIds();
            return rank >= 0 && rank < ids.Length ? ids[rank] : -1;
        }

        public string SceneGetObjectIdList(string objectIdList, string filterConditions)
        {
            List<SceneObject> listed = Listed(objectIdList);
            Func<SceneObject, bool> filter = Filter(filterConditions);
            return listed == null || filter == null ? string.Empty : IdList(listed.Where(filter).Select(o => o.Id));
        }

        /// <summary>Objects below the parents (components and hosted objects, all levels) that pass the filter.</summary>
        public string SceneGetSubObjectIdList(string parentIdList, string filterConditions)
        {
            List<int> parents = ParseIds(parentIdList);
            Func<SceneObject, bool> filter = Filter(filterConditions);
            return parents == null || filter == null ? string.Empty : IdList(ObjectsOf(parents).SelectMany(Descendants).Distinct().Where(filter).Select(o => o.Id));
        }

        public string SceneSortObjectIdList(string objectIdList, string sortConditions)
        {
            List<int> ids = ParseIds(objectIdList);
            if (ids == null)
                return string.Empty;
            List<SceneObject> listed = ObjectsOf(ids).ToList();
            IOrderedEnumerable<SceneObject> sorted = null;
            foreach (string condition in (sortConditions ?? string.Empty).Split(','))
            {
                string[] words = condition.Replace("=", " ").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                Func<SceneObject, string> key = Key(words[0]);
                bool descending = words.Length > 1 && words[1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                if (sorted == null)
                    sorted = descending ? listed.OrderByDescending(key, ValueComparer.Instance) : listed.OrderBy(key, ValueComparer.Instance);
                else
                    sorted = descending ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance);
            }
            return IdList((sorted ?? (IEnumerable<SceneObject>)listed).Select(o => o.Id));
        }

        /// <summary>The requested infos (comma-separated numbers or names) of each object, one line per object.</summary>
        public string SceneGetObjectInfoListFromIdList(string objectIdList, string infoList, string lineSeparator, string infoSeparator)
        {
            List<SceneObject> listed = Listed(objectIdList);
            if (listed == null || string.IsNullOrEmpty(infoList))
                return string.Empty;
            List<Func<SceneObject, string>> keys = infoList.Split(',', ';').Select(k => Key(k.Trim())).ToList();
            return string.Join(string.IsNullOrEmpty(lineSeparator) ? "\r\n" : lineSeparator,
                listed.Select(o => string.Join(string.IsNullOrEmpty(infoSeparator) ? "\t" : infoSeparator, keys.Select(k => k(o)))));
        }

        /// <summary>Sets infos on each listed object from the line of the same rank ("info=value" pairs separated by tabs);
        /// Components / Hosted: the line also applies to the object's components / hosted objects.</summary>
        public bool SceneSetObjectInfoListToIdList(string objectIdList, string infoValueList, bool components, bool hosted)
        {
            List<int> ids = ParseIds(objectIdList);
            string[] lines = (infoValueList ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            if (ids == null || ids.Count == 0 || lines.Length < ids.Count || ids.Any(id => Find(id) == null))
                return false;
            for (int i = 0; i < ids.Count; i++)
            {
                SceneObject o = Find(ids[i]);
                IEnumerable<SceneObject> targets = new[] { o }.Concat(components ? Children(o, true) : new List<SceneObject>()).Concat(hosted ? Hosted(o, true) : new List<SceneObject>());
                foreach (string pair in lines[i].Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = pair.Split(new[] { '=' }, 2);
                    SceneEnum.ObjectInfo info;
                    foreach (SceneObject target in targets)
                    {
                        if (parts.Length < 2)
                            return false;
                        if (TryInfo(parts[0].Trim(), out info))
                            ObjectSetInfo(target.Id, parts[1], info);
                        else
                            target.Keywords[parts[0].Trim()] = parts[1];
                    }
                }
            }
            return Changed();
        }

        /// <summary>Numbers the listed objects (every object when the list is empty) from StartingNumber; Reset puts 0 on all first.</summary>
        public bool SceneRenumber(string objectIdList, int startingNumber, bool reset)
        {
            List<int> ids = ParseIds(objectIdList);
            if (ids == null)
                return false;
            if (reset)
                foreach (SceneObject o in Objects)
                    o.Info[(int)SceneEnum.ObjectInfo.NUMBER] = "0";
            int number = startingNumber;
            foreach (SceneObject o in ids.Count == 0 ? Objects.ToList() : ObjectsOf(ids).ToList())
                o.Info[(int)SceneEnum.ObjectInfo.NUMBER] = (number++).ToString();
            return Changed();
        }
        #endregion

        #region filters
        private static bool TryInfo(string word, out SceneEnum.ObjectInfo info)
        {
            int number;
            if (int.TryParse(word, out number))
            {
                info = (SceneEnum.ObjectInfo)number;
                return Enum.IsDefined(typeof(SceneEnum.ObjectInfo), info);
            }
            return Enum.TryParse(word, true, out info);
        }

        /// <summary>The value an info word names on an object: an ObjectInfo, else a keyword.</summary>
        private Func<SceneObject, string> Key(string word)
        {
            SceneEnum.ObjectInfo info;
            if (TryInfo(word, out info))
                return o => InfoOf(o, info);
            return o => o.Keywords.TryGetValue(word, out string value) ? value : string.Empty;
        }

        /// <summary>The filter as a test on objects; null when the text is not a filter.</summary>
        private Func<SceneObject, bool> Filter(string conditions)
        {
            List<string> tokens = Tokens(conditions ?? string.Empty);
            if (tokens == null)
                return null;
            if (tokens.Count > 0 && tokens[0].Equals("WHERE", StringComparison.OrdinalIgnoreCase))
                tokens.RemoveAt(0);
            if (tokens.Count == 0)
                return o => true;
            try
            {
                int pos = 0;
                Func<SceneObject, bool> filter = Or(tokens, ref pos);
                return pos == tokens.Count ? filter : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>Words, operators, parentheses and quoted values (kept with a leading quote).</summary>
        private static List<string> Tokens(string text)
        {
            List<string> tokens = new List<string>();
            for (int i = 0; i < text.Length;)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                    i++;
                else if (c == '(' || c == ')')
                {
                    tokens.Add(c.ToString());
                    i++;
                }
                else if (c == '\'' || c == '"')
                {
                    StringBuilder value = new StringBuilder("'");
                    for (i++; ; i++)
                    {
                        if (i >= text.Length)
                            return null;
                        if (text[i] != c)
                            value.Append(text[i]);
                        else if (i + 1 < text.Length && text[i + 1] == c)
                            value.Append(text[++i]);
                        else
                            break;
                    }
                    i++;
                    tokens.Add(value.ToString());
                }
                else if ("<>=!".IndexOf(c) >= 0)
                {
                    string pair = i + 1 < text.Length ? text.Substring(i, 2) : string.Empty;
                    int length = pair == "<>" || pair == "<=" || pair == ">=" || pair == "!=" ? 2 : 1;
                    tokens.Add(text.Substring(i, length));
                    i += length;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "()'\"<>=!".IndexOf(text[i]) < 0)
                        i++;
                    tokens.Add(text.Substring(start, i - start));
                }
            }
            return tokens;
        }

        private Func<SceneObject, bool> Or(List<string> tokens, ref int pos)
        {
            Func<SceneObject, bool> left = And(tokens, ref pos);
            while (pos < tokens.Count && tokens[pos].Equals("OR", StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                Func<SceneObject, bool> first = left, second = And(tokens, ref pos);
                left = o => first(o) || second(o);
            }
            return left;
        }

        private Func<SceneObject, bool> And(List<string> tokens, ref int pos)
        {
            Func<SceneObject, bool> left = Unary(tokens, ref pos);
            while (pos < tokens.Count && tokens[pos].Equals("AND", StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                Func<SceneObject, bool> first = left, second = Unary(tokens, ref pos);
                left = o => first(o) && second(o);
            }
            return left;
        }

        private static readonly string[] s_operators = { "=", "<>", "!=", "<", "<=", ">", ">=", "LIKE" };

        private Func<SceneObject, bool> Unary(List<string> tokens, ref int pos)
        {
            if (pos >= tokens.Count)
                throw new FormatException("filter ends too early");
            if (tokens[pos].Equals("NOT", StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                Func<SceneObject, bool> inner = Unary(tokens, ref pos);
                return o => !inner(o);
            }
            if (tokens[pos] == "(")
            {
                pos++;
                Func<SceneObject, bool> inner = Or(tokens, ref pos);
                if (pos >= tokens.Count || tokens[pos++] != ")")
                    throw new FormatException("missing )");
                return inner;
            }
            if (pos + 3 > tokens.Count)
                throw new FormatException("incomplete comparison");
            string word = tokens[pos], op = tokens[pos + 1].ToUpperInvariant(), value = tokens[pos + 2];
            pos += 3;
            if (word.StartsWith("'") || word == "(" || !s_operators.Contains(op) || value == "(" || value == ")" || s_operators.Contains(value))
                throw new FormatException("not a comparison");
            Func<SceneObject, string> key = Key(word);
            string right = value.StartsWith("'") ? value.Substring(1) : value;
            return o => Test(key(o), op, right);
        }

        private static bool Test(string left, string op, string right)
        {
            if (op == "LIKE")
                return Regex.IsMatch(left, "^" + Regex.Escape(right).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            int c = ValueComparer.Instance.Compare(left, right);
            switch (op)
            {
                case "=": return c == 0;
                case "<": return c < 0;
                case "<=": return c <= 0;
                case ">": return c > 0;
                case ">=": return c >= 0;
                default: return c != 0;
            }
        }

        /// <summary>Compares as numbers when both values are numbers (True/False as 1/0), else as text without case.</summary>
        private class ValueComparer : IComparer<string>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            private static string Normal(string value)
            {
                value = (value ?? string.Empty).Trim();
                return value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : value.Equals("false", StringComparison.OrdinalIgnoreCase) ? "0" : value;
            }

            public int Compare(string x, string y)
            {
                double a, b;
                x = Normal(x);
                y = Normal(y);
                if (double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                    return a.CompareTo(b);
                return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
            }
        }
        #endregion

        #region headings and suppliers
        private static int Heading(SceneObject o)
        {
            int heading;
            return int.TryParse(o.Get(SceneEnum.ObjectInfo.HEADINGRANK), out heading) ? heading : 0;
        }

        /// <summary>The quoted articles of a heading (-1: of every heading).</summary>
        private IEnumerable<SceneObject> Quoted(int headingRank)
        {
            return Objects.Where(o => o.Get(SceneEnum.ObjectInfo.REF).Length > 0 && o.Get(SceneEnum.ObjectInfo.ISQUOTED) != "0" && (headingRank < 0 || Heading(o) == headingRank));
        }

        /// <summary>Lines of a heading: one per object, or one per group of identical objects when factorized.</summary>
        private List<List<SceneObject>> HeadingLines(int headingRank, bool factorized, bool parentsOnly, string supplierId)
        {
            IEnumerable<SceneObject> objects = Quoted(headingRank).Where(o => (!parentsOnly || o.ParentId == 0)
                && (string.IsNullOrEmpty(supplierId) || o.Get(SceneEnum.ObjectInfo.SUPPLIERID) == supplierId));
            if (!factorized)
                return objects.Select(o => new List<SceneObject> { o }).ToList();
            SceneEnum.ObjectInfo[] same = { SceneEnum.ObjectInfo.CATALOGFILENAME, SceneEnum.ObjectInfo.REF, SceneEnum.ObjectInfo.HANDINGTYPE, SceneEnum.ObjectInfo.DIMX, SceneEnum.ObjectInfo.DIMY, SceneEnum.ObjectInfo.DIMZ };
            return objects.GroupBy(o => string.Join("|", same.Select(o.Get)) + "|" + o.Finishes).Select(g => g.ToList()).ToList();
        }

        private static List<SceneObject> Line(List<List<SceneObject>> lines, int rank)
        {
            return rank >= 1 && rank <= lines.Count ? lines[rank - 1] : null;
        }

        public int HeadingGetObjectsNb(int headingRank, bool factorized) { return HeadingLines(headingRank, factorized, false, null).Count; }
        public int HeadingGetParentsNb(int headingRank, bool factorized) { return HeadingLines(headingRank, factorized, true, null).Count; }
        public int SupplierGetObjectsNb(string supplierId, int headingRank, bool factorized) { return HeadingLines(headingRank, factorized, false, supplierId ?? string.Empty).Count; }

        public int HeadingGetObjectId(int headingRank, bool factorized, int rank)
        {
            List<SceneObject> line = Line(HeadingLines(headingRank, factorized, false, null), rank);
            return line == null ? -1 : line[0].Id;
        }

        public int HeadingGetObjectOccurrencesNb(int headingRank, bool factorized, int rank)
        {
            List<SceneObject> line = Line(HeadingLines(headingRank, factorized, false, null), rank);
            return line == null ? -1 : line.Count;
        }

        public int HeadingGetParentId(int headingRank, bool factorized, int rank)
        {
            List<SceneObject> line = Line(HeadingLines(headingRank, factorized, true, null), rank);
            return line == null ? -1 : line[0].Id;
        }

        public int HeadingGetParentOccurrencesNb(int headingRank, bool factorized, int rank)
        {
            List<SceneObject> line = Line(HeadingLines(headingRank, factorized, true, null), rank);
            return line == null ? -1 : line.Count;
        }

        public int SupplierGetObjectId(string supplierId, int headingRank, bool factorized, int rank)
        {
            List<SceneObject> line = Line(HeadingLines(headingRank, factorized, false, supplierId ?? string.Empty), rank);
            return line == null ? -1 : line[0].Id;
        }

        public int SceneGetHeadingsNb()
        {
            return Math.Max(GetList("HEADING").Count, Objects.Select(Heading).DefaultIfEmpty(-1).Max() + 1);
        }

        public string HeadingGetInfo(int headingRank, SceneEnum.HeadingInfo infoType)
        {
            return ListGet("HEADING", headingRank, infoType.ToString());
        }

        public bool HeadingSetInfo(int headingRank, string value, SceneEnum.HeadingInfo infoType)
        {
            return headingRank < SceneGetHeadingsNb() && ListSet("HEADING", headingRank, infoType.ToString(), value);
        }

        /// <summary>Ids of a heading's lines; with the Xml mask, &lt;Heading&gt;&lt;Object Id Occurrences&gt;... (hosted objects nested with XmlHostedIsSubitem).</summary>
        public string HeadingGetObjectIdList(int headingRank, SceneEnum.HeadingObjectIdList mask)
        {
            List<List<SceneObject>> lines = HeadingLines(headingRank, (mask & SceneEnum.HeadingObjectIdList.Factorized) != 0, false, null);
            if ((mask & SceneEnum.HeadingObjectIdList.Xml) == 0)
                return IdList(lines.Select(l => l[0].Id));
            bool nested = (mask & SceneEnum.HeadingObjectIdList.XmlHostedIsSubitem) != 0;
            StringBuilder xml = new StringBuilder(string.Format("<Heading Rank=\"{0}\">", headingRank));
            foreach (List<SceneObject> line in lines.Where(l => !nested || l[0].HostId == 0))
            {
                xml.AppendFormat("<Object Id=\"{0}\" Occurrences=\"{1}\">", line[0].Id, line.Count);
                if (nested)
                    foreach (SceneObject hosted in Hosted(line[0], false))
                        xml.AppendFormat("<Object Id=\"{0}\" Occurrences=\"1\"/>", hosted.Id);
                xml.Append("</Object>");
            }
            return xml.Append("</Heading>").ToString();
        }

        /// <summary>Objects list lines of a heading's lines for a supplier, each with OCCURRENCESNB.</summary>
        public string EstimateGetObjectList(string supplierId, int headingRank, bool factorized)
        {
            return string.Join("\r\n", HeadingLines(headingRank, factorized, false, supplierId ?? string.Empty).Select(l => ObjectLine(l[0]) + "\tOCCURRENCESNB=" + l.Count));
        }
        #endregion

        #region zones
        private IEnumerable<SceneObject> Zones(string supplierId)
        {
            return Objects.Where(o => IsType(o, SceneEnum.ObjectType.ZONE) && (string.IsNullOrEmpty(supplierId) || o.Get(SceneEnum.ObjectInfo.SUPPLIERID) == supplierId));
        }

        /// <summary>An object's zone: its ZONEID info, else the zone whose outline holds its centre; 0 for none.</summary>
        private int ZoneOf(SceneObject o)
        {
            int zone;
            if (int.TryParse(o.Get(SceneEnum.ObjectInfo.ZONEID), out zone) && zone > 0)
                return zone;
            double[] box = Bounds(new[] { o });
            SceneObject holder = box == null || IsType(o, SceneEnum.ObjectType.ZONE) ? null : Zones(null).FirstOrDefault(z => Contains(Outline(z), (box[0] + box[2]) / 2, (box[1] + box[3]) / 2));
            return holder == null ? 0 : holder.Id;
        }

        private List<SceneObject> ZoneMembers(SceneObject o, bool withPriceOnly)
        {
            int zone = ZoneOf(o);
            return zone == 0 ? new List<SceneObject>() : Objects.Where(m => !IsType(m, SceneEnum.ObjectType.ZONE) && ZoneOf(m) == zone && (!withPriceOnly || m.Number(SceneEnum.ObjectInfo.PRICE) != 0)).ToList();
        }

        public int SceneGetZonesNb(string supplierId) { return Zones(supplierId).Count(); }

        public int SceneGetZoneId(string supplierId, int rank)
        {
            SceneObject zone = rank < 0 ? null : Zones(supplierId).ElementAtOrDefault(rank);
            return zone == null ? -1 : zone.Id;
        }

        public int SceneGetActiveZoneId()
        {
            int zone;
            return int.TryParse(SceneGetInfo(SceneEnum.SceneInfo.ACTIVE_ZONE_ID), out zone) ? zone : 0;
        }

        public int ObjectGetZoneId(int objectId)
        {
            SceneObject o = Find(objectId);
            return o == null ? -1 : ZoneOf(o);
        }

        public int ObjectGetZoneMembersNb(int objectId, bool withPriceOnly) { return Count(Find(objectId), o => ZoneMembers(o, withPriceOnly)); }
        public int ObjectGetZoneMemberId(int objectId, bool withPriceOnly, int zoneMemberRank) { return Ranked(Find(objectId), zoneMemberRank, o => ZoneMembers(o, withPriceOnly)); }
        #endregion

        #region objects lists
        internal static string ObjectLine(SceneObject o)
        {
            return "ID=" + o.Id + "\t" + string.Join("\t", ObjectLines(o));
        }

        /// <summary>Places the objects of objects list lines; PARENT / HOST links between objects of the same lines are kept.</summary>
        private List<SceneObject> PlaceLines(IEnumerable<string> lines)
        {
            Dictionary<int, int> newIds = new Dictionary<int, int>();
            List<Tuple<SceneObject, string, int>> links = new List<Tuple<SceneObject, string, int>>();
            List<SceneObject> placed = new List<SceneObject>();
            foreach (string line in lines)
            {
                List<string[]> pairs = (line ?? string.Empty).Split('\t').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[0].Trim().Length > 0).ToList();
                if (pairs.Count == 0)
                    continue;
                SceneObject o = NewObject(SceneEnum.ObjectType.STANDARD);
                foreach (string[] pair in pairs)
                {
                    string key = pair[0].Trim().ToUpperInvariant();
                    int.TryParse(pair[1], out int id);
                    if (key == "ID")
                        newIds[id] = o.Id;
                    else if (key == "PARENT" || key == "HOST")
                        links.Add(Tuple.Create(o, key, id));
                    else if (key != "OCCURRENCESNB")
                        SetObjectKey(o, key, Unescape(pair[1]), 0);
                }
                placed.Add(o);
            }
            foreach (Tuple<SceneObject, string, int> link in links)
                if (newIds.ContainsKey(link.Item3))
                {
                    if (link.Item2 == "PARENT") link.Item1.ParentId = newIds[link.Item3]; else link.Item1.HostId = newIds[link.Item3];
                }
            return placed;
        }

        /// <summary>The scene as objects list lines (top-level objects, with their components when asked).</summary>
        public string SceneGetScript(bool components)
        {
            return string.Join("\r\n", Objects.Where(o => components || o.ParentId == 0).Select(ObjectLine));
        }

        private IEnumerable<SceneObject> Visible(IEnumerable<SceneObject> objects)
        {
            return objects.Where(o => o.Get(SceneEnum.ObjectInfo.ISHIDDEN) != "1");
        }

        public bool FileExportObjectsList(string listFileName, bool selectionOnly, bool hiddenTaken)
        {
            IEnumerable<SceneObject> objects = selectionOnly ? ObjectsOf(_selection) : Objects;
            return WriteText(listFileName, (hiddenTaken ? objects : Visible(objects)).Select(ObjectLine), Encoding.UTF8);
        }

        public bool FileImportObjectsList(string listFileName)
        {
            if (string.IsNullOrEmpty(listFileName) || !System.IO.File.Exists(listFileName))
                return false;
            return PlaceLines(System.IO.File.ReadAllLines(listFileName)).Count > 0;
        }

        private static bool WriteText(string fileName, IEnumerable<string> lines, Encoding encoding)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;
            string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(fileName));
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllLines(fileName, lines, encoding);
            return true;
        }

        /// <summary>XML list of the scene's articles: &lt;Scene&gt;&lt;Object Id Occurrences&gt;&lt;INFO&gt;value... (factorized: one per group).</summary>
        public bool FileExportXML(string listFileName, bool factorized)
        {
            StringBuilder xml = new StringBuilder("<Scene>");
            foreach (List<SceneObject> line in HeadingLines(-1, factorized, false, null))
            {
                xml.AppendFormat("<Object Id=\"{0}\" Occurrences=\"{1}\">", line[0].Id, line.Count);
                foreach (KeyValuePair<int, string> info in line[0].Info)
                    xml.AppendFormat("<{0}>{1}</{0}>", (SceneEnum.ObjectInfo)info.Key, SecurityElement.Escape(info.Value));
                xml.Append("</Object>");
            }
            return WriteText(listFileName, new[] { xml.Append("</Scene>").ToString() }, Encoding.UTF8);
        }

        /// <summary>Bill of materials: "REF\tNAME\tQUANTITY" per line (PANCUTLIST: panels only, "REF\tDIMX\tDIMY\tDIMZ\tQUANTITY");
        /// Concatenate writes plain ASCII.</summary>
        public bool FileExportBOMList(string listFileName, SceneEnum.SceneExportType listType, string formatName, bool factorized, bool concatenate)
        {
            string[] panels = { ((int)SceneEnum.ComponentType.CARCASEPANEL).ToString(), ((int)SceneEnum.ComponentType.FRONTPANEL).ToString() };
            IEnumerable<List<SceneObject>> lines = HeadingLines(-1, factorized, false, null)
                .Where(l => listType != SceneEnum.SceneExportType.PANCUTLIST || panels.Contains(l[0].Get(SceneEnum.ObjectInfo.COMPONENTTYPE)));
            SceneEnum.ObjectInfo[] columns = listType == SceneEnum.SceneExportType.PANCUTLIST
                ? new[] { SceneEnum.ObjectInfo.REF, SceneEnum.ObjectInfo.DIMX, SceneEnum.ObjectInfo.DIMY, SceneEnum.ObjectInfo.DIMZ }
                : new[] { SceneEnum.ObjectInfo.REF, SceneEnum.ObjectInfo.NAME };
            return WriteText(listFileName, lines.Select(l => string.Join("\t", columns.Select(l[0].Get)) + "\t" + l.Count), concatenate ? Encoding.ASCII : Encoding.UTF8);
        }

        /// <summary>Order of a supplier's articles: a header line, then "REF\tNAME\tQUANTITY" per factorized line.</summary>
        public bool FileExportOrderFile(string supplierId, int deliveryYear, int deliveryWeek, string orderFileName)
        {
            List<List<SceneObject>> lines = HeadingLines(-1, true, false, supplierId ?? string.Empty);
            if (string.IsNullOrEmpty(supplierId) || lines.Count == 0 || deliveryWeek < 1 || deliveryWeek > 53)
                return false;
            IEnumerable<string> text = new[] { string.Format("SUPPLIER={0}\tYEAR={1}\tWEEK={2}", supplierId, deliveryYear, deliveryWeek) }
                .Concat(lines.Select(l => l[0].Get(SceneEnum.ObjectInfo.REF) + "\t" + l[0].Get(SceneEnum.ObjectInfo.NAME) + "\t" + l.Count));
            return WriteText(orderFileName, text, Encoding.UTF8);
        }

        /// <summary>One file "ID.txt" per article in the folder, holding the article's scene file lines.</summary>
        public bool FileExportManufacturingFiles(string directory)
        {
            if (string.IsNullOrEmpty(directory))
                return false;
            foreach (SceneObject o in Quoted(-1))
                WriteText(System.IO.Path.Combine(directory, o.Id + ".txt"), ObjectLines(o), Encoding.UTF8);
            return true;
        }
        #endregion
    }
}
