using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
	/// <summary>
	/// Represents a add of a new row on the matrix
	/// </summary>
	public class MatrixAdd
	{
		/// <summary>
		/// Taken from rowkey when constructed, so it always matches Rowkey.OwnerKeys.
		/// </summary>
		public IEnumerable<MatrixOwnerKey> OwnerKeys { get; private set; }
		public FacilityCode FacilityCode { get; private set; }
		public OutputClassType OutputClassType { get; private set; }
		public OwnerDefaultValues[] DefaultValues { get; private set; }
		public MatrixRowKey Rowkey { get; private set; }

		/// <summary>
		/// rowkey must not be null because its OwnerKeys is read here.
		/// </summary>
		public MatrixAdd(MatrixRowKey rowkey, FacilityCode facilityCode, OutputClassType outputClassType, OwnerDefaultValues[] defaultValues)
		{
			FacilityCode = facilityCode;
			OutputClassType = outputClassType;
			DefaultValues = defaultValues;
			OwnerKeys = rowkey.OwnerKeys;
			Rowkey = rowkey;
		}

		/// <summary>
		/// Generates MatrixEdits based upon DefaultValues set on this instance
		/// </summary>
		/// <returns>A Collection of MatrixEdits that represent data out of the add</returns>
		public IEnumerable<MatrixEdit> AsMatrixEdits()
		{
			var editList = new List<MatrixEdit>();

			// DefaultValues must not be null. An empty array gives an empty edit list.
			foreach (var ownerDefaultValueSet in DefaultValues)
			{
				// Every default becomes an edit with a null old value. For example, 2 owners with
				// 3 defaults each give 6 edits, each aimed at the owner key whose parent name
				// matches.
				editList.AddRange(ownerDefaultValueSet.DefaultValues
					//we need the property key within the loop, as well as the parent name
					//take the property name and value information in the form of  PropertyNameAndValue , and convert it into a tuple, where the parent name is explicitly mapped to the
					//corresponding property and value, this is so that it can be replaced into the loop
					.Select(propertyNameAndValue => new { propertyNameAndValue, parentName = ownerDefaultValueSet.MetaParentKey.ParentName })
					.Select(t => new MatrixEdit(Rowkey.GetOwnerKeyFor(t.parentName), Rowkey, FacilityCode,
						new MatrixProperty(t.parentName, t.propertyNameAndValue.PropertyName, "Value"), null,
						t.propertyNameAndValue.NewValue)));
			}

			// The list is built in full here, so later changes to DefaultValues don't alter the
			// returned edits.
			return editList;
		}
	}
}
