/*
 * Holds one parent-to-child link, from Node to Descendant, tagged with a Reference, plus
 * back-pointers to the tree objects at both ends. Equality compares parent, child and reference
 * through optional tester delegates, which lets AncestralTree find an existing equal link before
 * adding one. IsDescendantOf climbs upward: it checks the parent directly, then asks the parent's
 * tree, which in turn asks its own parent links.
 */
namespace Ixrorio.Core.Collections
{
    using System;

    public class Ancestry<T, TRelatedByRef> : IEquatable<Ancestry<T, TRelatedByRef>>
    {
        public T Node { get; private set; }
        public T Descendant { get; private set; }
        public TRelatedByRef Reference { get; private set; }
        public int Depth { get; set; }
        public double Weight { get; set; }
        public Func<T, T, bool> NodeEqualityTester { get; set; }
        public Func<TRelatedByRef, TRelatedByRef, bool> RelatedByEqualityTester { get; private set; }
        /// <summary>
        /// Tree of the parent Node; set by AncestralTree.AddDescendant and needed by IsDescendantOf
        /// once the direct check fails.
        /// </summary>
        public AncestralTree<T, TRelatedByRef> AncestralTree { get; set; }
        /// <summary>
        /// Tree of the Descendant node; set when the child tree records this link as an ancestor.
        /// </summary>
        public AncestralTree<T, TRelatedByRef> DescendantTree { get; set; }

        public Ancestry(T parent, T descendant, TRelatedByRef reference, Func<T, T, bool> nodeEqualityTester = null,
            Func<TRelatedByRef, TRelatedByRef, bool> relatedByEqualityTester = null)
        {
            Node = parent;
            Descendant = descendant;
            Reference = reference;
            NodeEqualityTester = nodeEqualityTester;
            RelatedByEqualityTester = relatedByEqualityTester;
        }

        /// <summary>
        /// True when this link's parent equals the given node, using NodeEqualityTester when it is
        /// set.
        /// </summary>
        public bool IsDirectDescendantOf(T node)
        {
            if (NodeEqualityTester != null)
                return NodeEqualityTester(Node, node);

            return Node.Equals(node);
        }

        public bool IsDirectDescendantOf(Func<T, bool> nodeCriteria)
        {
            return nodeCriteria(Node);
        }

        /// <summary>
        /// Determines if the node is an ancestor or not
        /// </summary>
        /// <returns>True if node is an ancestor (direct or indirect), else false.</returns>
        public bool IsDescendantOf(T node)
        {
            // Only the parent Node is checked directly; the Descendant itself is never compared.
            if (IsDirectDescendantOf(node))
                return true;

            Ancestry<T, TRelatedByRef>[] relatedBy;

            // Continues in the parent's tree, which checks its own node and then its parent links,
            // recursing up to nodes with no ancestors; from there on the node's own Equals is
            // used, not NodeEqualityTester.
            return AncestralTree.IsDescendantOf(node, out relatedBy);
        }

        /// <summary>
        /// Determines if the node is an ancestor or not
        /// </summary>
        /// <returns>True if node is an ancestor (direct or indirect), else false.</returns>
        public bool IsDescendantOf(Func<T, bool> nodeCriteria)
        {
            if (IsDirectDescendantOf(nodeCriteria))
                return true;

            Ancestry<T, TRelatedByRef>[] relatedBy;

            return AncestralTree.IsDescendantOf(nodeCriteria, out relatedBy);
        }

        #region Node Modifiers

        public void SetNode(T node)
        {
            Node = node;
        }

        #endregion

        #region Equality tests

        public override string ToString()
        {
            // Example: parent A, child B and reference r format as "A -> B:r".
            return $"{Node} -> {Descendant}:{Reference}";
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Ancestry<T, TRelatedByRef>);
        }

        public bool Equals(Ancestry<T, TRelatedByRef> other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Evaluate Node
            if (NodeEqualityTester != null)
            {
                // Node and Descendant both use this link's NodeEqualityTester; the other link's
                // testers are ignored.
                if(!NodeEqualityTester(Node, other.Node))
                    return false;
            }
            else if (!Node.Equals(other.Node))
                return false;

            // Evaluate Descendant
            if (NodeEqualityTester != null)
            {
                if (!NodeEqualityTester(Descendant, other.Descendant))
                    return false;
            }
            else if (!Descendant.Equals(other.Descendant))
                return false;

            // Evaluate Reference
            if (RelatedByEqualityTester != null)
            {
                if (!RelatedByEqualityTester(Reference, other.Reference))
                    return false;
            }
            else if (!Reference.Equals(other.Reference))
                return false;
            
            // all is well
            return true;
        }

        public override int GetHashCode()
        {
            // Fields compared by a custom tester are left out of the hash, since their own
            // hash codes need not agree with the tester.
            int hash = 0;
            // With no testers the hash is Node XOR Descendant XOR Reference; with both testers
            // set, every link hashes to 0.
            if (NodeEqualityTester == null)
                hash = Node.GetHashCode() ^ Descendant.GetHashCode();
            if (RelatedByEqualityTester == null)
                hash ^= Reference.GetHashCode();
            return hash;
        }
        #endregion
    }
}
