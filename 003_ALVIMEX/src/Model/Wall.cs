/*
 * Wraps a scene article of type 7 as a wall and lists the articles standing against it, sorted by
 * X position. The lookup makes the wall the scene reference, queries the articles against it,
 * keeps those with user field 2 equal to -1, sorts by POSX in the requested direction, then resets
 * the reference.
 */
using System;
using ALVIMEX.SDK.SceneEnum;
using ALVIMEX.SQLHelper;
using ALVIMEX.SDK.SketchupEnum;
using Sketchup = ALVIMEX.SDK.Sketchup;

using Point = ALVIMEX.Maths.Vec3f;
using Vec2f = ALVIMEX.Maths.Vec2f;
using System.ComponentModel;

namespace ALVIMEX.Model
{
    public class Wall : Article
    {
        public class Const
        {
            public const int TYPE_WALL = 7;
        }

        static public bool CanSubClass(Article article)
        {
            return article.Type == Const.TYPE_WALL;
        }

        public Wall(ALVIMEX.SDKComponent.AppliComponent appli, int object_id) : base(appli, object_id)
        {
        }

        public Wall(Article article) : base(article.CurrentAppli, article.ObjectId)
        {
        }

        [System.ComponentModel.Category("Wall")]
        [System.ComponentModel.Description("AgainstMe : top level article (excluding their component) against wall. Sorted is done by POSX ASC")]
        public Articles AgainstMeASC
        {
            get
            {
                return GetAgainsWall("ASC");
            }
        }

        [System.ComponentModel.Category("Wall")]
        [System.ComponentModel.Description("AgainstMe : top level article (excluding their component) against wall. Sorted is done by POSX DESC")]
        public Articles AgainstMeDESC
        {
            get
            {
                return GetAgainsWall("DESC");
            }
        }

        private Articles GetAgainsWall(string sortingAscOrDesc)
        {
            // The wall must be the scene reference for the against-wall query. ResetSceneReference
            // below restores the reference before returning.
            this.CurrentAppli.SceneComponent.SetReferenceFromObject(this);
            Articles all = new Articles(this.CurrentAppli, this.CurrentAppli.Scene.ObjectsAgainstWallGetList(this.ObjectId, 0));

            FilterClauseDict fc = new SQLHelper.FilterClauseDict();
            // Uses the default "=" comparison, so only articles whose OBJINFO_USER_2 equals -1
            // remain.
            fc.Add(ObjectInfo.OBJINFO_USER_2, -1);
            Articles articlesFiltered = all.Filtered(fc.ToFilterClause());

            FilterClauseDict orderByPosX = new SQLHelper.FilterClauseDict();
            // The direction text "ASC" or "DESC" is stored as the value of the POSX entry and
            // turned into order text by ToOrderByClause.
            orderByPosX.Add(ObjectInfo.OBJINFO_POSX, sortingAscOrDesc);
            Articles articlesSorted = articlesFiltered.Sort(orderByPosX.ToOrderByClause());

            this.CurrentAppli.SceneComponent.ResetSceneReference();
            // Returns null rather than an empty collection when nothing matches, so callers of
            // both properties must check for null.
            return articlesSorted.IsEmpty() ? null : articlesSorted;
        }
    }
}
