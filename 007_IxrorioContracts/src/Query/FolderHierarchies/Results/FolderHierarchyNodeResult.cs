/*
 * Node of a folder hierarchy tree that holds ids, a name, a code, a level and a type, with a
 * Parent link and a set of Children.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.FolderHierarchies.Primitives;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class FolderHierarchyNodeResult
    {
        /// <summary>
        /// Starts Children as an empty set so that AddChild can add to it without a null check.
        /// </summary>
        public FolderHierarchyNodeResult()
        {
            Children = new HashSet<FolderHierarchyNodeResult>();
        }

        public virtual Guid Id { get; set; }
        public virtual Guid? ParentId { get; set; }
        public virtual Guid? PipelineId { get; set; }
        public virtual Guid? RightOfWayId { get; set; }
        public virtual string Name { get; set; }
        public virtual string Code { get; set; }
        public virtual int NodeLevel { get; set; }
        public virtual FolderHierarchyNodeTypes NodeType { get; set; }

        public FolderHierarchyNodeResult Parent { get; set; }
        public HashSet<FolderHierarchyNodeResult> Children { get; set; }

        /// <summary>
        /// Sets the child's Parent even when the child is already present, but adds it to Children
        /// only once. No Equals override is shown, so the set compares by reference and two
        /// distinct nodes with the same Id are both added. Moving a child here does not remove it
        /// from its previous parent's Children.
        /// </summary>
        public virtual void AddChild(FolderHierarchyNodeResult child)
        {
            child.Parent = this;

            if (!this.Children.Contains(child))
                this.Children.Add(child);
        }
    }
}
