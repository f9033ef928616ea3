/*
 * Carries a route name, a user profile id and the list of facility ids for a new route definition.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.DefineRoutes.Commands
{
	public class AddNewRouteDefinitionCommand
	{
		public string RouteName { get; set; }
		public Guid UserProfileId { get; set; }
		public List<Guid> FacilityListIds { get; set; }
	}
}
