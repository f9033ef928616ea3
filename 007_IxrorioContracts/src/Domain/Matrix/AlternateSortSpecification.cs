/*
 * Named sort definition implementing ISortSpecificationContext with a sort mode, sort items and
 * groups; MatrixSpecification holds an array of these alongside its main sort.
 */
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix
{
	public class AlternateSortSpecification : ISortSpecificationContext
	{
		public string Name { get; set; }
		public SortByMode SortByMode { get; set; }
		public SortItem[] Content { get; set; }
		public SortGroup[] Groups { get; set; }
	}
}
