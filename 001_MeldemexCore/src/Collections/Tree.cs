/*
 * Builds a tree of models from a flat list, indexing nodes by id and by parent id. The constructor
 * rejects duplicate ids, a second or missing root, orphans and cycles, so later calls can rely on
 * one root that reaches every node. Nodes navigate to parent and children through their tree's
 * private indexes, and AcceptVisitor walks depth-first from the root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Meldemex.Core.Collections
{
    /// <summary>
    /// All nodes must be added during the constructor call.  This class is immutable and threadsafe once intantiated.
    /// </summary>
    public class Tree<T>
        where T : ITreeNode
    {
        #region Fields

        /// <summary>
        /// Maps id to node; answers GetNode, HasNode and parent lookups.
        /// </summary>
        private readonly Dictionary<Guid, Node> _nodeById = new Dictionary<Guid, Node>();
        /// <summary>
        /// Children are filed under their parent's id; the root sits under the Guid.Empty key.
        /// </summary>
        private readonly HashtableList<Guid, Node> _nodesByParentId = new HashtableList<Guid, Node>();
        private readonly Guid _rootNodeParentIdKey = Guid.Empty;

        #endregion

        #region Constructors

        public Tree(IEnumerable<T> modelNodes)
        {
            foreach (var model in modelNodes)
            {
                if (_nodeById.ContainsKey(model.Id))
                {
                    throw new AiException("Node with id '{0}' has already been added.", model.Id);
                }

                if (model.ParentId == null && _nodesByParentId.ContainsKey(_rootNodeParentIdKey))
                {
                    throw new AiException("Root node already added.");
                }

                var node = new Node(model, this);
                _nodeById.Add(model.Id, node);

                // A root has no parent id, so it is filed under the reserved empty-Guid key that
                // GetRootNode reads.
                var parentId = model.ParentId == null ? _rootNodeParentIdKey : model.ParentId.Value;
                _nodesByParentId.Add(parentId, node);
            }

            if (!_nodesByParentId.ContainsKey(_rootNodeParentIdKey))
            {
                throw new AiException("No root node found.");
            }

            // The walk from the root counts each reached node, and a cycle cut off from the root
            // is never reached: root R plus A and B naming each other as parents visits only R, so
            // 1 differs from 3 below.
            var circularReferenceCheck = new CircularReferenceCheckVisitor();
            AcceptVisitor(circularReferenceCheck);

            // Must run before the count comparison, otherwise an orphan, which the walk also
            // misses, would be reported as a cycle.
            EnsureNoOrphanedNodes();

            // With no orphans left, any node the walk from the root did not reach sits in a cycle.
            if (circularReferenceCheck.ProcessedCount != _nodeById.Count)
            {
                throw new AiException("Circular reference detected among nodes not linked to the root.");
            }
        }

        #endregion

        #region Public Methods

        public Node GetRootNode()
        {
            // Single succeeds because the constructor allowed exactly one root.
            return _nodesByParentId[_rootNodeParentIdKey].Single();
        }

        public bool HasNode(Guid nodeId)
        {
            return _nodeById.ContainsKey(nodeId);
        }

        public Node GetNode(Guid nodeId)
        {
            // Unknown ids throw KeyNotFoundException; check with HasNode first.
            return _nodeById[nodeId];
        }

        public void AcceptVisitor(ITreeNodeVisitor<T> visitor)
        {
            AcceptVisitorRecursive(visitor, GetRootNode());
        }

        #endregion

        #region Utility Methods

        private void AcceptVisitorRecursive(ITreeNodeVisitor<T> visitor, Node node)
        {
            // Pre-order: a node is visited before its children, and recursion depth equals tree
            // depth.
            visitor.Visit(node);

            var children = _nodesByParentId.ContainsKey(node.Id)
                ? _nodesByParentId[node.Id]
                : Enumerable.Empty<Node>();

            foreach (var childNode in children)
            {
                AcceptVisitorRecursive(visitor, childNode);
            }
        }

        private void EnsureNoOrphanedNodes()
        {
            // Runs after every node is added, so input order is free: a child listed before its
            // parent is not an orphan.
            var keys = _nodeById.Keys.ToArray();

            foreach (var key in keys)
            {
                var node = _nodeById[key];

                if (node.Model.ParentId != null && !_nodeById.ContainsKey(node.Model.ParentId.Value))
                {
                    throw new AiException("Orphan node detected: '{0}'", node.Id);
                }
            }
        }

        #endregion

        public class Node
        {
            #region Fields

            /// <summary>
            /// Back-reference that lets the node read its tree's private indexes.
            /// </summary>
            private readonly Tree<T> _tree;

            #endregion

            #region Constructors

            public Node(T model, Tree<T> tree)
            {
                _tree = tree;
                Model = model;
            }

            #endregion

            #region Public Properties

            public Guid Id => Model.Id;

            public T Model { get; private set; }

            #endregion

            #region Public Methods

            public Node GetParentNode()
            {
                if (Model.ParentId == null)
                {
                    // Only the root has no parent.
                    return null;
                }

                return _tree._nodeById[Model.ParentId.Value];
            }

            public IEnumerable<Node> GetChildNodes()
            {
                if (!_tree._nodesByParentId.ContainsKey(Id))
                {
                    return Enumerable.Empty<Node>();
                }

                // Returns a fresh array rather than the stored child collection.
                return _tree._nodesByParentId[Id].ToArray();
            }

            #endregion
        }

        /// <summary>
        /// Outgoing edges, if you were to draw this with arrows, always leave a node.
        /// </summary>
        [SuppressMessage("ReSharper", "UseNameofExpression")]
        [SuppressMessage("ReSharper", "UnusedTypeParameter")]
        [SuppressMessage("ReSharper", "UnusedVariable")]
        private class CircularReferenceCheckVisitor : ITreeNodeVisitor<T>
        {
            #region Fields

            /// <summary>
            /// Node does not override Equals, so the set tracks node instances by reference.
            /// </summary>
            private readonly HashSet<Node> _processedNodes = new HashSet<Node>();

            public int ProcessedCount => _processedNodes.Count;

            #endregion

            #region Public Methods

            public void Visit(Node node)
            {
                if (_processedNodes.Contains(node))
                {
                    // A node met twice during one walk means the walk looped.
                    throw new AiException("Circular referernce detected for node mode '{0}'.", node.Model.ToString());
                }

                _processedNodes.Add(node);
            }

            #endregion
        }
    }
}
