/*
 * Lists child table names for a parent table within a facility code.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IMetaParentChildTableNameResolver
    {
        IEnumerable<string> GetChildTableNames(string parentTableName, FacilityCode facilityCode);
    }
}
