/*
 * Returns right of way and pipe code pairs for a meta property key; IPicklistBuilderScope exposes
 * the same method.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IRightOfWayAndPipeCodesProvider
    {
        IEnumerable<RightOfWayAndPipeCode> GetRightOfWayAndPipeCodes(MetaPropertyKey key);
    }
}
