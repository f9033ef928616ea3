/*
 * Batch command holding an array of theme layout data and the acting user, so several layouts
 * travel in one request.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;
using Ixrorio.Contracts.Metadata.AttributeLayouts;
using Ixrorio.Contracts.Metadata.AttributeLayouts.Primatives;
using System;

namespace Ixrorio.Contracts.Metadata.AttributeLayouts.Commands
{
    
    public class SaveAttributeThemeModelChangesCommand
    {
        
        public AttributeLayoutThemeData[] Layouts { get; set; }

        public Guid UserId { get; set; }
	}
}
