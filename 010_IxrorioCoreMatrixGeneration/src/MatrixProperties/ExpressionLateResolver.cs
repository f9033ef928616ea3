/*
 * Attaches computed expressions to meta properties once the keys and cell attributes are known.
 * Resolve first collects the distinct parent names of the addition items, then tries to build a
 * functional (read) expression and an actionable (write) expression for every key and attribute
 * pair. Each expression comes from the attribute expression provider when it has one. Otherwise, a
 * milepost property under an addition parent gets a generated milepost getter or setter for the
 * "OutputExpression" attribute. Functional expressions go to the strategy chosen for the
 * attribute, and actionable ones become the property's input expression.
 */
using Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using System;
using System.Linq;

using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Container;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaProperties.Additions;
using System.Collections.Generic;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    public class ExpressionLateResolver : IExpressionLateResolver
    {
        private readonly IMetaPropertyProvider _mpp;
        private readonly IMetaPropertyProviderModel _mppm;
        private readonly IAttributeExpressionProvider _attributeExpressionProvider;
        private readonly IStrategyChooser<ILateResolvingFunctionalExpressionStrategy> _functionalExpressionStrategyChooser;
        private readonly IFactory<IAdditionsMetaPropertiesDataLoader> _additionsFactory;

        /// <summary>
        /// Set by each Resolve call and read by both Get methods, so those methods depend on
        /// Resolve having filled it first; it is overwritten on every call.
        /// </summary>
        private string[] _additionParents;

        public ExpressionLateResolver(
            IMetaPropertyProvider mpp,
            IMetaPropertyProviderModel mppm,
            IAttributeExpressionProvider attributeExpressionProvider,
            IStrategyChooser<ILateResolvingFunctionalExpressionStrategy> functionalExpressionStrategyChooser,
            IFactory<IAdditionsMetaPropertiesDataLoader> additionsFactory

        )
        {
            _mpp = mpp;
            _mppm = mppm;
            _attributeExpressionProvider = attributeExpressionProvider;
            _functionalExpressionStrategyChooser = functionalExpressionStrategyChooser;
            _additionsFactory = additionsFactory;
        }

        public void Resolve(MetaPropertyKey[] metaPropertyKeys, string[] attributeNames)
        {
            // Distinct keeps one entry per parent name, and the Get methods search this array with
            // Contains for every key and attribute pair.
            _additionParents = _additionsFactory
                .Create()
                .GetItems()
                .Select(x => x.ParentName)
                .Distinct()
                .ToArray();

            foreach (var mpk in metaPropertyKeys)
            {
                foreach (var a in attributeNames)
                {
                    // Both setters run for each pair, and either one does nothing when no
                    // expression is found.
                    SetFunctionalExpression(mpk, a);
                    SetActionableExpression(mpk, a);
                }
            }
        }

        private void SetFunctionalExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            var expression = GetFunctionalExpression(metaPropertyKey, attribute);
            if (expression == null)
            {
                return;
            }

            Setter(metaPropertyKey, attribute, expression);
        }

        private void Setter(MetaPropertyKey mpk, string attribute, Func<IExpressionScope, object> expr)
        {
            // The first strategy the chooser finds whose CanHandle accepts the attribute name
            // receives the expression for this key.
            _functionalExpressionStrategyChooser
                .Choose(x => x.CanHandle(attribute))
                .ResolveExpression(mpk, expr);
        }


        private Func<IExpressionScope, object> GetFunctionalExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            // A provider-supplied expression takes priority, so the generated milepost expression
            // is only used when the provider has none.
            if (_attributeExpressionProvider.TryGetAttributeFuncValue(metaPropertyKey, attribute, out var expr))
            {
                return expr;
            }

            if (_additionParents.Contains(metaPropertyKey.ParentKey.ParentName))
            {
                var model = _mppm.GetProperty(metaPropertyKey);
                if (model.FieldEditorType == FieldEditorType.MilePost
                    && attribute == "OutputExpression")
                {
                    // The lambda captures model, so the point field, alpha field and format are
                    // read each time the expression is evaluated, not when it is built. A missing
                    // MilepostFormat falls back to its type's default before ToString.
                    return scope =>
                    {
                        return MilepostUdfExpressions.GetMilepostValue(
                            scope,
                            model.GetMilepostPointField(),
                            model.GetMilepostAlphaField(),
                            model.MilepostFormat.GetValueOrDefault().ToString()
                        );
                    };
                }
            }

            return null;
        }


        private void SetActionableExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            var expression = GetActionableExpression(metaPropertyKey, attribute);
            if (expression == null)
            {
                return;
            }


            // Whatever attribute produced it, an actionable expression is stored as the property's
            // input expression.
            _mpp.SetInputExpression(
                metaPropertyKey,
                expression
            );
        }

        private Action<object, IExpressionScope, Action> GetActionableExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            if (_attributeExpressionProvider.TryGetAttributeActionValue(metaPropertyKey, attribute, out var expr))
            {
                return expr;
            }

            if (_additionParents.Contains(metaPropertyKey.ParentKey.ParentName))
            {
                var model = _mppm.GetProperty(metaPropertyKey);
                if (model.FieldEditorType == FieldEditorType.MilePost
                    && attribute == "OutputExpression")
                {
                    // Setter counterpart of the functional milepost expression: it passes the
                    // input, scope and callback through to SetMilepostInput along with the same
                    // fields and format the getter uses.
                    return (input, scope, callback) =>
                    {
                        MilepostUdfExpressions.SetMilepostInput(
                            input,
                            scope,
                            callback,
                            model.GetMilepostPointField(),
                            model.GetMilepostAlphaField(),
                            model.MilepostFormat.GetValueOrDefault().ToString()
                        );
                    };
                }
            }

            return null;
        }

    }
}
