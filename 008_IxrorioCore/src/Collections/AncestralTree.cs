/*
 * Builds a graph of nodes joined by parent-to-child Ancestry records. Each tree object wraps one
 * node, and every tree created through AddDescendant shares the same Root. AddDescendant records
 * the link in the parent's descendants list. It then reuses a child tree that a search from Root
 * finds by Node equality, or creates a new one. AddAncestor stores that same Ancestry in the
 * child's ancestors list, so both ends point at one record. IsDescendantOf walks upward through
 * ancestors, and FindDescendantNode walks downward through DescendantTree links.
 */
namespace Ixrorio.Core.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class AncestralTree<T, TRelatedByRef> : IEquatable<AncestralTree<T, TRelatedByRef>>
    {
        /// <summary>
        /// Links to parents; each entry's DescendantTree is this tree once AddAncestor has run on
        /// it.
        /// </summary>
        private readonly List<Ancestry<T, TRelatedByRef>> ancestors;
        /// <summary>
        /// Links to children; each entry's AncestralTree is this tree once AddDescendant has run on
        /// it.
        /// </summary>
        private readonly List<Ancestry<T, TRelatedByRef>> descendants;

        #region root properties
        public T Node { get; private set; }
        public AncestralTree<T, TRelatedByRef> Root { get; set; }
        public int Depth { get; set; }
        /// <summary>
        /// Returns a copy, so callers cannot change the list held by the tree.
        /// </summary>
        public Ancestry<T, TRelatedByRef>[] Ancestors { get { return ancestors != null ? ancestors.ToArray() : null; } }
        public Ancestry<T, TRelatedByRef>[] Descendants { get { return descendants != null ? descendants.ToArray() : null; } }
        #endregion

        public AncestralTree(
            T node,
            AncestralTree<T, TRelatedByRef> root = null,
            Ancestry<T, TRelatedByRef>[] ancestors = null,
            Ancestry<T, TRelatedByRef>[] descendants = null,
            int? depth = null)
        {
            Node = node;
            // A tree made without a root is its own root.
            Root = root ?? this;

            // An explicit depth wins; otherwise a tree without a root sits at 0, and one with a
            // root sits one below that root (root depth 0 gives 1).
            Depth = depth ?? ((root == null) ? 0 : root.Depth + 1);

            this.ancestors = ancestors == null ? new List<Ancestry<T, TRelatedByRef>>() : ancestors.ToList();
            this.descendants = descendants == null ? new List<Ancestry<T, TRelatedByRef>>() : descendants.ToList();
        }

        /// <summary>
        /// Add decenandt to an ancestor
        /// </summary>
        /// <param name="nodeEqualityTester">If null, Node.Equals will be used</param>
        /// <param name="relatedByEqualityTester">If null, Ancestry.RelatedBy.Equals will be used</param>
        public AncestralTree<T, TRelatedByRef> AddDescendant(T descendantNode, TRelatedByRef reference,
            Func<T, T, bool> nodeEqualityTester = null, Func<TRelatedByRef, TRelatedByRef, bool> relatedByEqualityTester = null)
        {
            // Equality of this link covers parent, child and reference, using the supplied testers
            // where they are given.
            var ancestry = new Ancestry<T, TRelatedByRef>(this.Node, descendantNode, reference, nodeEqualityTester, relatedByEqualityTester);

            // Reuses an equal link already recorded, so adding the same child by the same
            // reference twice keeps one entry.
            var descendant = descendants.FirstOrDefault(x => x.Equals(ancestry));
            if (descendant == null)
            {
                descendants.Add(ancestry);
                descendant = ancestry;
            }

            // A link belongs to one parent tree; an equal link already pointing at another tree,
            // for example one passed through the constructor, is rejected.
            if (descendant.AncestralTree != null && descendant.AncestralTree != this)
                throw new InvalidOperationException("AncestralTree has already been set!");

            descendant.AncestralTree = this;
            descendant.Depth = this.Depth + 1;

            // Searches the whole graph from Root using the node's own Equals, not the tester, so a
            // child reached from several parents shares one tree.
            if (!Root.FindDescendantNode(x => x.Equals(descendant.Descendant), out var descendentTree))
                descendentTree = new AncestralTree<T, TRelatedByRef>(descendant.Descendant, Root, depth: this.Depth+1);

            descendentTree.AddAncestor(descendant);

            // Returns the child's tree so calls can be chained down a path.
            return descendentTree;
        }

        private void AddAncestor(Ancestry<T,TRelatedByRef> ancestry)
        {
            var ancestor = ancestors.FirstOrDefault(x => x.Equals(ancestry));
            if (ancestor == null)
            {
                ancestors.Add(ancestry);
                ancestor = ancestry;
            }

            // The same rule applies from the child's side: a link's child tree can be set only
            // once.
            if (ancestor.DescendantTree != null && ancestor.DescendantTree != this)
                throw new InvalidOperationException("DecendantTree has already been set!");

            ancestor.DescendantTree = this;
        }

        /// <summary>
        /// Checks this node, then the direct children, then recurses child by child. Returns the
        /// first match, or false with null when nothing matches.
        /// </summary>
        public bool FindDescendantNode(Func<T, bool> criteria, out AncestralTree<T, TRelatedByRef> node)
        {
            if (criteria(Node))
            {
                node = this;
                return true;
            }

            if (Descendants == null)
            {
                node = null;
                return false;
            }

            foreach (var ancestry in Descendants)
            {
                if (ancestry.DescendantTree != null && criteria(ancestry.DescendantTree.Node))
                {
                    node = ancestry.DescendantTree;
                    return true;
                }
            }
                
            foreach (var ancestry in Descendants)
            {
                if (ancestry.DescendantTree != null)
                {
                    if(ancestry.DescendantTree.FindDescendantNode(criteria, out node))
                        return true;
                }
            }
            node = null;
            return false;
        }

        /// <summary>
        /// Determines if the node is an ancestor or not
        /// </summary>
        /// <param name="relatedBy">List of ancestries which this node is the node is related by</param>
        /// <returns>True if node is an ancestor (direct or indirect), else false.</returns>
        public bool IsDescendantOf(T node, out Ancestry<T, TRelatedByRef>[] relatedBy)
        {
            // Compares candidates with the node's own Equals.
            return IsDescendantOf(cx => cx.Equals(node), out relatedBy);
        }

        /// <summary>
        /// Determines if the node is an ancestor or not
        /// </summary>
        /// <param name="relatedBy">List of ancestries which this node is the node is related by</param>
        /// <returns>True if node is an ancestor (direct or indirect), else false.</returns>
        public bool IsDescendantOf(Func<T, bool> nodeCriteria, out Ancestry<T, TRelatedByRef>[] relatedBy)
        {
            relatedBy = null;

            // A match on this tree's own node returns true but leaves relatedBy null.
            if (nodeCriteria(Node))
                return true;

            var rb = new List<Ancestry<T, TRelatedByRef>>();
            // Each parent link is asked whether its parent matches or, through the parent's tree,
            // whether any further ancestor does; every matching link is collected.
            foreach (var ancestry in ancestors)
            {
                if (ancestry.IsDescendantOf(nodeCriteria))
                    rb.Add(ancestry);
            }

            if (rb.Count > 0)
                relatedBy = rb.ToArray();

            // Example: parents A and B where only A descends from X gives true, with relatedBy
            // holding just the A link.
            return rb.Count > 0;
        }

        #region Node Modifiers
        public void SetNode(T node)
        {
            Node = node;
        }
        #endregion

        #region Equality tests

        public override bool Equals(object obj)
        {
            return Equals(obj as AncestralTree<T, TRelatedByRef>);
        }

        public bool Equals(AncestralTree<T, TRelatedByRef> other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Trees compare by Node alone, so two distinct tree objects for equal nodes are equal;
            // GetHashCode follows the same field.
            if (!this.Node.Equals(other.Node))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return Node.GetHashCode();
        }

        #endregion
    }
}
