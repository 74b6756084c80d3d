/*
 * One (ObjectInfo, value) criterion. Keeping these in a list allows the same key more than once.
 */
using System;
using ALVIMEX.SDK;
using static ALVIMEX.SDK.SceneEnum;

namespace ALVIMEX.FilterBuilder
{
    /// <summary>
    /// FilterClause but as a list to browse objects depending on thier order of insertion
    /// </summary>
    public class
        FilterClauseList : Tuple<ObjectInfo, object>
    {
        public FilterClauseList(ObjectInfo anObjectInfo, object anObject) : base(anObjectInfo, anObject)
        {
        }
    }
}
