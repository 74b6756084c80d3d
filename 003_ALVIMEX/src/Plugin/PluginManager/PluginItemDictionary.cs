/*
 * Holds plugin items keyed by an integer. Load enables every item and Unload disables every item,
 * in the dictionary's enumeration order; neither changes which items are held.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using plugin_manager = ALVIMEX.Plugin.PluginManager;

namespace ALVIMEX.Plugin.PluginManager
{
    public class PluginItemDictionary : Dictionary<int, PluginItem>
    {
        public PluginItemDictionary()
        {

        }

        public void Load()
        {
            foreach (var item in this)
            {
                PluginItem i = item.Value;
                i.Enable();
            }	
        }

        public void Unload()
        {
            foreach (var item in this)
            {
                PluginItem i = item.Value;
                i.Disable();
            }
        }


    }
}
