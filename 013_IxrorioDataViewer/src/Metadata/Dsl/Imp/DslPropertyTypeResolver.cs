/*
 * Maps a DSL property to its .NET type. It turns the parent and property names into a
 * column-descriptor lookup key, then asks the column descriptor provider for that column's type.
 */
namespace Ixrorio.DataViewer.Metadata.Dsl.Imp
{
    using System;
    using Ixrorio.Core.Dsl;
    using Ixrorio.Core.Dsl.ExpressionBuilding;
    using Ixrorio.Core.Primitives;
    using DataViewer.Screens.Viewer;

    public class DslPropertyTypeResolver : IDslPropertyTypeResolver
    {
        private readonly IColumnDescriptorProviderModel _cdpm;

        public DslPropertyTypeResolver(IColumnDescriptorProviderModel cdpm)
        {
            _cdpm = cdpm;
        }
        
        public Type GetDotNetTypeFor(DslProperty dslProperty)
        {
            // The lookup key is built without any engineering unit.
            var enginneringUnit = string.Empty;
            var lookupKey = new MetaPropertyKey(new MetaParentKey(dslProperty.Parent), dslProperty.Property).GetColumnDescriptorLookupKey(enginneringUnit);
          
            var columnDescriptor = _cdpm.GetColumnDescriptor(lookupKey);
            return columnDescriptor.DotNetType();
        }
    }
}
