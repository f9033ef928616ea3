/*
 * New code and name for the right-of-way with the given id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	public class UpdateRightOfWayCodeNameCommand
	{
		public Guid RightOfWayId { get; set; }
		public string RightOfWayCode { get; set; }
		public string RightOfWayName { get; set; }
	}
}
