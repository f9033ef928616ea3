/*
 * Pairs a MetaParentKey with its default property values. MatrixAdd.AsMatrixEdits reads both,
 * turning each value into a MatrixEdit under that parent's name, so a null collection there would
 * throw.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.DataProcessing
{
	public class OwnerDefaultValues
	{
		public OwnerDefaultValues(MetaParentKey metaParentKey, ICollection<PropertyNameAndValue> defaultValues)
		{
			MetaParentKey = metaParentKey;
			DefaultValues = defaultValues;
		}

		public MetaParentKey MetaParentKey { get; private set; }
		public ICollection<PropertyNameAndValue> DefaultValues { get; private set; }
	}
}
