/*
 * Pairs the field whose change triggers invalidation (DependsOn) with the parent within which the
 * dependent field is invalidated. Both values are set once in the constructor and cannot be
 * changed from outside the class.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class DerivedFieldDependency : IDerivedFieldDependency
    {
        public DerivedFieldDependency(MetaPropertyKey dependsOnQualifiedField, MetaParentKey invalidatesWithinTable)
        {
            DependsOn = dependsOnQualifiedField;
            InvalidationContext = invalidatesWithinTable;
        }

        public MetaPropertyKey DependsOn { get; private set; }
        public MetaParentKey InvalidationContext { get; private set; }

        public override string ToString()
        {
            // Gives a readable form for debugging, such as "Invalidate within the CIInspection if
            // CIInspectionPoint is changed".
            return "Invalidate within the {0} if {1} is changed".FormatWith(InvalidationContext.ParentName, DependsOn.PropertyName);
        }
    }
}
