/*
 * Wraps scene articles of subtype 2 as side panels. It tells left from right by the article name
 * and reaches the holding carcasse through the parent article. Static builders give name filters
 * for left and right panels. SidePanelList collects panels either from an Articles collection,
 * keeping only the valid ones, or from a comma-separated id string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static ALVIMEX.SDK.SceneEnum;
using ALVIMEX.FilterBuilder;
using ALVIMEX.StringTools;
namespace ALVIMEX.Model
{
    /// <summary>
    /// Requires a IntelliCAD like with following user_var:
    /// BottomLeftOn
    /// BottomLeftOffset
    /// BottomRightOn
    /// BottomRightOffset
    /// TopLeftOn
    /// TopLeftOffset
    /// TopRightOn
    /// TopRightOffset
    /// and ...
    /// C55
    /// C56
    /// C76
    /// RearBottomOn
    /// RearTopOn
    /// </summary>
    public class SidePanel : Article
    {
        public class Const
        {
            public const int SUBTYPE_SIDE_PANEL = 2;
            public const string SIDE_PANEL = "JOUEMODUL";
            public const string LEFT_SIDE_PANEL_NAME  = "Joue gauche";
            public const string RIGHT_SIDE_PANEL_NAME = "Joue droite";
        }

        // static method
        public static SidePanel ToSidePanel(Article article)
        {
            // Wraps the article without checking its subtype; call CanSubClass first to be sure it
            // is a side panel.
            return new SidePanel(article);
        }

        /// <summary>
        /// The filter is an exact equality on the name, unlike IsLeft, which is a case-insensitive
        /// substring test, so a panel named "Joue gauche 2" passes IsLeft but not this filter.
        /// </summary>
        public static FilterClauseDict BuildLeftFilter()
        {
            return new FilterClauseDict()
            {
                { ObjectInfo.NAME, Const.LEFT_SIDE_PANEL_NAME }
            };
        }

        public static FilterClauseDict BuildRightFilter()
        {
            return new FilterClauseDict()
            {
                { ObjectInfo.NAME, Const.RIGHT_SIDE_PANEL_NAME }
            };
        }

        public SidePanel(ALVIMEX.SDKComponent.AppliComponent appli, int object_id) : base(appli, object_id)
        {
            
        }

        public SidePanel(ALVIMEX.SDKComponent.AppliComponent appli, string object_id) : base(appli, object_id)
        {

        }

        public SidePanel(Article article) : base(article.CurrentAppli, article.ObjectId)
        {
        }

        static public bool CanSubClass(Article article)
        {
            return article.SubType == Const.SUBTYPE_SIDE_PANEL;
        }

        /// <summary>
        /// Returns the carcasse holding this (THIS actually just a copy or an instance)
        /// </summary>
        public Carcasse ParentCarcasse()
        {
            // Throws ApplicationException when there is no parent or the parent is not subtype 1.
            // The Carcasse is built from the parent article, so its connector variables are not
            // rewritten.
            if (!this.HasParent()) throw new System.ApplicationException();

            Article p = this.Parent;

            if (!Carcasse.CanSubClass(p)) throw new System.ApplicationException();

            return new Carcasse(this.Parent);
        }

        public virtual bool IsLeft()
        {
            // Both names are lowered, so "JOUE GAUCHE" and "joue gauche bas" both count as left.
            return this.Name.ToLower().Contains(Const.LEFT_SIDE_PANEL_NAME.ToLower());
        }

        public virtual bool IsRight()
        {
            return this.Name.ToLower().Contains(Const.RIGHT_SIDE_PANEL_NAME.ToLower());
        }
    }

    public class SidePanelList : List<SidePanel>
    {
        public SidePanelList()
        {
        }

        public SidePanelList(Articles articles)
        {
            // An empty collection gives an empty list.
            if (!articles.IsEmpty())
            {
                foreach (Article i in articles)
	            {
                    if (i.IsValid) 
                        this.Add(new SidePanel(i));
	            } 
            }
        }

        public SidePanelList(ALVIMEX.SDKComponent.AppliComponent appli, string ids) //sample ids : "1,2,3,4"
        {
            // Splits on commas only, and empty entries from "1,,2" or a trailing comma are
            // skipped. Surrounding spaces stay in the id strings given to the constructor. For
            // example, "1,2,3" gives three panels.
            string[] id_array = ids.Split(','.ToString().ToCharArray());

            if (id_array.Count<string>() > 0)
            {
                foreach (var id in id_array)
                {
                    if (string.IsNullOrEmpty(id)) continue;
                    this.Add(new SidePanel(appli, id));
                }
            }
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }
    }
}
