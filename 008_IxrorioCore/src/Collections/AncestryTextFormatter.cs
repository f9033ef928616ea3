/*
 * Renders an ancestral tree as indented text, four spaces per level, using caller-supplied
 * formatters set through the fluent Use methods. The formatters a Format call uses must be set
 * first, since they are invoked without null checks. Ancestor output prints one line per ancestry
 * and recurses upward. Descendant output prints the root node once, then the descendants,
 * shallowest subtree first.
 */
using System;
using System.Linq;
using System.Text;

namespace Ixrorio.Core.Collections
{
    /// <summary>
    /// AncestryTextFormatter will return a an ascii text representation of an AncestralTree
    /// </summary>
    /// <typeparam name="T">Object type in the tree</typeparam>
    /// <typeparam name="TRelatedByRef">Type used to relate objects in the tree</typeparam>
    public class AncestryTextFormatter<T, TRelatedByRef>
    {
        private Func<Ancestry<T, TRelatedByRef>, string> ancestorFormatter;
        private Func<Ancestry<T, TRelatedByRef>, string> descendantFormatter;
        private Func<T, string> nodeFormatter;

        public AncestryTextFormatter<T, TRelatedByRef> UseAncestorFormatter(Func<Ancestry<T, TRelatedByRef>, string> ancestorFormatter)
        {
            this.ancestorFormatter = ancestorFormatter;
            return this;
        }

        public AncestryTextFormatter<T, TRelatedByRef> UseDescendantFormatter(Func<Ancestry<T, TRelatedByRef>, string> descendantFormatter)
        {
            this.descendantFormatter = descendantFormatter;
            return this;
        }

        public AncestryTextFormatter<T, TRelatedByRef> UseNodeFormatter(Func<T, string> nodeFormatter)
        {
            this.nodeFormatter = nodeFormatter;
            return this;
        }

        public string FormatAncestors(AncestralTree<T, TRelatedByRef> tree)
        {
            var sb = new StringBuilder();
            FormatAncestors(tree, sb, 0);
            return sb.ToString();
        }

        public string FormatDescendants(AncestralTree<T, TRelatedByRef> tree)
        {
            var sb = new StringBuilder();
            FormatDescendants(tree, sb, 0);
            return sb.ToString();
        }

        private void FormatAncestors(AncestralTree<T, TRelatedByRef> tree, StringBuilder sb, int tabIndex)
        {
            // A node with no ancestors prints itself. Otherwise only its ancestry lines appear,
            // and the node formatter is not used at this level.
            if (tree.Ancestors == null || tree.Ancestors.Length == 0)
            {
                sb.Append(' ', tabIndex * 4);
                sb.AppendLine(nodeFormatter(tree.Node));
            }
            else
            {
                foreach (var ancestry in tree.Ancestors)
                {
                    sb.Append(' ', tabIndex * 4);
                    string s = ancestorFormatter(ancestry);
                    sb.AppendLine(s);

                    // Recursion goes one level deeper only when the ancestry's tree has a non-null
                    // Ancestors array; an empty array still recurses and prints that node.
                    if (ancestry.AncestralTree != null && ancestry.AncestralTree.Ancestors != null)
                    {
                        FormatAncestors(ancestry.AncestralTree, sb, tabIndex + 1);
                    }
                }
            }
        }

        private void FormatDescendants(AncestralTree<T, TRelatedByRef> tree, StringBuilder sb, int tabIndex)
        {
            // Only the top call prints the node. Deeper levels are represented by the descendant
            // line their parent printed.
            if (tabIndex == 0)
            {
                sb.Append(' ', tabIndex * 4);
                sb.AppendLine(nodeFormatter(tree.Node));
            }

            if (tree.Descendants == null) return;

            // Descendants sort by subtree depth, then by their formatted text, so leaves come
            // before branches and entries of equal depth are ordered by text.
            var ascendingDescendants = tree.Descendants.OrderBy(DetermineDepth).ThenBy(descendantFormatter).ToList();

            foreach (var descendant in ascendingDescendants)
            {
                sb.Append(' ', tabIndex * 4);
                string s = descendantFormatter(descendant);
                sb.AppendLine(s);

                if (descendant.DescendantTree != null && descendant.DescendantTree.Descendants != null)
                {
                    FormatDescendants(descendant.DescendantTree, sb, tabIndex + 1);
                }
            }
        }

        /// <summary>
        /// Gives 0 when the entry has no parent tree, the parent has no descendants, or the entry
        /// has no descendant array; otherwise 1 plus its deepest child's depth. An entry whose
        /// children score 0 and 1 scores max(1, 2) = 2.
        /// </summary>
        private int DetermineDepth(Ancestry<T, TRelatedByRef> descendant)
        {
            if (descendant.AncestralTree == null) // root node
            {
                return 0;
            }

            if (descendant.AncestralTree.Descendants == null || descendant.AncestralTree.Descendants.Length == 0)
            {
                return 0; // leaf node
            }

            if (descendant.DescendantTree == null || descendant.DescendantTree.Descendants == null)
            {
                return 0;
            }

            int maxDepth = 0;
            foreach (var ancestry in descendant.DescendantTree.Descendants)
            {
                int depth = 1 + DetermineDepth(ancestry);
                maxDepth = depth > maxDepth ? depth : maxDepth;
            }

            return maxDepth;
        }
    }
}
