/*
 * Describes one staged reading joined with its mapping and facility data: a data point id,
 * inspection time, untyped reading, facility code, parent and property names, pipeline location,
 * sub-facility and voltage conversion. Every member is virtual. Its single method turns the parent
 * and property names into a meta property key.
 */
using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
	public class BullhornStagedDataWithMapData
	{
		/// <summary>
		/// Unit could be Channel or Facility
		/// </summary>
		public virtual long UnitDataPointId { get; set; }
		public virtual DateTime InspectionDateTime { get; set; }
		/// <summary>
		/// Typed as Object, so a reading of any type can be carried without conversion.
		/// </summary>
		public virtual Object ReadingValue { get; set; }
		public virtual string ShuntValue { get; set; }
		public virtual FacilityCode FacilityCode { get; set; }
		public virtual string ParentName { get; set; }
		public virtual string PropertyName { get; set; }
		public virtual string RightOfWayCode { get; set; }
		public virtual long? PipelinePoint { get; set; }
		public virtual  string PipelinePointAlpha { get; set; }
		#region data for showing statuses within the summary screen

		public virtual string FacilityIdentifier { get; set; }
		public virtual string Milepost { get; set; }
		public virtual string FacilityLocationFormat { get; set; }
		public virtual Guid FacilityPipelineId { get; set; }
		public virtual Guid? SubFacilityId { get; set; }
		public virtual string SubFacilityName { get; set; }
		public virtual ImportVoltageConversion ImportVoltageConversion { get; set; }
		public virtual string SeriesName { get; set; }
		#endregion
		#region methods

		/// <summary>
		/// Builds a new key on every call from the current ParentName and PropertyName; nothing is
		/// cached, so a later change to either name shows in the next key.
		/// </summary>
		public virtual MetaPropertyKey GetMetaPropertyKey()
		{
			return new MetaPropertyKey(new MetaParentKey(ParentName), PropertyName);
		}
		#endregion
	}
}
