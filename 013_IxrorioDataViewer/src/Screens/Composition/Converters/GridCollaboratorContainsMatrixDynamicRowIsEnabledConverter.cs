using System;
using System.Globalization;
using System.Windows.Data;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Composition.Converters
{
    /// <summary>
    /// Binding converter that tells whether an IGridCollaborator contains a MatrixDynamicRow.
    /// </summary>
    public class GridCollaboratorContainsMatrixDynamicRowIsEnabledConverter : IMultiValueConverter
    {
        /// <summary>
        /// Gets or sets a value indicating whether the output value should be inverted.
        /// </summary>
        public bool Invert { get; set; }

        /// <summary>
        /// Convert the IGridCollaborator and MatrixDynamicRow input values to a boolean value.
        /// </summary>
        /// <param name="values">An array of values that have been bound. </param>
        /// <param name="targetType">The target property type. </param>
        /// <param name="parameter">Not used. </param>
        /// <param name="culture">The current culture. </param>
        /// <returns>True if the collaborator's matrix rows contain the row; otherwise false, inverted if <see cref="Invert"/> is set.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // With no values bound, the result is false regardless of Invert.
            if (values == null || values.Length < 1)
            {
                return false;
            }

            IGridCollaborator selectedItem = null;
            MatrixDynamicRow matrixDynamicRow = null;
            // Values are identified by type, not position. If several values share a type, the
            // last one wins.
            foreach (var value in values)
            {
                if (value is IGridCollaborator)
                {
                    selectedItem = value as IGridCollaborator;
                }
                else if (value is MatrixDynamicRow)
                {
                    matrixDynamicRow = value as MatrixDynamicRow;
                }
            }

            // A missing collaborator, row, or row collection gives false, and Invert is not
            // applied.
            if (selectedItem == null || matrixDynamicRow == null || selectedItem.MatrixRows == null)
            {
                return false;
            }

            // Membership depends on the collection's Contains, so the row's equality rules apply.
            var result = selectedItem.MatrixRows.Contains(matrixDynamicRow);

            return Invert ? !result : result;
        }
        
        /// <summary>
        /// This converter does not support converting back.
        /// </summary>
        /// <returns>Nothing.</returns>
        /// <exception cref="NotImplementedException">This converter does not support converting back.</exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
