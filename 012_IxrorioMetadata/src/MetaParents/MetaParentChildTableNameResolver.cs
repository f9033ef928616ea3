/*
 * Finds the physical tables that are children of a given parent table for a facility code, judged
 * by the attributes the meta-parent provider holds for each table. It validates the parent and
 * reads its DataLevel, then scans every non-virtual table. A table is kept if its Parent and
 * FacilityType attributes point back at the request, or if it sits at the matching sub level for
 * the facility type or one of that type's sub-facility types.
 */
namespace Ixrorio.Metadata.MetaParents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core;
    using Meldemex.Core.Extensions;
    using Ixrorio.Core;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata.MetaFacilities;
    using Ixrorio.Metadata.MetaProperties;

    public class MetaParentChildTableNameResolver : IMetaParentChildTableNameResolver
    {
        private static readonly string IsVirtualName = "IsVirtual";

        private readonly IMetaParentProvider _metaParentProvider;
        private readonly IMetaFacilityProvider _metaFacilityProvider;

        public MetaParentChildTableNameResolver(IMetaParentProvider metaParentProvider, IMetaFacilityProvider metaFacilityProvider)
        {
            this._metaParentProvider = metaParentProvider;
            this._metaFacilityProvider = metaFacilityProvider;
        }

        public IEnumerable<string> GetChildTableNames(string parentTableName, FacilityCode facilityCode)
        {
            var parent = new MetaParentKey(parentTableName);
            if (!this._metaParentProvider.IsParentValid(parent))
            {
                throw new IxrorioException("Unknown parent '{0}'.", parentTableName);
            }

            var answer = new string[0];
            var dataLevelObj = this._metaParentProvider.GetParentAttributeValue(parent, "DataLevel");
            // A parent with no DataLevel attribute is given no children, and an empty array is
            // returned.
            if (dataLevelObj == null)
            {
                return answer;
            }

            var dataLevel = (DataLevel)dataLevelObj;
            // Any level whose name contains maint, such as facmaint, maint or pipelinemaintenance,
            // is treated as having no child tables.
            if (dataLevel.ToString().Contains("maint"))
            {
                return answer;
            }

            // Inspection parents, facinsp and insp, draw in subinsp tables, and every other level
            // draws in subinfo tables; for example, both facility and facinfo pick subinfo.
            var isInspection = dataLevel == DataLevel.facinsp || dataLevel == DataLevel.insp;
            var subChildLevelNeeded = isInspection ? DataLevel.subinsp : DataLevel.subinfo;
            // The sub-facility type tokens plus the facility's own token; a sub-level table of any
            // one of these types counts as a child.
            var subChildFacilityTypesNeeded = this._metaFacilityProvider.GetSubFacilityCodes(facilityCode).Select(ft => ft.Token).Append(facilityCode.Token);

            var tables = this.GetAllPhysicalTables().ToArray();
            var childTables = tables.Where(
                mpk =>
                {
                    var dataLevelObj1 = this._metaParentProvider.GetParentAttributeValue(mpk, "DataLevel");
                    // Tables that lack a DataLevel or a FacilityType attribute are never children.
                    if (dataLevelObj1 == null)
                    {
                        return false;
                    }

                    var parentTableDataLevel = (DataLevel)dataLevelObj1;

                    object tableFacilityTypeObj = this._metaParentProvider.GetParentAttributeValue(mpk, "FacilityType");
                    if (tableFacilityTypeObj == null)
                    {
                        return false;
                    }

                    var tableFacilityType = tableFacilityTypeObj.ToString();

                    // A direct match needs both the Parent attribute equal to the requested table
                    // name and the FacilityType equal to the requested token.
                    var parentMatches = ((string)this._metaParentProvider.GetParentAttributeValue(mpk, "Parent")) == parentTableName
                        && ((string)this._metaParentProvider.GetParentAttributeValue(mpk, "FacilityType")) == facilityCode.Token;
                    // The sub match ignores the Parent attribute, so any table at the chosen sub
                    // level for one of the listed types qualifies, whatever parent it names.
                    var isSubChildNeeded = subChildLevelNeeded == parentTableDataLevel
                        && subChildFacilityTypesNeeded.Any(cft => cft == tableFacilityType);

                    return parentMatches || isSubChildNeeded;
                }).Select(table => table.ParentName).Distinct().ToArray();

            return childTables;
        }

        /// <summary>
        /// Asks the provider to bypass its cache and supplies two IsVirtual filters, one with false
        /// and one with null.
        /// </summary>
        private IEnumerable<MetaParentKey> GetAllPhysicalTables()
        {
            return this._metaParentProvider.QueryMetaParentKeys(ignoreCache: true,
                attributeValue: new[] { new AttributeValue(IsVirtualName, false), new AttributeValue(IsVirtualName, null) });
        }
    }
}
