/*
 * Wraps a scene article whose Type is 7 as a wall. It lists the top-level articles against that
 * wall, sorted by X position in either direction. The lookup sets the wall as scene reference,
 * queries the scene, filters, sorts and then resets the reference. An empty result is returned as
 * null.
 */
using ALVIMEX.Maths;
using ALVIMEX.SDKComponent;
using static ALVIMEX.SDK.SceneEnum;
using ALVIMEX.FilterBuilder;
using System.ComponentModel;

namespace ALVIMEX.Model
{
  public class Wall : Article
  {
    public class Const
    {
      public const int TypeWall = 7;
    }

    public Wall(AppliComponent appli, string object_id) : base(appli, object_id) {}

    public Wall(AppliComponent appli, int object_id) : base(appli, object_id) {}

    /// <summary>
    /// Rebinds the same application and object id as the given article, so both objects refer to
    /// one scene object.
    /// </summary>
    public Wall(Article article) : base(article.CurrentAppli, article.ObjectId) {}

    public static bool CanSubClass(Article article) {
      // Callers use this Type check to decide whether an Article may be wrapped as a Wall.
      return article.Type == Const.TypeWall;
    }

    [Category("Wall")]
    [Description("AgainstMe : HighUnit level article (excluding their component) against wall. Sorted is done by POSX ASC")]
    public Articles AgainstMeASC { get {return GetAgainsWall("ASC");} }

    [Category("Wall")]
    [Description("AgainstMe : HighUnit level article (excluding their component) against wall. Sorted is done by POSX DESC")]
    public Articles AgainstMeDESC { get {return GetAgainsWall("DESC");} }

    private Articles GetAgainsWall(string sortingAscOrDesc)
    {
      // The reference set here is cleared by ResetSceneReference before returning. The two calls
      // must stay paired around the query and sort.
      CurrentAppli.SceneComponent.SetReferenceFromObject(this, false);

      Articles articles = new Articles(CurrentAppli, CurrentAppli.Scene.ObjectsAgainstWallGetList(ObjectId, 0));

      // First level
      FilterClauseDict filter = new FilterClauseDict();
      // Keeps only articles with PARENTID -1, i.e. without a parent, which drops components of
      // other articles.
      filter.Add(ObjectInfo.PARENTID, -1);

      Articles filteredArticles = articles.Filtered(filter.ToFilterClause());

      // Sorted by POSX
      FilterClauseDict orderBy = new FilterClauseDict();
      // The direction string comes from the calling property, either "ASC" or "DESC".
      orderBy.Add(ObjectInfo.POSX, sortingAscOrDesc);

      Articles sortedArticles = filteredArticles.Sort(orderBy.ToOrderByClause());

      CurrentAppli.SceneComponent.ResetSceneReference();

      // Callers get null instead of an empty collection when nothing stands against the wall.
      if (sortedArticles.IsEmpty()) return null;
      return sortedArticles;
    }
  }
}
