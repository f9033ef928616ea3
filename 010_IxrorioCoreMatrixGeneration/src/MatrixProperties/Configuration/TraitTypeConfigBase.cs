/*
 * Base for trait configurations that declare, through a fluent chain, how values of each trait
 * type are produced, inherited and accepted. ForTrait starts and records a TraitTypeConfigModel
 * for a trait and value type, then returns a builder whose methods fill that model's delegates.
 * GetConfigModels hands the recorded models out. The two nested interfaces describe the chain:
 * Statefull or OutputExpression first, then any input or inherited-output expressions, ending with
 * AppliesTo.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public abstract class TraitTypeConfigBase : IInstalledTraitConfiguration
    {
        /// <summary>
        /// Holds one model per ForTrait call, in call order; configuring the same trait twice
        /// yields two models.
        /// </summary>
        private readonly List<TraitTypeConfigModel> _models = new List<TraitTypeConfigModel>();

        public AfterWithTraitTypePart<TPropertyType> ForTrait<TTraitType, TPropertyType>()
            where TTraitType : IPropertyTraitType
        {
            var model = new TraitTypeConfigModel
                {
                    TraitType = typeof(TTraitType),
                    TraitValueType = typeof(TPropertyType)
                };
            // The model is recorded before the builder fills it. It is therefore visible from
            // GetConfigModels even if no expression is ever set, with its delegates left null.
            _models.Add(model);
            return new AfterWithTraitTypePart<TPropertyType>(model);
        }

        public IEnumerable<TraitTypeConfigModel> GetConfigModels()
        {
            // Returns the live list, not a copy, so models added later also show through an
            // earlier result.
            return _models;
        }

        public class AfterWithTraitTypePart<TPropertyType> : IAfterWithTraitTypePart<TPropertyType>,
            IMayHaveInputOrInheritedPart<TPropertyType>
        {
            private readonly TraitTypeConfigModel _model;

            public AfterWithTraitTypePart(TraitTypeConfigModel model)
            {
                _model = model;
            }

            public IMayHaveInputOrInheritedPart<TPropertyType> InputExpression(Action<IPropertyModel, TPropertyType, IGridRowExpressionScope, Action> action)
            {
                // Stores the typed action in object form; the input is cast to TPropertyType on
                // each call, so a value of another type fails there, not here.
                _model.InputExpression = (key, input, cx, callback)=> action(key, (TPropertyType)input, cx, callback);
                return this;
            }

            public IMayHaveInputOrInheritedPart<TPropertyType> InheritedOutputExpression(Func<IPropertyModel, IGridRowExpressionScope, TPropertyType> expression)
            {
                _model.InheritedOutputExpression = (key, cx) => expression(key, cx);
                return this;
            }

            /// <summary>
            /// Ends the chain by returning void; calling it again replaces the earlier predicate.
            /// </summary>
            public void AppliesTo(Func<MetaPropertyKey, bool> appliesTo)
            {
                _model.AppliesTo = appliesTo;
            }

            /// <summary>
            /// Changes nothing on the model and only moves the chain on to the input and
            /// inherited-output stage.
            /// </summary>
            public IMayHaveInputOrInheritedPart<TPropertyType> Statefull()
            {
                return this;
            }

            public IMayHaveInputOrInheritedPart<TPropertyType> OutputExpression(Func<IPropertyModel, IGridRowExpressionScope, TPropertyType> expression)
            {
                _model.OutputExpression = (key, cx) => expression(key, cx);
                return this;
            }
        }

        public interface IAfterWithTraitTypePart<TPropertyType>
        {
            IMayHaveInputOrInheritedPart<TPropertyType> Statefull();

            IMayHaveInputOrInheritedPart<TPropertyType> OutputExpression(Func<IPropertyModel, IGridRowExpressionScope, TPropertyType> expression);
        }

        public interface IMayHaveInputOrInheritedPart<TPropertyType>
        {
            IMayHaveInputOrInheritedPart<TPropertyType> InputExpression(Action<IPropertyModel, TPropertyType, IGridRowExpressionScope, Action> action);

            IMayHaveInputOrInheritedPart<TPropertyType> InheritedOutputExpression(Func<IPropertyModel, IGridRowExpressionScope,  TPropertyType> expression);

            void AppliesTo(Func<MetaPropertyKey, bool> appliesTo);
        }
    }
}
