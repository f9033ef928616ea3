/*
 * Plain data for one injection point facility: its id, right-of-way code, pipe code, relative
 * milepost and a parallel pipe flag.
 */
using System;

namespace Ixrorio.Contracts.Domain.InjectionPoint
{
	public class InjectionPointFacilityData
	{
		public Guid FacilityId { get; set; }
		public string RightOfWayCode { get; set; }
		public string PipeCode { get; set; }
		public string RelativeMilepost { get; set; }
		public bool IsParallelPipe { get; set; }
	}
}
