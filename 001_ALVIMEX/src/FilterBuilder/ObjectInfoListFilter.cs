/*
 * Builds a list of object-id criteria, usually from a comma-separated string, and renders them as
 * one braced expression. Each entry is braced and entries are separated by LogicalOperator, so an
 * id list meant as alternatives needs LogicalOperator set to "OR", because the default is "AND".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVIMEX.SDK;
using ALVIMEX.StringTools;
using static ALVIMEX.SDK.SceneEnum;


namespace ALVIMEX.FilterBuilder
{
    public class ObjectInfoListFilter : List<FilterClauseList>
    {
        public string ComparisonOperator = "=";
        public string LogicalOperator = "AND";

        public ObjectInfoListFilter()
        {
        }

        public ObjectInfoListFilter(string ids)
        {
            BuildFromString(ids);
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }

        public void BuildFromString(string ids)
        {
            // A null string throws on Split. An empty piece or a non-numeric piece, as in "1,,2",
            // makes Convert.ToInt32 throw a FormatException.
            BuildFromStringArray(ids.Split(','));
        }

        public void BuildFromStringArray(string[] ids)
        {
            // for  WHERE id=X OR id=  Y OR .... format
            foreach (var anId in ids)
                Add(new
                    FilterClauseList(ObjectInfo.OBJECT_ID_INT_PROP_OBJECT, Convert.ToInt32(anId)));
        }


        public string ToFilterClause()
        {
            var finalClause = string.Empty;
            var stringClause = string.Empty;
            var index = 0;

            foreach (var x in this)
            {
                stringClause = Format.KeyValueClause((int)x.Item1, x.Item2, ComparisonOperator);
                finalClause += Format.Braced(stringClause);

                if (++index < Count)
                {
                    finalClause += Format.Spaced(LogicalOperator);
                }
            }

            return Format.Braced(finalClause);
        }
    }
}
