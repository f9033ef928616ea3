/*
 * Pairs a route name with a route id for a uniqueness check of that name.
 */
using System;

namespace Ixrorio.Contracts.Domain.DefineRoutes.Commands
{
	public class CheckUniqueRouteNameCommand
	{
		public string RouteName { get; set; }
		public Guid RouteId { get; set; }
	}
}
