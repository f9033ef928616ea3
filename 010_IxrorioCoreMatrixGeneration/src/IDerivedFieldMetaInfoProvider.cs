/*
 * Supplies derived-field metadata: the matrix properties whose derived fields are to be
 * invalidated, and the meta info for each derived field.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.DerivedFields;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IDerivedFieldMetaInfoProvider
    {
        IEnumerable<MatrixProperty> GetInvalidateDerivedFields();

        IEnumerable<IDerivedFieldMetaInfo> GetDerivedFieldMetaInfo();
    }
}
