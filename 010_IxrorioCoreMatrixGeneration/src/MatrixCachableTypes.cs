/*
 * Supplies a fixed list of eleven interface types covering meta properties, facility and system
 * option properties, owner assignment, identifier formats, expression compilation, hierarchy
 * selection, localized strings, matrix property configuration, and right of way and pipe codes.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Configuration;
using Ixrorio.Metadata.SystemOptions;

namespace Ixrorio.Core.MatrixGeneration
{
    public class MatrixCachableTypes
    {
        /// <summary>
        /// Uses yield return, so nothing is built up front. Every enumeration starts over and
        /// yields the same eleven types in the same order, and no state is kept between calls.
        /// </summary>
        public static IEnumerable<Type> GetTypes()
        {
            yield return typeof(IMetaPropertyProvider);
            yield return typeof(IMetaPropertyProviderModel);
            yield return typeof(IDslFacilityPropertyProvider);
            yield return typeof(ISystemOptionsPropertyProvider);
            yield return typeof(IOwnerAssignableProvider);
            yield return typeof(IFacilityTypeLocationIdentifierFormatCache);
            yield return typeof(IMetadataRuntimeExpressionCompiler);
            yield return typeof(IHierarchySelectionProvider);
            yield return typeof(ILocalizedStrings);
            yield return typeof(IMatrixPropertyConfiguration);
            yield return typeof(IRightOfWayAndPipeCodesProvider);
        }
    }
}
