/*
 * Holds parent metadata as a two-key table, from parent name and attribute name to attribute. The
 * inheritor's Initialize builds this table on first use. Every query reads the Lazy value, so
 * whichever method runs first triggers the build. The explicit interface Initialize forces the
 * build early.
 */
namespace Ixrorio.Metadata.MetaParents
{
    using System;
    using System.Collections.Generic;
    using Meldemex.Core.Collections;
    using Ixrorio.Metadata.MetaProperties;

    /// <summary>
    /// Delegates the initialization to the inheritor, but makes sure it is done once and only once.  It does not make any assumption
    /// about how the data is being retrieved.
    /// </summary>
    public abstract class MetaParentProviderBase : IMetaParentProviderBase
    {
        /// <summary>
        /// With Lazy's default mode the build runs at most once, and if Initialize throws, the same
        /// exception is rethrown on every later access.
        /// </summary>
        private readonly Lazy<TwoDimHashtable<string, string, BootstrapMetadataParentAttribute>> _metadata;

        protected abstract TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> Initialize();

        protected MetaParentProviderBase()
        {
            // The delegate binds the inheritor's override here, but the override runs only when
            // Value is first read, which normally happens after the derived constructor has
            // finished.
            this._metadata = new Lazy<TwoDimHashtable<string, string, BootstrapMetadataParentAttribute>>(this.Initialize);
        }

        void IMetaParentProviderBase.Initialize()
        {
            // Reading Value is what triggers the build; the local variable itself is discarded.
            var temp = this._metadata.Value;
        }

        public IEnumerable<string> GetParents()
        {
            return this._metadata.Value.GetFirstLevelKeys();
        }

        public bool IsParentValid(string parent)
        {
            // Checks only the first key, the parent name, regardless of which attributes the
            // parent has.
            return this._metadata.Value.ContainsKey(parent);
        }

        public bool IsAttributeValid(string parent, string attribute)
        {
            return this._metadata.Value.ContainsKeys(parent, attribute);
        }

        public object GetAttributeValue(string parent, string attribute)
        {
            return this._metadata.Value[parent, attribute].Value;
        }

        public bool TryGetAttributeValue(string parent, string attribute, out object value)
        {
            value = null;
            BootstrapMetadataParentAttribute badge;
            // Returns false and leaves value null when either key is missing. A found attribute
            // whose Value is null still returns true, so a true result does not imply a non-null
            // value.
            if (false == this._metadata.Value.TryGet(parent, attribute, out badge))
            {
                return false;
            }

            value = badge.Value;
            return true;
        }
    }
}
