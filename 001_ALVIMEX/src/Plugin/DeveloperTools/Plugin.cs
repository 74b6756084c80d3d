/*
 * A COM-visible plugin that registers a main application menu item for the developer tools. Each
 * time EditActiveJSScript runs, it creates a single MainEditorForm on the first call and reshows
 * that same instance on later calls. The mainEditorForm field is the shared state the two query
 * methods check.
 */
using ALVIMEX.SDK;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ALVIMEX.CatalogHelper;
using static ALVIMEX.SDK.AppliEnum;
using static ALVIMEX.SDK.CatalogEnum;
using SyntaxEditor;

namespace ALVIMEX.Plugin.DeveloperTools
{
    /// <summary>
    /// The fixed Guid gives the COM class a stable identity across builds.
    /// </summary>
    [Guid("7AD321FD-B55C-4FCE-8AD0-1A192A242F48")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Plugin : PluginBase
    {
        public MainEditorForm mainEditorForm;

        public Plugin()
            : base(false)
        {
            // Const.ScriptEditorMethod holds the text "EditActiveJSScript", so renaming that
            // method means updating Const as well.
            MenuItem = new MainAppMenuItem((int)AppliEnum.HelpMenuItemsId.SEND_LOG_FILES, Const.ScriptEditorMenu, AssemblyFileName, "Plugin", Const.ScriptEditorMethod);

        }

        protected override bool Start(int iCallParamsBlock)
        {
            return base.Start(iCallParamsBlock);
        }


        public bool EditorIsValid()
        {
            return mainEditorForm != null;
        }

        /// <summary>
        /// A form that has been created but is hidden, for example after the editor's window is
        /// closed, counts as valid but not visible.
        /// </summary>
        public bool EditorIsVisible()
        {
            return EditorIsValid() && mainEditorForm.Visible;
        }

        /// <summary>
        /// On the first call the form is only created through CreateForm and stored both in
        /// this.Form and in mainEditorForm. On later calls ShowForm is called on the stored
        /// instance. The method returns true on both paths.
        /// </summary>
        public bool EditActiveJSScript(int iCallParamsBlock)
        {
            if (mainEditorForm == null)
            {
                CreateForm(typeof(MainEditorForm), out this.Form);
                mainEditorForm = (MainEditorForm)this.Form;
            }
            else
            {
                ShowForm(mainEditorForm);
            }

            return true;
        }
    }
}
