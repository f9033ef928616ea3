/*
 * Concrete IMatrixRow rule set taking localized strings; both readings strategies get a new
 * instance from a factory on each call.
 */
using Meldemex.Core.Localization;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Validations;

namespace Ixrorio.DataViewer.Screens.Viewer.Validation
{
    public class MatrixRowValidationRuleSet : ValidationRuleSet<IMatrixRow>, IMatrixRowValidationRuleSet
    {
        public MatrixRowValidationRuleSet(ILocalizedStrings localizedStrings ) : base(localizedStrings)
        {
        }
    }
}
