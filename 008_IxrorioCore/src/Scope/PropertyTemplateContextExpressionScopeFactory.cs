/*
 * Builds expression scopes: each Build asks the scope factory for a new IScope, configures it with
 * facility codes, the property template context, the output medium and, in one overload, the
 * based-on mode, then wraps it. SetFacilityCodes always registers the code collection first,
 * followed by the single current code.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.Scope
{
	public class PropertyTemplateContextExpressionScopeFactory : IPropertyTemplateContextExpressionScopeFactory
	{
		private readonly IFactory<IScope> _scopeFactory;

		public PropertyTemplateContextExpressionScopeFactory(IFactory<IScope> scopeFactory)
		{
			_scopeFactory = scopeFactory;
		}

		public IPropertyTemplateContextExpressionScope Build(IRenderedDataContext dataContext)
		{
			// This overload takes the facility codes, template context and medium from the
			// rendered data context.
			var scope = _scopeFactory.Create(x => SetFacilityCodes(x, dataContext.FacilityCodes).Set(dataContext.PropertyTemplateContext).Set(dataContext.Medium));
			return new PropertyTemplateContextExpressionScope(scope);
		}

		public IPropertyTemplateContextExpressionScope Build(PropertyTemplateContext propertyTemplateContext, IEnumerable<FacilityCode> facilityCodes, OutputMedium outputMedium)
		{
			var scope = _scopeFactory.Create(x => SetFacilityCodes(x, facilityCodes).Set(propertyTemplateContext).Set(outputMedium));
			return new PropertyTemplateContextExpressionScope(scope);
		}
		public IPropertyTemplateContextExpressionScope Build(PropertyTemplateContext propertyTemplateContext, FacilityCode facilityCode, IEnumerable<FacilityCode> facilityCodes, OutputMedium outputMedium)
		{
			// Passes an explicit current facility code, so the first code in the list is not used
			// as the current code.
			var scope = _scopeFactory.Create(x => SetFacilityCodes(x, facilityCodes, facilityCode).Set(propertyTemplateContext).Set(outputMedium));
			return new PropertyTemplateContextExpressionScope(scope);
		}

		public IPropertyTemplateContextExpressionScope Build(PropertyTemplateContext propertyTemplateContext, IEnumerable<FacilityCode> facilityCodes, OutputMedium outputMedium, BasedOnMode basedOnMode)
		{
			var scope = _scopeFactory.Create(x => SetFacilityCodes(x, facilityCodes).Set(propertyTemplateContext).Set(outputMedium).Set(basedOnMode));
			return new PropertyTemplateContextExpressionScope(scope);
		}

		private static IConfigExpression SetFacilityCodes(IConfigExpression x, IEnumerable<FacilityCode> facilityCodes, FacilityCode facilityCode = null)
		{
			// With a null collection, an empty array is registered and no single FacilityCode is
			// set, even if one was passed.
			if(facilityCodes == null)
			{
				x.Set<IEnumerable<FacilityCode>>(new FacilityCode[] { });
				return x;
			}
			// Copies the codes into an array so the sequence is enumerated only once for both
			// registrations.
			FacilityCode[] codes = facilityCodes.ToArray();
			x.Set<IEnumerable<FacilityCode>>(codes);
			// Without an explicit code, the first code becomes the current one. For example, codes
			// A and B give A, and an empty array gives null.
			if (facilityCode != null)
				x.Set(facilityCode);
			else
				x.Set<FacilityCode>(codes.FirstOrDefault());
			return x;
		}
	}
}
