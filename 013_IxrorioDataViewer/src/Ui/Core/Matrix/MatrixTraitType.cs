/*
 * Groups empty marker classes, one for each trait a matrix cell can carry, each implementing
 * IMatrixTraitProperty. Code refers to a trait by its type and turns it into a string with
 * typeof(...).Name, as the binding-path and MatrixProperty helpers do with Value, so a class name
 * here also becomes the last segment of binding paths and renaming one changes those strings.
 * IsReadOnly is the only class that holds data, in two static bool fields.
 */
namespace Ixrorio.DataViewer.Ui.Core.Matrix
{
    public class MatrixTraitType
    {
        public class IsReadOnly : IMatrixTraitProperty
        {
            public static bool True = false;
            public static bool False = true;
        }

        public class FontStyle : IMatrixTraitProperty
        {
        }

        public class FontWeight : IMatrixTraitProperty
        {
        }

        /// <summary>
        /// Its name, "Value", is the trait that the key-based helpers always use.
        /// </summary>
        public class Value : IMatrixTraitProperty
        {
        }

        public class ValueNotApplicable : IMatrixTraitProperty
        {
        }

        public class IsMultipleValue : IMatrixTraitProperty
        {
        }

        public class WarningMessage : IMatrixTraitProperty
        {
        }

        public class HasWarning : IMatrixTraitProperty
        {
        }


        public class DisplayValue : IMatrixTraitProperty
        {
        }

        public class DecimalMask : IMatrixTraitProperty
        {
        }

        public class DisplayStrategy : IMatrixTraitProperty
        {
        }

        public class Background : IMatrixTraitProperty
        {
        }

        public class MatrixDisabled : IMatrixTraitProperty
        {
        }

        public class MatrixHasError : IMatrixTraitProperty
        {
        }

        public class MatrixErrorMessage : IMatrixTraitProperty
        {
        }

        public class ToolTip : IMatrixTraitProperty
        {
        }

        public class InheritedValueToolTip : IMatrixTraitProperty
        {
        }

        public class UserEnabledExpression : IMatrixTraitProperty
        {
        }

        public class RangeCheckingMinValue : IMatrixTraitProperty
        {
        }

        public class RangeCheckingMaxValue : IMatrixTraitProperty
        {
        }

        public class IsRequired : IMatrixTraitProperty
        {
        }

        public class PickListDefinition : IMatrixTraitProperty
        {
        }

        public class PickListSelection : IMatrixTraitProperty
        {
        }
    }
}
