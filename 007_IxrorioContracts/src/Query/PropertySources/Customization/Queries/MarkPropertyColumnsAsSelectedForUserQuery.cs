/*
 * Query message pairing a user id with the column attributes to mark as selected.
 */
using System;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class MarkPropertyColumnsAsSelectedForUserQuery
    {
        /// <summary>
        /// Because of params, leaving out the attributes yields an empty array; the array is stored
        /// by reference, not copied.
        /// </summary>
        public MarkPropertyColumnsAsSelectedForUserQuery(Guid userId, params PropertyCustomizationAttribute[] attributeNames)
        {
            UserId = userId;
            AttributeNames = attributeNames;
        }

		public Guid UserId { get; set; }
        public PropertyCustomizationAttribute[] AttributeNames { get; set; }
    }
}
