/*
 * Reads FacilitySpecificOutputAddition entries in three ways: all of them, those for one facility
 * code, or one for an array of codes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
	public interface IFacilitySpecificOutputAdditionProvider
	{
		IEnumerable<FacilitySpecificOutputAddition> GetAdditions();

		FacilitySpecificOutputAddition[] GetAdditionsFor(string facilityCode);

		FacilitySpecificOutputAddition GetModuleReportFSO(string[] facilityCodes);
	}
}
