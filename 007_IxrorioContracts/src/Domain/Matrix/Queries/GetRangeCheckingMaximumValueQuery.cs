/*
 * Query message naming one facility inspection by Guid and one MetaPropertyKey whose maximum is
 * requested.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix.Queries
{
	public class GetRangeCheckingMaximumValueQuery
	{
		public Guid FacilityInspectionId { get; set; }
		public MetaPropertyKey MetaPropertyKey { get; set; }
	}
}
