using System;
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix
{
	/// <summary>
	/// Primary sort for a matrix. Unlike AlternateSortSpecification it carries an Id, an owning
	/// output id and a BasedOnMode.
	/// </summary>
	public class MatrixSortSpecification : ISortSpecificationContext
	{
		public Guid Id { get; set; }
		public Guid FacilitySpecificOutputId { get; set; }
		public BasedOnMode BasedOnMode { get; set; }
		public string Name { get; set; }
		public SortByMode SortByMode { get; set; }
		public SortItem[] Content { get; set; }
		public SortGroup[] Groups { get; set; }
	}
}
