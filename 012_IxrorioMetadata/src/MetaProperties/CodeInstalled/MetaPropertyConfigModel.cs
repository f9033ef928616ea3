/*
 * Holds the code-defined settings for one metadata property, identified by ParentName and
 * PropertyName: seven expression delegates, an input handler and several kinds of dependencies.
 * Dependencies are stored as delegates and are evaluated only when the getters' results are
 * invoked or enumerated, so keys can be resolved after configuration. The provider reads the seven
 * expression properties by attribute name and rejects duplicate parent/property pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class MetaPropertyConfigModel
    {
        public string ParentName { get; set; }
        public string PropertyName { get; set; }
        public Func<IExpressionScope, object> DefaultValueExpression { get; set; }
        public Func<IExpressionScope, object> EnabledCondition { get; set; }
        public Func<IExpressionScope, object> OutputExpression { get; set; }
        public Func<IExpressionScope, object> DisplayValueExpression { get; set; }
        public Func<IExpressionScope, object> InheritedOutputExpression { get; set; }
        public Func<IExpressionScope, object> PriorityInheritedOutputExpression { get; set; }
        public Func<IExpressionScope, object> AvailableInDataEntryUiThemes { get; set; }
        public Action<object, IExpressionScope, Action> InputExpression { get; set; }

		/// <summary>
		/// Keyed by attribute name; one name can hold several sources, since GetDependsOn reads
		/// them back as an enumerable. Each source yields dependency keys when invoked.
		/// </summary>
		private readonly HashtableList<string, Func<IEnumerable<MetaPropertyKey>>> _dependsOn = new HashtableList<string, Func<IEnumerable<MetaPropertyKey>>>();
		private readonly List<Func<MetaPropertyKey>> _relationDependencies = new List<Func<MetaPropertyKey>>();
		private readonly List<Func<MetaPropertyKey>> _fieldLevelDependencies = new List<Func<MetaPropertyKey>>();
        private readonly List<Func<IEnumerable<Func<MetaPropertyKey, MetaParentKey>>>> _inactivationContexts = new List<Func<IEnumerable<Func<MetaPropertyKey, MetaParentKey>>>>();

		public void AddDependency(string attributeName, MetaPropertyKey dependency)
		{
			_dependsOn.Add(attributeName, () => new[] { dependency });
		}
		public void AddDependencies(string attributeName, Func<IEnumerable<MetaPropertyKey>> dependencies)
		{
			_dependsOn.Add(attributeName, dependencies);
		}
		/// <summary>
		/// Unlike the overload that takes a key, this one defers calling dependency until the
		/// GetDependsOn result is invoked, so the key may be created later.
		/// </summary>
		public void AddDependency(string attributeName, Func<MetaPropertyKey> dependency)
		{
			_dependsOn.Add(attributeName, () => new[] { dependency() });
		}
		public void AddFieldLevelDependency(Func<MetaPropertyKey> fieldLevelDependency)
		{
			_fieldLevelDependencies.Add(fieldLevelDependency);
		}
		public void AddRelationDependency(Func<MetaPropertyKey> relationDependency)
		{
			_relationDependencies.Add(relationDependency);
		}

		/// <summary>
		/// The returned delegate runs every registered source for the name and flattens the keys
		/// into a fresh array on each call. For an unknown name it returns an empty array, never
		/// null.
		/// </summary>
		public Func<IEnumerable<MetaPropertyKey>> GetDependsOn(string attributeName)
		{
			IEnumerable<Func<IEnumerable<MetaPropertyKey>>> funcs;
			return _dependsOn.TryGetValue(attributeName, out funcs) ? (Func<IEnumerable<MetaPropertyKey>>) (() => funcs.SelectMany(x => x()).ToArray()) : () => new MetaPropertyKey[0];
		}

		/// <summary>
		/// Returns the backing list itself rather than a copy, so dependencies added later appear
		/// through a reference obtained earlier.
		/// </summary>
		public IEnumerable<Func<MetaPropertyKey>> GetFieldLevelDependencies()
		{
			return _fieldLevelDependencies;
		}

		public IEnumerable<Func<MetaPropertyKey>> GetRelationDependencies()
		{
			return _relationDependencies;
		}

		/// <summary>
		/// Wraps a single context in the same one-element source form that AddInactivationContexts
		/// stores.
		/// </summary>
		public void AddInactivationContext(Func<MetaPropertyKey, MetaParentKey> inactivationContext)
        {
            _inactivationContexts.Add(() => new[] { inactivationContext });
        }

        public void AddInactivationContexts(Func<IEnumerable<Func<MetaPropertyKey, MetaParentKey>>> inactivationContext)
        {
            _inactivationContexts.Add(inactivationContext);
        }


        /// <summary>
        /// Nothing is materialised here. Each enumeration of the delegate's result re-reads
        /// _inactivationContexts and re-invokes every registered source, including sources added
        /// after this call.
        /// </summary>
        public Func<IEnumerable<Func<MetaPropertyKey, MetaParentKey>>> GetInactivationContexts()
        {
            return () => _inactivationContexts.SelectMany(x => x());
        }
    }
}
