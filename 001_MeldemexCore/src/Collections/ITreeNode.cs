/*
 * Contracts for tree nodes identified by an id and an optional parent id and for a visitor over
 * Tree<T> nodes, plus enums for a crawl's outcome and the search order.
 */
using System;

namespace Meldemex.Core.Collections
{
	public interface ITreeNode
	{
		Guid Id { get; }
		Guid? ParentId { get; }
	}

	public interface ITreeNodeVisitor<T>
		where T: ITreeNode
	{
		void Visit(Tree<T>.Node node);
	}

	public enum CrawlStatus
	{
		Found,
		NotFound
	}

	public enum SearchMode
	{
		BreadthFirst,
		DepthFirst
	}
}
