/*
 * Wraps one ALVIMEX.SDK.Appli instance, created in the constructor, and shows the version, the
 * language or the active scene object id in a message box.
 */
using System.Windows.Forms;
using ALVIMEX.CatalogHelper;
using ALVIMEX.SDK;

using static ALVIMEX.SDK.ActionEnum;
using static ALVIMEX.SDK.AppliEnum;
using static ALVIMEX.SDK.CatalogEnum;
using static ALVIMEX.SDK.CatalogColumnEnum;
using static ALVIMEX.SDK.CatalogPropColumnEnum;
using static ALVIMEX.SDK.CatalogLibObjEnum;
using static ALVIMEX.SDK.CatalogLibObjColumnEnum;
using static ALVIMEX.SDK.CatalogPropDetailColumnEnum;
using static ALVIMEX.SDK.GraphicsEnum;
using static ALVIMEX.SDK.MsgBoxEnum;

namespace ALVIMEX.Plugin.DeveloperTools {
    public class TestIntellisense {
        private ALVIMEX.SDK.Appli _appli;


        public TestIntellisense() {
            _appli = new ALVIMEX.SDK.Appli();
        }
        
        public void GetVersion() {
            MessageBox.Show(_appli.GetVersion().ToString());
        }

        public string GetLanguage() {
            MessageBox.Show(_appli.GetLanguage());
            // GetLanguage is called a second time for the return value, so the text shown and the
            // text returned come from separate calls.
            return _appli.GetLanguage();
        }

        public void SceneGetActiveObjectId() {
            MessageBox.Show(_appli.Scene.SceneGetActiveObjectId().ToString());
        }
    }
}
