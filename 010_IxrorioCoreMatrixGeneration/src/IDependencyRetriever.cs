/*
 * Collects dependencies of the given matrix property definitions into the caller-supplied
 * HashtableList, which it fills instead of returning a result; the flag asks to stay within the
 * given facility codes.
 */
using System.Collections.Generic;
using Meldemex.Core.Collections;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IDependencyRetriever
    {
        void RetrieveDependencies(IEnumerable<MatrixPropertyDefinition> definitions,
                                  FacilityCode[] facilityCodes,
                                  HashtableList<MatrixProperty, MatrixProperty> list,
                                  bool restrictWithinFacilityCodes);
    }
}
