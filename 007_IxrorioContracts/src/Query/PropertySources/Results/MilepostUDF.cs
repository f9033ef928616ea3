/*
 * Ties a parent and property name and a milepost format code to two related property keys, named
 * point and alpha.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class MilepostUDF
    {
        public string ParentName { get; set; }
        public string PropertyName { get; set; }
        public string MilepostFormatCode { get; set; }
        public MetaPropertyKey PointPropertyKey { get; set; }
        public MetaPropertyKey AlphaPropetyKey { get; set; }
    }
}
