/*
 * Declares nine yes-or-no questions, one for each customize view option such as layout, sort,
 * filters, forms or prompt. Every member takes the same single CustomizeViewMenuSpecification, so
 * a caller can build one specification and query each option against it in turn.
 */
using Ixrorio.Contracts.Domain.Security.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface ICustomizeViewMenuResolver
    {
        bool IsLayoutAvailable(CustomizeViewMenuSpecification specification);
        bool IsSortAvailable(CustomizeViewMenuSpecification specification);
        bool IsSortGroupingAvailable(CustomizeViewMenuSpecification specification);
        bool IsFiltersAvailable(CustomizeViewMenuSpecification specification);
        bool IsSummaryLayoutAvailable(CustomizeViewMenuSpecification specification);
        bool IsFormsLayoutAvailable(CustomizeViewMenuSpecification specification);
        bool IsReportFormsDesignerAvailable(CustomizeViewMenuSpecification specification);
        bool IsGraphLayoutAvailable(CustomizeViewMenuSpecification specification);
        bool IsPromptAvailable(CustomizeViewMenuSpecification specification);
    }
}
