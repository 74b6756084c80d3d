/*
 * Places a gizmo block from a fixed catalog at the origin, then moves it onto another article. It
 * does this by copying that article's position and plan angle and recording the article as its
 * host.
 */
using ALVIMEX.SDK.SceneEnum;
using ALVIMEX.SQLHelper;
using ALVIMEX.SDK.SketchupEnum;
using Sketchup = ALVIMEX.SDK.Sketchup;
using System.Windows.Forms;

using Point = ALVIMEX.Maths.Vec3f;
using Vec2f = ALVIMEX.Maths.Vec2f;

namespace ALVIMEX.Model
{
    public class GizmoArticle : Article
    {
        public class Const
        {
            public const string CatalogFileName = "CO5_cnc";
            public const string CatalogBlockRef = "GIZMO";
        }

        public GizmoArticle(ALVIMEX.SDKComponent.AppliComponent appli, int object_id) : base(appli, object_id)
        {                       
        }

        static public GizmoArticle AddInScene(ALVIMEX.SDKComponent.AppliComponent appli)
        {
            double angle_deg = 0.0;
            Point dim = new Point(200, 200, 200);
            Point pos = new Point();

            // All three sizes are 200, so this swap leaves a 200 by 200 by 200 box.
            dim.Set(dim.y, dim.x, dim.x);

            GizmoArticle a = new GizmoArticle(appli, -1);
            a.AddInScene(Const.CatalogFileName, Const.CatalogBlockRef, dim, pos, angle_deg);
            return a;
        }

        public void Stick2Article(Article article, bool bUseArticleZ = false)
        {
            // A null article resets the gizmo to the origin with a zero angle and no host.
            if (article == null)
            {
                this.Position = new Point(0, 0, 0);
                this.AngleOXY = 0;
                this.Host = null;
                return;
            }

            // An invalid article leaves the gizmo unchanged. By default only the article's plan
            // position is kept, with Z set to 0.
            if (article.IsValid())
            {
                this.Position = article.Position;
                this.AngleOXY = article.AngleOXY;
                this.Host = article;
                if (!bUseArticleZ) this.PositionZ = 0;
            }
        }
    }
}
