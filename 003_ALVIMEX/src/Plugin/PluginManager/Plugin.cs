/*
 * Adds a Plugin Manager entry to the main application menu under the SEND_LOG_FILES help-menu id,
 * naming this class and its CallMe method. CallMe opens the plugin manager form, while Start only
 * runs the base start and reports success.
 */
using ALVIMEX.SDK;
using System.Runtime.InteropServices;

namespace ALVIMEX.Plugin.PluginManager
{
    [Guid("F30666DB-0A96-4DF6-8327-9C716DF39DB7"), ComVisible(true)]
    public class Plugin : PluginBase // To be used for ActiveX calls from C++
    {
        PluginManagerForm _pluginManagerForm = null;
        public Plugin() : base(false)
        {
            MenuItem = new MainAppMenuItem((int)AppliEnum.HelpMenuItemsId.SEND_LOG_FILES, Const.ScriptEditorMenu, AssemblyFileName, nameof(Plugin), Const.ScriptEditorMethod);
        }

        protected override bool Start(int iCallParamsBlock)
        {
            base.Start(iCallParamsBlock);
            return true;
        }

        public bool CallMe(int iCallParamsBlock) // To be used for direct calls from C#
        {
            // The form is created once and kept; later calls refresh it with UpdateUI and show it
            // again.
            if (_pluginManagerForm == null)
            {
                CreateForm(typeof(PluginManagerForm), out Form);
                _pluginManagerForm = (PluginManagerForm)Form;
            }
            else
            {
                _pluginManagerForm.UpdateUI();
                ShowForm(_pluginManagerForm);
            }
            return true;
        }
    }
}
