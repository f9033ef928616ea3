/*
 * Gets one foreign-key IntelligentKeyValue for a changed property, reading row values through the
 * getValue callback.
 */
using System;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public interface IForeignKeyValueRetriever
    {
        IntelligentKeyValue GetForeignKey(MetaPropertyKey changedPropertyKey, FacilityCode facilityCode, Func<MatrixProperty, object> getValue);
    }
}
