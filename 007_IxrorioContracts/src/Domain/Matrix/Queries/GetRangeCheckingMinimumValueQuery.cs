/*
 * Query message naming one facility inspection by Guid and one MetaPropertyKey whose minimum is
 * requested.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix.Queries
{
	public class GetRangeCheckingMinimumValueQuery
	{
		public Guid FacilityInspectionId { get; set; }
		public MetaPropertyKey MetaPropertyKey { get; set; }
	}
}
