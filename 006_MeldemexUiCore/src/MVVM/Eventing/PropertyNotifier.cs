/*
 * Keeps a registry that maps each property name to the properties computed from it, and turns one
 * property change into change notifications for every property that depends on it, directly or
 * through others. Callers fill the registry fluently with Property(name).DependsOn(...).
 * BumpProperties collects the whole dependent set first and raises the notifications only
 * afterwards. The collecting step throws an AiException when it re-enters a property already on
 * the current path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Collections;
using Meldemex.Core.ProxyGeneration;

namespace Meldemex.Ui.Core.MVVM.Eventing
{
    // ReSharper disable PossibleUnintendedReferenceComparison
    public class PropertyNotifier<T> where T : IAutoNotifyPropertyChanged
    {
        public class AfterPropertyPart
        {
            private readonly PropertyNotifier<T> _propertyNotifier;
            private readonly string _property;

            public AfterPropertyPart(PropertyNotifier<T> propertyNotifier, string property)
            {
                _propertyNotifier = propertyNotifier;
                _property = property;
            }

            /// <summary>
            /// Records this property as a dependent of dependsOn and of each extra name, then
            /// returns the same part so calls can chain.
            /// </summary>
            public AfterPropertyPart DependsOn(string dependsOn, params string[] properties)
            {
                _propertyNotifier._registry.Add(dependsOn, _property);

                foreach (var property in properties)
                {
                    _propertyNotifier._registry.Add(property, _property);
                }

                return this;
            }
        }

        private readonly T _autoNotifyPropertyChanged;
        private readonly HashtableList<string, string> _registry;

        public AfterPropertyPart Property(string property)
        {
            return new AfterPropertyPart(this, property);
        }

        private void BumpProperties(string propertyName)
        {
            // A property with no registered dependents returns at once, before any sets are
            // allocated.
            if (!_registry.ContainsKey(propertyName))
                return;

            var propertyNames = new HashSet<string>();

            BuildDependentsRecursive(propertyName, propertyNames, new HashSet<string>());

            // Notifications go out only after the walk finishes, in HashSet enumeration order
            // rather than registration order.
            foreach (string property in propertyNames)
                _autoNotifyPropertyChanged.TriggerPropertyChanged(property);

        }

        private void BuildDependentsRecursive(string property, HashSet<string> set, ISet<string> circularCheckSet)
        {
            // circularCheckSet holds the chain from the starting property to here, so a repeat
            // means the chain loops.
            if (circularCheckSet.Contains(property))
            {                                               
                throw new AiException("Circular dependency on property '{0}'.",property);
            }

            circularCheckSet.Add(property);

            if (!_registry.ContainsKey(property))
                return;

            foreach (var dependent in _registry[property].ToArray())
            {
                // A dependent that is already collected is skipped, so it is notified once; A→B,
                // A→C, C→B yields {B, C}.
                if (set.Add(dependent))
                {
                    // Each branch gets its own copy of the path, so sibling branches that reach
                    // the same name don't count as a cycle.
                    BuildDependentsRecursive(dependent, set, new HashSet<string>(circularCheckSet));
                }
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            BumpProperties(args.PropertyName);
        }
    }
    // ReSharper restore PossibleUnintendedReferenceComparison
}
