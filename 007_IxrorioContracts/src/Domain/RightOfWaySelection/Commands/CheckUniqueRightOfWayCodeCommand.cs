/*
 * Right-of-way code to check for uniqueness, with its id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	public class CheckUniqueRightOfWayCodeCommand
	{
		public Guid RightOfWayId { get; set; }
		public string RightOfWayCode { get; set; }
	}
}
