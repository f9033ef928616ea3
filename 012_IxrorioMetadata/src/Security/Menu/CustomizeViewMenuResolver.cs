/*
 * Decides which entries of the customize-view menu are enabled for one specification, using its
 * output class type, medium, based-on mode and theme output flags. Each method is an independent
 * predicate with no shared state. Layout, sort and filters share one branch: a non-label output
 * outside the Forms medium needs the Columnar theme, while labels or the Forms medium need the
 * Form theme. Flag tests go through FlagEnumIsAnyOf.
 */
using System.Linq;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
    public class CustomizeViewMenuResolver : ICustomizeViewMenuResolver
    {
        /// <summary>
        /// False in QUERY mode; otherwise the shared branch applies. For example, a Label with only
        /// Columnar set goes to the Form branch and returns false.
        /// </summary>
        public bool IsLayoutAvailable(CustomizeViewMenuSpecification specification)
        {
            return
                specification.BasedOnMode != Core.Primitives.BasedOnMode.QUERY &&
                ((specification.OutputClassType != OutputClassType.Label && specification.Medium != Core.Primitives.OutputMedium.Forms)
                    ? FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Columnar)
                    : FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Form));
        }

        /// <summary>
        /// Same rule as IsLayoutAvailable, but PackShipImage outputs are also excluded.
        /// </summary>
        public bool IsSortAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.OutputClassType != OutputClassType.PackShipImage
                && specification.BasedOnMode != Core.Primitives.BasedOnMode.QUERY
                && ((specification.OutputClassType != OutputClassType.Label && specification.Medium != Core.Primitives.OutputMedium.Forms)
                    ? FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Columnar)
                    : FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Form));
        }

        public bool IsSortGroupingAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.Medium == Core.Primitives.OutputMedium.Print &&
                 FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Columnar);
        }

        /// <summary>
        /// Unlike layout and sort, QUERY mode is not checked, and the columnar branch also accepts
        /// the Summary theme.
        /// </summary>
        public bool IsFiltersAvailable(CustomizeViewMenuSpecification specification)
        {

            return specification.OutputClassType != OutputClassType.PackShipImage
                    && ((specification.OutputClassType != OutputClassType.Label && specification.Medium != Core.Primitives.OutputMedium.Forms)
                    ? FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Columnar, ThemeOutput.Summary)
                    : FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Form));
        }

        public bool IsSummaryLayoutAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.Medium == Core.Primitives.OutputMedium.Print &&
                 FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Summary);
        }

        public bool IsFormsLayoutAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.Medium == Core.Primitives.OutputMedium.Forms
                && specification.OutputClassType != OutputClassType.Summary;
        }

        public bool IsReportFormsDesignerAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.Medium == Core.Primitives.OutputMedium.Print &&
                specification.ThemeOutputs.HasFlag(ThemeOutput.ReportForm);
        }

        public bool IsGraphLayoutAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.Medium == Core.Primitives.OutputMedium.Print &&
                FlagEnumIsAnyOf(specification.ThemeOutputs, ThemeOutput.Graph);
        }

        public bool IsPromptAvailable(CustomizeViewMenuSpecification specification)
        {
            return specification.OutputClassType == OutputClassType.Label;
        }

        /// <summary>
        /// True when some value has all of its bits present in source. For example, source
        /// Columnar|Graph with values {Columnar, Summary} matches on Columnar. An empty values
        /// array gives false, and a value with no bits set always matches.
        /// </summary>
        private static bool FlagEnumIsAnyOf(ThemeOutput source, params ThemeOutput[] values)
        {
            return values.Any(value => (source & value) == value);
        }
    }
}
