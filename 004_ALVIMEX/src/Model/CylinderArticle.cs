/*
 * Turns a Cylinder into a block from the shapes catalog and places it in the scene. Horizontal and
 * vertical cylinders use different block references, with dimensions and a rotation angle derived
 * from the cylinder's Dimension and Direction. Any other orientation returns null and adds
 * nothing.
 */
using ALVIMEX.Maths;
using ALVIMEX.SDKComponent;

namespace ALVIMEX.Model
{
  public class CylinderArticle : Article
  {
    public CylinderArticle(AppliComponent appli, int object_id) : base(appli, object_id) {}

    // Create a cylinder article in the scene
    public static CylinderArticle AddInScene(AppliComponent appli, Cylinder cylinder)
    {
      double angle = 0;
      string catalogBlockRef = string.Empty;
      
      Vec3d pos = cylinder.Position;
      Vec3d dims = new Vec3d();
      if (cylinder.IsHorizontal())
      {
        catalogBlockRef = "CYLC H";
        // The first component takes Dimension.y and the other two both take Dimension.x.
        dims.Set(cylinder.Dimension.y, cylinder.Dimension.x, cylinder.Dimension.x);

        Vec2d dirOXY = new Vec2d(cylinder.Direction.x, cylinder.Direction.y);
        // The direction is projected onto the XY plane and its angle is converted from radians to
        // degrees, e.g. a direction of (0,1,z) gives 90.
        angle = dirOXY.Angle() * 180.0 / System.Math.PI;
      }
      else if (cylinder.IsVertical())
      {
        catalogBlockRef = "CYLC V";
        // The height is multiplied by Direction.z, so a cylinder whose direction has a negative z
        // gets a negative third dimension.
        dims.Set(cylinder.Dimension.x, cylinder.Dimension.x, cylinder.Dimension.y * cylinder.Direction.z);
        angle = 0.0;
      }
      else
      {
        //Cylinder is not handle here
        return null;
      }

      CylinderArticle cylinder_article = new CylinderArticle(appli, -1);
      cylinder_article.AddInScene(Const.CatalogFileName, catalogBlockRef, dims, pos, angle);
      return cylinder_article;
    }

    public class Const
    {
      public const string CatalogFileName = "@FORMES.cat";
    }
  }
}
