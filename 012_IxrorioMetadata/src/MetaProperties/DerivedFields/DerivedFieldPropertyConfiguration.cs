/*
 * Turns derived-field descriptors into per-property configuration models, so each derived property
 * learns which parent to invalidate when one of its source fields changes. The constructor runs
 * Initialize, which skips descriptors with a null key. For every other descriptor it finds or
 * creates the model for the key's parent and property through GetModel. It then attaches a
 * deferred list of matcher functions. Each matcher maps a changed field key either to its
 * dependency's InvalidationContext or, when the key does not match, to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Reflection;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class DerivedFieldPropertyConfiguration : MetaPropertyConfigBase
    {
        private static readonly string OutputExpressionName = Member.Of<MetaPropertiesItem>(x => x.OutputExpression).ToString();

        public DerivedFieldPropertyConfiguration(IEnumerable<IDerivedFieldMetaInfo> derivedFields)
        {
            Initialize(derivedFields);
        }

        private void Initialize(IEnumerable<IDerivedFieldMetaInfo> derivedFields)
        {
            foreach (var derivedField in derivedFields.Where(d => d.MetaPropertyKey != null))
            {
                var model = GetModel(derivedField.MetaPropertyKey.ParentKey.ParentName, derivedField.MetaPropertyKey.PropertyName);
                // The loop variable is copied so each closure keeps its own descriptor; under
                // older C# foreach rules every lambda would otherwise see the last one.
                var field = derivedField;
                // Dependencies are read only when the contexts are first enumerated, then cached
                // as an array, so GetInvalidationDependencies runs once per descriptor.
                var lazyDependencies = new Lazy<IEnumerable<IDerivedFieldDependency>>(() => field.GetInvalidationDependencies().ToArray());
                model.AddInactivationContexts(
                    () => lazyDependencies.Value.Select(
                        x =>
                            {
                                return new Func<MetaPropertyKey, MetaParentKey>(
                                    f =>
                                    {
                                        {
                                            // Example: for RelativePoint depending on
                                            // CIInspectionPoint, a change to CIInspectionPoint
                                            // yields the CIInspection parent key. Any other key
                                            // yields null, meaning this dependency invalidates
                                            // nothing.
                                            if (f != x.DependsOn)
                                            {
                                                return null;
                                            }

                                            return x.InvalidationContext;
                                        }
                                    });
                            }));
            }
        }

        private MetaPropertyConfigModel GetModel(string parent, string property)
        {
            // SingleOrDefault throws if two models share a parent and property. Creating the model
            // only when none exists keeps one per pair, so several descriptors for the same key
            // add contexts to the same model.
            var model = PropConfigs.SingleOrDefault(
                x => x.ParentName == parent && x.PropertyName == property);
            if (model == null)
            {
                model = new MetaPropertyConfigModel { ParentName = parent, PropertyName = property };
                PropConfigs.Add(model);
            }
            return model;
        }
    }
}
