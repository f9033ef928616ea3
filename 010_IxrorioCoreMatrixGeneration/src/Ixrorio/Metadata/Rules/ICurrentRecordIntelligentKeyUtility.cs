/*
 * Yields the current row's intelligent key values after one property changes, reading other row
 * values through the getValue callback.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public interface ICurrentRecordIntelligentKeyUtility
    {
        IEnumerable<IntelligentKeyValue> GetCurrentRowIntelligentKeyValues(MetaPropertyKey changedPropertyKey, object changedPropertyValue, FacilityCode facilityCode, Func<MatrixProperty, object> getValue, MetaPropertyKey[] otherIntelligentKeys);
    }
}
