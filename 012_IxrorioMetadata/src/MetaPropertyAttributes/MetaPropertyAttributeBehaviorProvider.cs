/*
 * Lists metadata attribute names and reads an attribute's behavior settings by taking a
 * MetaPropertyAttributesItem property, chosen by name through reflection, from the object the
 * metadata attributes provider returns.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaPropertyAttributes
{
    public class MetaPropertyAttributeBehaviorProvider : IMetaPropertyAttributeBehaviorProvider
    {
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;

        public MetaPropertyAttributeBehaviorProvider(IMetadataAttributesProvider metadataAttributesProvider)
        {
            _metadataAttributesProvider = metadataAttributesProvider;
        }

        /// <summary>
        /// ToArray takes the names when the call runs, so later changes in the provider are not
        /// seen by the caller.
        /// </summary>
        public IEnumerable<string> GetAttributes()
        {
            return
                _metadataAttributesProvider.GetAttributes()
                    .Select(x => x.Name)
                    .ToArray();
        }

        /// <summary>
        /// attributeBehaviorName must match a public property name on MetaPropertyAttributesItem
        /// exactly.
        /// </summary>
        public object GetBehaviorValue(string attributeName, string attributeBehaviorName)
        {
            var attr = _metadataAttributesProvider.GetAttribute(attributeName);

            return
                typeof(MetaPropertyAttributesItem).GetProperty(attributeBehaviorName)
                    .GetValue(attr);
        }

        public bool ValueIsExpression(string attributeName)
        {
            // The lambda is passed only so its property name can be used, and a null behavior
            // value gives false.
            return this.IsBehaviorValueTrue(attributeName, (MetaPropertyAttributesItem x) => x.ValueIsExpression);
        }
    }
}
