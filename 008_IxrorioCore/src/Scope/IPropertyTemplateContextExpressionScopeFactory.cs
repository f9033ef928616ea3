/*
 * Contract for building expression scopes from a property template context, facility codes and an
 * output medium, or from a rendered data context alone. The other overloads also take either a
 * single facility code alongside the set or a based-on mode.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Scope {
    public interface IPropertyTemplateContextExpressionScopeFactory {
        IPropertyTemplateContextExpressionScope Build(PropertyTemplateContext propertyTemplateContext, IEnumerable<FacilityCode> facilityCodes, OutputMedium outputMedium);

        IPropertyTemplateContextExpressionScope Build(PropertyTemplateContext propertyTemplateContext, FacilityCode facilityCode, IEnumerable<FacilityCode> facilityCodes, OutputMedium outputMedium);

        IPropertyTemplateContextExpressionScope Build(PropertyTemplateContext propertyTemplateContext, IEnumerable<FacilityCode> facilityCodes, OutputMedium outputMedium, BasedOnMode basedOnMode);

        IPropertyTemplateContextExpressionScope Build(IRenderedDataContext dataContext);
    }
}
