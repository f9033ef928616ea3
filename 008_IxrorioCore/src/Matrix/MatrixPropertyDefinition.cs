using System;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    /// <summary>
    /// Describes how one matrix property is computed and written back. Any of the expressions may
    /// be null; only the property and its type are required.
    /// </summary>
    public class MatrixPropertyDefinition
    {
        public MatrixPropertyDefinition(MatrixProperty matrixProperty, Type propertyType, Func<IMatrixScope, object> outputExpression = null, Func<IMatrixScope, object> inheritedOutputExpression = null, Action<IMatrixScope, object, Action> inputExpression = null, Func<IMatrixScope, object> priorityInheritedOutputExpression = null)
        {
            MatrixProperty = matrixProperty;
            PropertyType = propertyType;

            OutputExpression = outputExpression;
            InheritedOutputExpression = inheritedOutputExpression;
            InputExpression = inputExpression;
            PriorityInheritedOutputExpression = priorityInheritedOutputExpression;
        }

        public MatrixProperty MatrixProperty { get; private set; }
        public Type PropertyType { get; private set; }

        /// <summary>
        /// Main definition of what the value should compute to
        /// </summary>
        public Func<IMatrixScope, object> OutputExpression { get; private set; }

        /// <summary>
        /// Makes it possible to define an output that simply redirects to some other property.
        /// </summary>
        public Func<IMatrixScope, object> InheritedOutputExpression { get; private set; }

        /// <summary>
        /// Same as InheritedOutputExpression but with priority attention.
        /// </summary>
        public Func<IMatrixScope, object> PriorityInheritedOutputExpression { get; private set; }

        /// <summary>
        /// Behaviour of the system when a value needs to be modified
        /// </summary>
        public Action<IMatrixScope, object, Action> InputExpression { get; private set; }

        /// <summary>
        /// Prefixed so a definition is distinguishable from its property or a dependency when
        /// debugging.
        /// </summary>
        public override string ToString()
        {
            return "DEF:" + MatrixProperty.ToString();
        }


    }
}
