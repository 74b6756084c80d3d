/*
 * Wraps a scene article of subtype 1 and drives its connector and reinforcement settings by
 * writing string user variables on it. Methods that take a side panel choose the left or right
 * variable names from the panel's IsLeft and IsRight, so a panel whose name matches neither
 * changes nothing. UseSidePanel marks the panel as placed and zeroes its offsets, while
 * UseSidePanelNeighbour marks it as not placed and applies the offsets it is given.
 */
using System;
using static ALVIMEX.SDK.SceneEnum;
using ALVIMEX.FilterBuilder;
using System.Linq;
using ALVIMEX.StringTools;

using Point = ALVIMEX.Maths.Vec3d;
using Vec2f = ALVIMEX.Maths.Vec2d;

namespace ALVIMEX.Model
{
    public class Carcasse : Article
    {
        public class Const
        {
            public const int SUBTYPE_CARCASSE = 1;
            public const double ALTITUDE_MIN_FOR_FEET = 30.0;
        }

        /// <summary>
        /// Checked before wrapping an article; SidePanel.ParentCarcasse throws when this returns
        /// false for the parent.
        /// </summary>
        static public bool CanSubClass(Article article)
        {
            return article.SubType == Const.SUBTYPE_CARCASSE;
        }

        /// <summary>
        /// Building from an id writes "1" to all four Top/Bottom Left/Right On variables; the
        /// constructor that copies an Article writes nothing.
        /// </summary>
        public Carcasse(ALVIMEX.SDKComponent.AppliComponent appli, int object_id ) : base(appli, object_id)
        {           
            EnableRightConnectorsOffset("1");
            EnableLeftConnectorsOffset("1");
        }

        public Carcasse(Article article) : base(article.CurrentAppli, article.ObjectId)
        {
        }

        public bool NeedFeet()
        {
            // The match is case-sensitive, and any name containing "pied" counts as needing feet.
            if (!this.Name.Contains("pied")) return false; // not bas
            return true;
        }

        public void UseSidePanel(SidePanel target)
        {
            target.IsPlaced = true;
            SetTopConnectorsOffset(target, "0");
            SetBottomConnectorsOffset(target, "0");
        }

        public void UseSidePanelNeighbour(SidePanel target, string top_offset, string bottom_offset)
        {
            target.IsPlaced = false;
            SetTopConnectorsOffset(target, top_offset);
            SetBottomConnectorsOffset(target, bottom_offset);
        }

        public void EnableLeftConnectorsOffset(string enable)
        {
            this.SetVarStringItem("TopLeftOn", enable);
            this.SetVarStringItem("BottomLeftOn", enable);
        }

        public void EnableRightConnectorsOffset(string enable)
        {
            this.SetVarStringItem("TopRightOn", enable);
            this.SetVarStringItem("BottomRightOn", enable);
        }

        /// <summary>
        /// Both branches write the same five variables, so each call overwrites earlier values.
        /// Enabling turns on both rear flags and sets C76, C55 and C56 to 18, 20 and 0. Disabling
        /// clears the flags and sets all three to 10.
        /// </summary>
        public void Strengthen(bool enable)
        {
            if (enable)
            {
                this.SetVarStringItem("RearBottomOn", "1");
                this.SetVarStringItem("RearTopOn", "1");
                this.SetVarStringItem("C76", "18");
                this.SetVarStringItem("C55", "20");
                this.SetVarStringItem("C56", "0");
            }
            else
            {
                this.SetVarStringItem("RearBottomOn", "0");
                this.SetVarStringItem("RearTopOn", "0");
                this.SetVarStringItem("C76", "10");
                this.SetVarStringItem("C55", "10");
                this.SetVarStringItem("C56", "10");
            }
        }

        public void EnableConnectors(SidePanel target, string enable)
        {
            // If a name matches both sides, the left side wins; a name that matches neither side
            // writes nothing.
            if (target.IsLeft()) this.EnableLeftConnectorsOffset(enable);
            else if (target.IsRight()) this.EnableRightConnectorsOffset(enable);
        }

        /// <summary>
        /// The offset is stored as a string variable, for example "0" from UseSidePanel.
        /// </summary>
        public void SetTopConnectorsOffset(SidePanel target, string offset)
        {
            if (target.IsLeft()) this.SetVarStringItem("TopLeftOffset", offset);
            else if (target.IsRight()) SetVarStringItem("TopRightOffset", offset);
        }

        public void SetBottomConnectorsOffset(SidePanel target, string offset)
        {
            if (target.IsLeft()) this.SetVarStringItem("BottomLeftOffset", offset);
            else if (target.IsRight()) SetVarStringItem("BottomRightOffset", offset);
        }
    }
}
