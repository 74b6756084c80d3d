/*
 * Maps int ids to PluginListViewSubItem entries. Load enables every entry and Unload disables
 * every entry, visiting them in the dictionary's enumeration order.
 */
using System.Collections.Generic;

namespace ALVIMEX.Plugin.PluginManager
{
    /// <summary>
    /// Dico class for index User Control with listview Id
    /// </summary>
    public class PluginListViewItemDictionary : Dictionary<int, PluginListViewSubItem> 
    {
        public PluginListViewItemDictionary() : base()
        {
        }

        public void Load()
        {
            foreach (var item in this)
            {
                item.Value.Enable();
            }
        }

        public void Unload()
        {
            foreach (var item in this)
            {
                item.Value.Disable();
            }
        }
    }
}
