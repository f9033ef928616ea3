/*
 * Holds the id of the route definition to remove; the constructor is the only way to set it, since
 * the setter is private.
 */
using System;

namespace Ixrorio.Contracts.Domain.DefineRoutes.Commands
{
	public class RemoveRouteDefinitionCommand
	{
		public Guid RouteDefinitionId { get; private set; }

		public RemoveRouteDefinitionCommand( Guid routeDefinitionId )
		{
			RouteDefinitionId = routeDefinitionId;
		}
	}
}
