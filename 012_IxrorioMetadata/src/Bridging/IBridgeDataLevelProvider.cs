/*
 * Declares lookups for bridging that relate a data level, alone or together with a facility code,
 * to other data levels, to meta property keys or to a parent key, plus one fixed level order.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Dsl;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.Bridging {
	public interface IBridgeDataLevelProvider {
		IEnumerable<DataLevel> GetOrderedDataLevelsForMatching(DataLevel dataLevel);
		IEnumerable<MetaPropertyKey> GetRequiredFields(DataLevel dataLevel, FacilityCode facilityCode);
		MetaParentKey GetMetaParentForDataLevelAndFacilityCode(DataLevel dataLevel, FacilityCode facilityCode);

		DataLevel GetTargetDataLevel(DataLevel dataLevel);
		MetaPropertyKey GetRepairCodeProperty(FacilityCode facilityCode);

		DataLevel[] GetDataItemExecutionOrder();
	}
}
