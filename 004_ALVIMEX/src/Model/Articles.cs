/*
 * Keeps a list of Article objects for scene objects, built from comma-separated object id strings
 * returned by the application's scene. The constructors get ids directly, through a catalog filter
 * or from a catalog file and block code, and BuildFromIds then wraps each id. ToIds turns the list
 * back into such a string so that Filtered and Sort can hand it to the scene and rebuild a new
 * list from the returned ids. CurrentAppli is set at construction, and every scene query needs it.
 */
using ALVIMEX.SDK;
using System.Collections.Generic;
using System.Linq;
using ALVIMEX.SDKComponent;
using ALVIMEX.FilterBuilder;
using ALVIMEX.StringTools;

namespace ALVIMEX.Model
{
    public class Articles : List<Article>
    {
        /// <summary>
        /// A null or empty list gives 0; articles whose keyword info is null or empty are skipped,
        /// and the others are converted to double and added.
        /// </summary>
        public static double SumObjectKeywordInfo(Articles articles, string keyword)
        {
            double res = 0;
            if (articles != null && articles.Count > 0)
            {
                foreach (var article in articles)
                {
                    string info = article.ObjectGetKeywordInfo(keyword);
                    if (string.IsNullOrEmpty(info)) { continue; }
                    res += Convert.ToDouble(info);
                }
            }
            return res;
        }

        public static double SumObjectInfo(Articles articles, SceneEnum.ObjectInfo info)
        {
            double res = 0;
            if (articles != null && articles.Count > 0)
            {
                foreach (var article in articles)
                {
                    res += article.GetDoubleInfo(info);
                }
            }
            return res;
        }

        public AppliComponent CurrentAppli { get; private set; }
        public Articles()
        {
            CurrentAppli = null;
        }
        public Articles(AppliComponent appli, string ids)
        {
            CurrentAppli = appli;
            BuildFromIds(appli, ids);
        }

        /// <summary>
        /// Takes the source's appli and all of its articles, in the same order.
        /// </summary>
        public Articles(Articles articles)
        {
            CurrentAppli = articles.CurrentAppli;
            Clear();
            this.Append(articles);
        }

        public Articles(AppliComponent appli, FilterClauseDict catalogfilter, string catalogcode)
        {
            CurrentAppli = appli;
            // These three clauses are added to the caller's catalogfilter object, so it still
            // carries them after this constructor returns.
            catalogfilter.Add(SceneEnum.ObjectInfo.CATALOGCODE, catalogcode);
            catalogfilter.Add(SceneEnum.ObjectInfo.ISINCATALOG, "1");
            catalogfilter.Add(SceneEnum.ObjectInfo.ISPLACED, "1");

            string ids = appli.Scene.SceneGetObjectIdList(null, catalogfilter.ToFilterClause());

            BuildFromIds(appli, ids);
        }

        public Articles(AppliComponent appli, string catalogFileName, string blockRef) // Build articles from catalog filename and block reference
        {
            CurrentAppli = appli;
            FilterClauseDict filter = new FilterClauseDict();
            filter.Add(SceneEnum.ObjectInfo.CATALOGFILENAME, catalogFileName);
            filter.Add(SceneEnum.ObjectInfo.BLOCKCODE, blockRef);
            string ids = appli.Scene.SceneGetObjectIdList(null, filter.ToFilterClause());
            BuildFromIds(appli, ids);

        }
        public void Append(Articles another)
        {
            this.AddRange(another);
        }

        private void BuildFromIds(AppliComponent appli, string ids)
        {
            // Empty pieces are skipped, so "" gives an empty list and "4,,9" gives two articles;
            // ids must not be null.
            var l = ids.Split(',');
            if (l.Count() > 0)
            {
                foreach (var id in l)
                {
                    if (!string.IsNullOrEmpty(id))
                    {
                        this.Add(new Article(appli, id));
                    }
                }
            }
        }

        public Article First()
        {
            // Throws ArgumentOutOfRangeException when the list is empty, so check IsEmpty first.
            return this.ElementAt(0);
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }

        public override string ToString()
        {
            if (IsEmpty()) { return "ArticleList is Empty"; }
            string res = string.Empty;
            foreach (var a in this)
            {
                res += a.ToString() + "\r\n";
            }
            return res;
        }

        /// <summary>
        /// Joins the ObjectId values with commas and no trailing comma, e.g. ids 4 and 9 give
        /// "4,9", the form BuildFromIds reads; an empty list gives an empty string.
        /// </summary>
        public string ToIds()
        {
            string idss = string.Empty;
            for (int index = 0; index < Count; index++)
            {
                Article a = this[index];

                idss += a.ObjectId.ToString();
                if (index < (Count - 1))
                {
                    idss += ",";
                }
            }
            return idss;
        }

        public Articles GetSubObjectList(string filterClause)
        {
            // The result is built with the parameterless constructor, so its CurrentAppli is null.
            Articles res = new Articles();
            foreach (var a in this)
            {
                var l = a.GetSubObjectList(filterClause);
                res.AddRange(l);
            }
            return res;
        }

        public Articles Filtered(string filterClause)
        {
            // An empty clause returns this same instance, not a copy. Otherwise the scene picks
            // the matching ids from among ToIds(), and a new list with new Article objects is
            // built from them.
            if (string.IsNullOrEmpty(filterClause)) { return this; }

            string ids = CurrentAppli.Scene.SceneGetObjectIdList(ToIds(), filterClause);
            return new Articles(CurrentAppli, ids);
        }
        public Articles Sort(string sortClause)
        {
            if (string.IsNullOrEmpty(sortClause)){ return this; }

            string idss = ToIds();
            // The scene returns the ids reordered by sortClause, and the new list follows that
            // order; an empty clause returns this instance.
            string res = CurrentAppli.Scene.SceneSortObjectIdList(ToIds(), sortClause);
            return new Articles(CurrentAppli, res);
        }
    }
}
