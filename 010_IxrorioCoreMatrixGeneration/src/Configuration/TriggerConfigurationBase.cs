/*
 * Builds a list of matrix triggers through a pair of fluent calls: a subclass calls
 * WhenChangeOf(watched).Bump(target), usually in its constructor, and each Bump appends one
 * trigger. That trigger watches the watched key's matrix property. When it fires, it asks the
 * scope to raise property-changed for the target property on the affected row.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.Configuration
{
    public abstract class TriggerConfigurationBase
    {
        private readonly List<MatrixTrigger> _matrixTriggers = new List<MatrixTrigger>();

        protected TriggerConfigurationBase()
        {
        }

        protected AfterWhenChangeOfPart WhenChangeOf(MetaPropertyKey key)
        {
            // Registers nothing by itself; a trigger is added only when Bump is called on the
            // returned part.
            return new AfterWhenChangeOfPart(this, key);
        }

        public IEnumerable<MatrixTrigger> GetTriggers()
        {
            // ToArray returns a separate array, so callers can't change the registered list, and
            // later registrations don't show up in an earlier result.
            return _matrixTriggers.ToArray();
        }

        public class AfterWhenChangeOfPart
        {
            private readonly TriggerConfigurationBase _configurationBase;
            private readonly MetaPropertyKey _watchProperty;

            public AfterWhenChangeOfPart(TriggerConfigurationBase configurationBase, MetaPropertyKey watchProperty)
            {
                _configurationBase = configurationBase;
                _watchProperty = watchProperty;
            }

            public void Bump(MetaPropertyKey key)
            {
                var bumpProperty = key.ToMatrixProperty();
                // The changed value is ignored; only the row id and the bumped property reach the
                // scope.
                Action<IMatrixScope, IdPair, object> bumpPropertyAction = (scope, id, value) =>
                    scope.TriggerPropertyChangedOnRows(id, bumpProperty);
                var trigger = new MatrixTrigger(_watchProperty.ToMatrixProperty(), bumpPropertyAction);
                _configurationBase._matrixTriggers.Add(trigger);
            }
        }
    }
}
