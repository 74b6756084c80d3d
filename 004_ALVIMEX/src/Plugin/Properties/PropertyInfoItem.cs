/*
 * Wraps a reflected property so the explorer's combo can hold it; ToString shows the property name
 * while the PropertyInfo stays available for lookup.
 */
using System.Reflection;

namespace ALVIMEX.Plugin.Properties
{
    public class PropertyInfoItem
    {
        public PropertyInfo PropertyInfo { get; set; }

        public object Value { get; set; }

        public PropertyInfoItem(PropertyInfo info)
        {
            PropertyInfo = info;
        }

        public override string ToString()
        {
            var result = PropertyInfo.Name;
            return result;
        }
    }
}
