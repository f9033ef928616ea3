/*
 * Column extraction for sub-facility codes. All four public methods delegate to
 * GetPropertyTypesInternal, with or without a page filter; the column methods keep only the keys
 * of the resulting map. The map is built from frame data rows that match the page (if one is
 * given) and belong to the facility or to a sub-facility or sub-info table. A SubFacility.Name
 * column is added ahead of the others when the data lacks one. Every column is typed as string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Strategies
{
	public class SubFacilityColumnExtractionStrategy : IColumnExtractionStrategy
	{
		#region Implementation of IColumnExtractionStrategy

		public bool CanHandle(FacilityCode facilityCode)
		{
			return DataViewerFacility.IsSubFacility(facilityCode);
		}

		public MatrixProperty[] GetColumns(FacilityCode facilityCode, ViewRecordType viewRecordType, params FieldComputerFrame[] frames)
		{
			return GetPropertyTypesInternal(facilityCode, viewRecordType, null, frames).Keys.ToArray();
		}

		public MatrixProperty[] GetPageColumns(FacilityCode facilityCode, ViewRecordType viewRecordType, int page, params FieldComputerFrame[] frames)
		{
			return GetPagePropertyTypes(facilityCode, viewRecordType, page, frames).Keys.ToArray();
		}

		public IDictionary<MatrixProperty, Type> GetPropertyTypes(FacilityCode facilityCode, ViewRecordType viewRecordType, params FieldComputerFrame[] frames)
		{
			return GetPropertyTypesInternal(facilityCode, viewRecordType, null, frames);
		}

		public IDictionary<MatrixProperty, Type> GetPagePropertyTypes(FacilityCode facilityCode, ViewRecordType viewRecordType, int page, params FieldComputerFrame[] frames)
		{
			return GetPropertyTypesInternal(facilityCode, viewRecordType, page, frames);
		}

		#endregion
		private IDictionary<MatrixProperty, Type> GetPropertyTypesInternal(FacilityCode facilityCode, ViewRecordType viewRecordType, int? page, params FieldComputerFrame[] frames)
		{
			// With no frames, the result is empty, and even the SubFacility.Name column is not
			// added.
			if (frames == null || !frames.Any())
			{
				return new Dictionary<MatrixProperty, Type>();
			}

			var propTypes = new Dictionary<MatrixProperty, Type>();
			// These distinct keys are used only to check whether SubFacility.Name is already
			// present.
			var keys = frames.SelectMany(f => f.FrameData)
				.Where(x => page != null ? x.PageNumber == page.GetValueOrDefault() : true)
				.Where(x => x.FacilityCode == facilityCode.Token || IsSubFacility(x.Table) || IsSubInfo(x.Table))
				.Select(x => x.MetaPropertyKey())
				.Distinct()
				.ToArray();
			var subFacilityNameKey = new MetaPropertyKey(new MetaParentKey("SubFacility"), "Name");
			// If the data already has SubFacility.Name, it is not inserted here; the loop below
			// adds it with its own converted type.
			if (keys.All(fd => fd != subFacilityNameKey))
			{
				propTypes.Add(subFacilityNameKey.ToMatrixProperty(), typeof(string));
			}

			foreach (var frame in frames)
			{
				// Distinct here removes duplicates within one frame only. Duplicates across frames
				// are handled by the ContainsKey check, so the first frame to supply a key decides
				// its type.
				foreach (var frameData in frame
					.FrameData
					.Where(x => page != null ? x.PageNumber == page.GetValueOrDefault() : true)
					.Where(x => x.FacilityCode == facilityCode.Token || IsSubFacility(x.Table) || IsSubInfo(x.Table))
					.Distinct()
					.ToArray())
				{
					var key = frameData.MetaPropertyKey().ToMatrixProperty();
					if (!propTypes.ContainsKey(key))
					{
						propTypes.Add(key, ConvertFrameDataType(frameData.DataType));
					}
				}
			}
			return propTypes;
		}

		private bool IsSubInfo(string table)
		{
			// Matching ignores case by lowering the table name before comparing it with the three
			// sub-info table names.
			var tbl = table.ToLowerInvariant();
			return tbl == "testpointdetailinformation"
				   || tbl == "rectifieranodeinformation"
				   || tbl == "rectifiernegativeinformation";
		}

		private static bool IsSubFacility(string table)
		{
			return table.ToLowerInvariant() == "subfacility";
		}

		private Type ConvertFrameDataType(string dataType)
		{
			// Both branches return string, so a "C(" prefix and any other data type map to the
			// same type.
			if (dataType.StartsWith("C("))
			{
				return typeof(string);
			}

			return typeof(string);
		}
	}
}
