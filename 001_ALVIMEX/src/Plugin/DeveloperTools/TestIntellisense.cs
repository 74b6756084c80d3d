/*
 * Wraps one ALVIMEX.SDK.Appli instance, created in the constructor, and shows the version, the
 * language or the active scene object id in a message box.
 */
using System.Windows.Forms;
using ALVIMEX.CatalogHelper;
using ALVIMEX.SDK;

using static ALVIMEX.SDK.AppliEnum;
using static ALVIMEX.SDK.CatalogEnum;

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
