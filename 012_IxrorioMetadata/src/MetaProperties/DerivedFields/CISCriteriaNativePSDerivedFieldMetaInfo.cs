/*
 * Names CIInspectionEffectiveNativePS as a derived field with no invalidation dependencies.
 * DerivedFieldPropertyConfiguration still finds or creates its model, but the contexts it attaches
 * are empty.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class CISCriteriaNativePSDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.CIInspection.CIInspectionEffectiveNativePS;
            }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield break;
        }
    }
}
