/*
 * Places a fixed-size gizmo block from a catalog at the origin. Stick2Article then makes it follow
 * another article by copying that article's position and rotation and recording the article as
 * Host.
 */
using ALVIMEX.Maths;
using ALVIMEX.SDKComponent;
using static ALVIMEX.SDK.SceneEnum;

namespace ALVIMEX.Model
{
  public class GizmoArticle : Article
  {
    public GizmoArticle(AppliComponent appli, int object_id) : base(appli, object_id) {}

    // Create a gizmo article in the scene
    public static GizmoArticle AddInScene(AppliComponent appli)
    {
      double angle = 0;
      Vec3d dims = new Vec3d(200, 200, 200);

      Vec3d pos = new Vec3d();
      // All three components are 200, so the reorder still gives 200, 200, 200.
      dims.Set(dims.y, dims.x, dims.x);
      
      GizmoArticle gizmo_article = new GizmoArticle(appli, -1);
      gizmo_article.AddInScene(Const.CatalogFileName, Const.CatalogBlockRef, dims, pos, angle);
      return gizmo_article;
    }

    public void Stick2Article(Article article, bool bUseArticleZ = false)
    {
      // A null article sends the gizmo back to the origin with no rotation and clears its host.
      if (article == null)
      {
        Position = new Vec3d(0,0,0);
        AngleOXY = 0;
        Host = null;
        return;
      }

      // An article with an invalid object id leaves the gizmo unchanged.
      if (article.IsObjectIdValid())
      {
        Position = article.Position;
        AngleOXY = article.AngleOXY;
        Host = article;
        // The Z coordinate is dropped to 0 unless bUseArticleZ asks to keep the article's height.
        if (!bUseArticleZ) PositionZ = 0;
      }
    }

    public class Const
    {
      public const string CatalogFileName = "CO5_cnc";
      public const string CatalogBlockRef = "GIZMO";
    }
  }
}
