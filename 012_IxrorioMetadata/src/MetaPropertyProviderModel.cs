/*
 * Wraps a meta property provider: validity checks pass straight through, and every lookup builds
 * new ParentModel or PropertyModel objects with nothing cached. The main logic finds parents that
 * descend from a given parent through foreign keys, where a uniqueidentifier property named like
 * SiteId points at the parent Site or at its ForeignTargetOverride. GetDescendantsOf tests each
 * non-virtual parent against one root, and the recursive IsDescendantOf follows such keys through
 * intermediate parents, adding each path found to an AncestralTree.
 */
namespace Ixrorio.Metadata
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core.Container.Scanning;
    using Core.Collections;
    using Core.Primitives;
    using MetaProperties;
    using MetaProperties.Installed;

    [ExcludeFromScan]
    public class MetaPropertyProviderModel : IMetaPropertyProviderModel
    {
        private readonly IMetaPropertyProvider _metaPropertyProvider;

        public MetaPropertyProviderModel(IMetaPropertyProvider metaPropertyProvider)
        {
            _metaPropertyProvider = metaPropertyProvider;
        }

        public bool IsParentValid(MetaParentKey parent)
        {
            return _metaPropertyProvider.IsParentValid(parent);
        }

        public bool IsPropertyValid(MetaPropertyKey metaPropertyKey)
        {
            return _metaPropertyProvider.IsPropertyValid(metaPropertyKey);
        }

        public IParentModel GetParent(MetaParentKey metaParentKey)
        {
            return new ParentModel(_metaPropertyProvider, metaParentKey);
        }

        public IPropertyModel GetProperty(MetaPropertyKey metaPropertyKey)
        {
            return new PropertyModel(_metaPropertyProvider, metaPropertyKey);
        }

        public IEnumerable<IParentModel> GetAllParents()
        {
            // Select is lazy: the keys are fetched when this method is called, but each
            // enumeration of the result builds new ParentModel instances.
            return _metaPropertyProvider.GetAllMetaParentKeys().Select(x => new ParentModel(_metaPropertyProvider, x));
        }

        public IEnumerable<IPropertyModel> GetAllProperties()
        {
            return _metaPropertyProvider.GetAllMetaPropertyKeys().Select(x => new PropertyModel(_metaPropertyProvider, x));
        }

        public AncestralTree<IParentModel, IPropertyModel> GetDescendantsOf(MetaParentKey metaParentKey, out AncestralTree<IParentModel, IPropertyModel>[] descendants)
        {
            // Virtual parents are dropped, so they can be neither the root nor a descendant;
            // ToList lets the lookup and the loop share one set of model objects.
            var parents = GetAllParents().Where(x => x.IsVirtual == false).ToList();
            // First throws InvalidOperationException when the key matches no non-virtual parent,
            // which includes a key that names a virtual parent.
            var parent = new AncestralTree<IParentModel, IPropertyModel>(parents.First(x => x.MetaParentKey == metaParentKey));

            var list = new List<AncestralTree<IParentModel, IPropertyModel>>();
            // The root itself is also tested; each test starts with an empty visited set but adds
            // its paths to the same root tree.
            foreach (var potentialDescendant in parents)
            {
                AncestralTree<IParentModel, IPropertyModel> relatedBy;
                if (IsDescendantOf(potentialDescendant, parent, out relatedBy))
                {
                    list.Add(relatedBy);
                }
            }

            // Callers get null, not an empty array, when no parent descends from the root.
            descendants = list.Count > 0 ? list.ToArray() : null;
            return parent;
        }

        /// <summary>
        /// Wraps parent in a new tree, so relatedBy hangs off a tree that no other call shares.
        /// </summary>
        public bool IsDescendantOf(MetaParentKey descendant, MetaParentKey parent, out AncestralTree<IParentModel, IPropertyModel> relatedBy)
        {
            var p1 = GetParent(descendant);
            var p2 = new AncestralTree<IParentModel, IPropertyModel>(GetParent(parent));

            return IsDescendantOf(p1, p2, out relatedBy);
        }

        /// <summary>
        /// Recursive check: a property points straight at the parent, or at another parent that
        /// itself descends from it. A later match overwrites relatedBy, so only the last path found
        /// is returned. Parents already on the current path are skipped, so a foreign-key cycle
        /// not passing through the parent ends the search along that path.
        /// </summary>
        private bool IsDescendantOf(IParentModel descendant, AncestralTree<IParentModel, IPropertyModel> parent, out AncestralTree<IParentModel, IPropertyModel> relatedBy)
        {
            return IsDescendantOf(descendant, parent, new HashSet<string>(StringComparer.OrdinalIgnoreCase), out relatedBy);
        }

        private bool IsDescendantOf(IParentModel descendant, AncestralTree<IParentModel, IPropertyModel> parent, HashSet<string> visited, out AncestralTree<IParentModel, IPropertyModel> relatedBy)
        {
            var properties = GetPotentialForeignKeys(descendant);
            relatedBy = null;
            var visitedKey = descendant.MetaParentKey.ParentName;
            // Visited keys are parent names compared case-insensitively; meeting one again on the
            // current path returns false with relatedBy left null.
            if (!visited.Add(visitedKey))
            {
                return false;
            }

            foreach (var property in properties)
            {
                // Without an override the target is the name minus its last two characters, e.g.
                // SiteId gives Site; the filter guarantees an Id suffix and more than two
                // characters, so Substring cannot fail.
                var foreignTarget = property.ForeignTargetOverride ?? property.MetaPropertyKey.PropertyName.Substring(0, property.MetaPropertyKey.PropertyName.Length - 2);
                // Direct match, compared case-insensitively through ToLower; continue skips the
                // recursion for this property, but the loop still tries the remaining properties.
                if (parent.Node.MetaParentKey.ParentName.ToLower() == foreignTarget.ToLower())
                {
                    relatedBy = parent.AddDescendant(descendant, property, (x, y) => x.MetaParentKey.Equals(y.MetaParentKey), (x, y) => x.MetaPropertyKey.Equals(y.MetaPropertyKey));
                    continue;
                }

                // Otherwise the target is treated as an intermediate parent and searched
                // recursively with the same visited set.
                var foreignProperty = GetParent(new MetaParentKey(foreignTarget));
                AncestralTree<IParentModel, IPropertyModel> subDescendant;
                if (foreignProperty != null && IsDescendantOf(foreignProperty, parent, visited, out subDescendant))
                {
                    relatedBy = subDescendant.AddDescendant(descendant, property, (x, y) => x.MetaParentKey.Equals(y.MetaParentKey), (x, y) => x.MetaPropertyKey.Equals(y.MetaPropertyKey));
                }
            }

            // Removing the key on the way out lets the same parent be reached again along another
            // branch.
            visited.Remove(visitedKey);
            return relatedBy != null;
        }

        /// <summary>
        /// Keeps non-virtual, constrained uniqueidentifier properties named like SiteId but not
        /// bare Id whose name, minus Id, differs from the owning parent's name, and whose
        /// ForeignTargetOverride differs from the property's Parent.
        /// </summary>
        private IList<IPropertyModel> GetPotentialForeignKeys(IParentModel parent)
        {
            return parent.GetProperties()
                         .Where(x => x.IsVirtual() == false &&
                                     x.SqlDataType == SqlDataType.uniqueidentifier &&
                                     x.NonConstrainedForeignKey == false &&
                                     x.MetaPropertyKey.PropertyName != "Id" &&
                                     x.MetaPropertyKey.PropertyName.EndsWith("Id") &&
                                     x.MetaPropertyKey.PropertyName.Substring(0, x.MetaPropertyKey.PropertyName.Length - 2) != parent.MetaParentKey.ParentName &&
                                     x.ForeignTargetOverride != x.Parent)
                         .ToList();
        }
    }
}
