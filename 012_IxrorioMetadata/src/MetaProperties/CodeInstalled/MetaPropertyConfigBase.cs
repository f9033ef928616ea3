/*
 * Provides a fluent builder that configuration classes use in their constructors to describe
 * meta-properties. Each For() call creates a MetaPropertyConfigModel for one property key, appends
 * it to a shared list and returns a stage object; stage methods store expressions on that same
 * model and return the next stage, so every link of one chain edits one model. Optional dependsOn
 * callbacks run at once, adding dependency keys to the model under an attribute name chosen by the
 * stage method. GetMetaPropertyConfigModels hands out the collected list, which is complete only
 * after the derived constructor has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public abstract class MetaPropertyConfigBase
    {
        /// <summary>
        /// Filled by For(), one model per call in call order; calling For() twice for the same key
        /// produces two separate models.
        /// </summary>
        protected List<MetaPropertyConfigModel> PropConfigs = new List<MetaPropertyConfigModel>();

        /// <summary>
        /// Returns the list itself rather than a copy, so models added by later For() calls also
        /// appear through an earlier returned sequence.
        /// </summary>
        public IEnumerable<MetaPropertyConfigModel> GetMetaPropertyConfigModels()
        {
            return PropConfigs;
        }


        /// <summary>
        /// Depending explicitly defined MetaProperty fields in the constructor using For().  
        /// Auto adding dependencies for "EnabledCondition" based on all properties
        /// </summary>
        public void ShuntComboConfiguration(MetaPropertyKey property1, MetaPropertyKey property2, MetaPropertyKey property3,
            MetaPropertyKey activateProperty1 = null,
            MetaPropertyKey activateProperty2 = null)
        {
            // Get rid of nulls in the params for easier use
            var props = new[] { property1, property2, property3, activateProperty1, activateProperty2 }.Where(x => x != null).ToArray();
            
            // Each of the three properties gets an enabled condition that always evaluates to
            // false and depends on every other non-null key. For example, with properties A, B, C,
            // first activate key D and no second activate key, props is [A, B, C, D] and A depends
            // on B, C and D. The three main keys are dereferenced by For(), so none of them may be
            // null.
            For(property1)
                .EnabledCondition(x => false, d => d.DependsOn(props.Where(p => p != property1).ToArray()));

            For(property2)
                .EnabledCondition(x => false, d => d.DependsOn(props.Where(p => p != property2).ToArray()));

            For(property3)
                .EnabledCondition(x => false, d => d.DependsOn(props.Where(p => p != property3).ToArray()));
        }

        /// <summary>
        /// Copies the key's property name and its parent key's parent name into a new model,
        /// registers it, and returns the first builder stage wrapped around that model; a null key
        /// or null ParentKey throws NullReferenceException.
        /// </summary>
        protected AfterForPart For(MetaPropertyKey mpk)
        {
            var newPropertyConfig = new MetaPropertyConfigModel
            {
                PropertyName = mpk.PropertyName,
                ParentName = mpk.ParentKey.ParentName
            };
            PropConfigs.Add(newPropertyConfig);
            return new AfterForPart(newPropertyConfig);
        }



        /// <summary>
        /// First builder stage after For(). Every setter writes to the one model passed in, so
        /// calling the same setter again overwrites the earlier expression.
        /// </summary>
        public class AfterForPart
        {
            private readonly MetaPropertyConfigModel _model;

            public AfterForPart(MetaPropertyConfigModel model)
            {
                _model = model;
            }

            /// <summary>
            /// Stores the key inside a lambda rather than the key itself, then moves to a stage
            /// that can only add further field-level dependencies.
            /// </summary>
            public FieldLevelDependencyPart FieldLevelDependency(MetaPropertyKey property)
            {
                _model.AddFieldLevelDependency(() => property);
                return new FieldLevelDependencyPart(_model);
            }

            public RelationDependencyPart RelationDependency(MetaPropertyKey property)
            {
                _model.AddRelationDependency(() => property);
                return new RelationDependencyPart(_model);
            }

            public AfterExpressionPart DisplayValueExpression(Func<IExpressionScope, object> expression)
            {
                _model.DisplayValueExpression = expression;
                return new AfterExpressionPart(_model);
            }

            /// <summary>
            /// Dependencies from the callback are recorded under the "EnabledCondition" attribute
            /// before the expression is stored; with no callback none are added.
            /// </summary>
            public AfterExpressionPart EnabledCondition(
                Func<IExpressionScope, object> expression,
                Action<MetaPropertyDependsPart> dependsOn = null)
            {
                const string attributeName = "EnabledCondition";
                ProcessDependsOn(dependsOn, attributeName);

                _model.EnabledCondition = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart AvailableInDataEntryUiThemes(Func<IExpressionScope, object> expression)
            {
                _model.AvailableInDataEntryUiThemes = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart DefaultValueExpression(Func<IExpressionScope, object> expression)
            {
                _model.DefaultValueExpression = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart InheritedOutputExpression(Func<IExpressionScope, object> expression)
            {
                _model.InheritedOutputExpression = expression;
                return new AfterExpressionPart(_model);
            }

            /// <summary>
            /// A one-argument call binds to the single-parameter overload above, because C# prefers
            /// the candidate that needs no default argument, so this overload only runs when
            /// dependsOn is passed; the same holds for the paired overloads below.
            /// </summary>
            public AfterExpressionPart InheritedOutputExpression(Func<IExpressionScope, object> expression, Action<MetaPropertyDependsPart> dependsOn = null)
            {
                const string attributeName = "InheritedOutputExpression";
                ProcessDependsOn(dependsOn, attributeName);

                _model.InheritedOutputExpression = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart PriorityInheritedOutputExpressionInheritedOutputExpression(Func<IExpressionScope, object> expression)
            {
                _model.PriorityInheritedOutputExpression = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart PriorityInheritedOutputExpressionInheritedOutputExpression(Func<IExpressionScope, object> expression, Action<MetaPropertyDependsPart> dependsOn = null)
            {
                const string attributeName = "PriorityInheritedOutputExpression";
                ProcessDependsOn(dependsOn, attributeName);

                _model.PriorityInheritedOutputExpression = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart OutputExpression(Func<IExpressionScope, object> expression)
            {
                _model.OutputExpression = expression;
                return new AfterExpressionPart(_model);
            }

            public AfterExpressionPart OutputExpression(Func<IExpressionScope, object> expression,
                Action<MetaPropertyDependsPart> dependsOn = null)
            {
                const string attributeName = "OutputExpression";
                ProcessDependsOn(dependsOn, attributeName);

                _model.OutputExpression = expression;
                return new AfterExpressionPart(_model);
            }

            /// <summary>
            /// Records dependencies, stores the input expression and returns a depends stage bound
            /// to the same attribute name, so further DependsOn calls on the result add to the same
            /// dependency group.
            /// </summary>
            public MetaPropertyDependsPart InputExpression(Action<object, IExpressionScope, Action> expression,
                Action<MetaPropertyDependsPart> dependsOn = null)
            {
                const string attributeName = "OutputExpression";
                ProcessDependsOn(dependsOn, attributeName);

                _model.InputExpression = expression;
                return new MetaPropertyDependsPart(_model, attributeName);
            }

            /// <summary>
            /// Runs the callback synchronously with a depends stage for this model; a null callback
            /// leaves the model's dependencies unchanged.
            /// </summary>
            private void ProcessDependsOn(Action<MetaPropertyDependsPart> dependsOn, string attributeName)
            {
                if (dependsOn != null)
                {
                    var part = new MetaPropertyDependsPart(_model, attributeName);
                    dependsOn(part);
                }
            }
        }

        /// <summary>
        /// Stage reached after an expression setter; it only allows attaching an input expression.
        /// </summary>
        public class AfterExpressionPart
        {
            private readonly MetaPropertyConfigModel _model;

            public AfterExpressionPart(MetaPropertyConfigModel model)
            {
                _model = model;
            }
            
            /// <summary>
            /// Chosen for one-argument calls, since the overload below would need its optional
            /// parameter defaulted; it records no dependencies and ends the chain.
            /// </summary>
            public void InputExpression(Action<object, IExpressionScope, Action> expression)
            {
                _model.InputExpression = expression;
            }
            
            public MetaPropertyDependsPart InputExpression(Action<object, IExpressionScope, Action> expression, Action<MetaPropertyDependsPart> dependsOn = null)
            {
                const string attributeName = "OutputExpression";
                ProcessDependsOn(dependsOn, attributeName);

                _model.InputExpression = expression;
                return new MetaPropertyDependsPart(_model, attributeName);
            }
            private void ProcessDependsOn(Action<MetaPropertyDependsPart> dependsOn, string attributeName)
            {
                if (dependsOn != null)
                {
                    var part = new MetaPropertyDependsPart(_model, attributeName);
                    dependsOn(part);
                }
            }
        }

        /// <summary>
        /// Adds dependency keys to one model under the fixed attribute name it was created with.
        /// </summary>
        public class MetaPropertyDependsPart
        {
            private readonly MetaPropertyConfigModel _model;
            private readonly string _attributeName;

            public MetaPropertyDependsPart(MetaPropertyConfigModel model, string attributeName)
            {
                _model = model;
                _attributeName = attributeName;
            }

            /// <summary>
            /// Adds each key in order, including repeats, and an empty call adds nothing; returning
            /// itself lets calls be chained as the configuration classes do.
            /// </summary>
            public MetaPropertyDependsPart DependsOn(params MetaPropertyKey[] otherKeys)
            {
                foreach (var key in otherKeys)
                {
                    _model.AddDependency(_attributeName, key);
                }
                return this;
            }
        }

        /// <summary>
        /// Chained stage that keeps adding field-level dependencies to the same model, each key
        /// wrapped in a lambda.
        /// </summary>
        public class FieldLevelDependencyPart
        {
            private readonly MetaPropertyConfigModel _model;

            public FieldLevelDependencyPart(MetaPropertyConfigModel model)
            {
                _model = model;
            }

            public FieldLevelDependencyPart FieldLevelDependency(MetaPropertyKey property)
            {
                _model.AddFieldLevelDependency(() => property);
                return this;
            }
        }

        /// <summary>
        /// Same as the field-level stage, but for relation dependencies.
        /// </summary>
        public class RelationDependencyPart
        {
            private readonly MetaPropertyConfigModel _model;

            public RelationDependencyPart(MetaPropertyConfigModel model)
            {
                _model = model;
            }

            public RelationDependencyPart RelationDependency(MetaPropertyKey property)
            {
                _model.AddRelationDependency(() => property);
                return this;
            }
        }
    }

}
