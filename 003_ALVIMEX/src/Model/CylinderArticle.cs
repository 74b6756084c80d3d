/*
 * Places a cylinder shape from the @FORMES catalog into the scene as a block. It picks a
 * horizontal or a vertical block from the cylinder's orientation and maps the cylinder's
 * dimensions onto the block's box. A cylinder that is neither horizontal nor vertical is not
 * placed, and the method returns null.
 */
using System;
using ALVIMEX.SDK.SceneEnum;
using ALVIMEX.SQLHelper;
using ALVIMEX.SDK.SketchupEnum;
using Sketchup = ALVIMEX.SDK.Sketchup;
using System.Windows.Forms;

using Point = ALVIMEX.Maths.Vec3f;
using Vec2f = ALVIMEX.Maths.Vec2f;
using Cylinder = ALVIMEX.Maths.Cylinder;

namespace ALVIMEX.Model
{
    public class CylinderArticle : Article
    {
        public class Const
        {
            public const string CatalogFileName = "@FORMES.cat";
        }

        public CylinderArticle(ALVIMEX.SDKComponent.AppliComponent appli, int object_id) : base(appli, object_id)
        {
        }
        
        public static CylinderArticle AddInScene(ALVIMEX.SDKComponent.AppliComponent appli, Cylinder cylinder)
        {
            double angle_deg = 0.0;
            string blockCode = string.Empty;
            Point pos = cylinder.Position;
            Point dim = new Point();

            if (cylinder.IsHorizontal())
            {
                blockCode = "CYLC H";
                // The box takes Dimension.y first and Dimension.x for the other two sizes. The
                // rotation is the plan angle of the direction in degrees; for example, direction
                // (0, 1, 0) gives atan2(1, 0) = π/2, which is 90.
                dim.Set(cylinder.Dimension.y, cylinder.Dimension.x, cylinder.Dimension.x);

                // rotation along plan horizontal
                Vec2f vec = new Vec2f(cylinder.Direction.x, cylinder.Direction.y);
                angle_deg = vec.Angle() * 180.0 / System.Math.PI;
            }
            else if (cylinder.IsVertical())
            {
                blockCode = "CYLC V";
                // The height is Dimension.y times Direction.z, so a downward direction gives a
                // negative height; for example, 500 with z = -1 gives -500. No rotation is
                // applied.
                dim.Set(cylinder.Dimension.x, cylinder.Dimension.x, cylinder.Dimension.y * cylinder.Direction.z);
                angle_deg = 0;
            }
            else
            {
                return null;
            }


            // The article is created with id -1 and then placed through the instance AddInScene,
            // using the catalog file and the chosen block code.
            CylinderArticle a = new CylinderArticle(appli, -1);
            a.AddInScene(Const.CatalogFileName, blockCode, dim, pos, angle_deg);
            return a;
        }

    }
}
