/*
 * Reads named attributes from a MetaFacilitiesItem through a table that maps each attribute name
 * to a getter delegate. GetAttributeNames reports the same 22 keys, in the same order, as the
 * table built by InitializeDispatcher. GetAttributeValue finds the getter for a name and applies
 * it to the item.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaFacilities.Installed {
	[ExcludeFromScanAttribute]
	public class MetaFacilitiesItemTypeInfoProvider : IMetaFacilitiesItemTypeInfoProvider {
		/// <summary>
		/// Wrapped in Lazy so the table is built on the first value lookup and then reused; Lazy's
		/// default mode also builds it only once under concurrent first access.
		/// </summary>
		private readonly Lazy<Dictionary<string,Func<MetaFacilitiesItem,object>>>  dispatcher;

		public MetaFacilitiesItemTypeInfoProvider() {
			this.dispatcher = new Lazy<Dictionary<string,Func<MetaFacilitiesItem,object>>>(this.InitializeDispatcher);
		}

		/// <summary>
		/// A new array is returned on each call, so a caller that changes it does not alter later
		/// results.
		/// </summary>
		public string[] GetAttributeNames() {
			return new string[] { "Code","Parent","Name","LongName","ShortName","Version7Image","IsSeriesAvailable","Order","IsRangeData","Mode","Version7PrimaryTable","Version7SurveyTable","AllowMultipleLinks","IsSchedulable","IsRoutable","Version7SystemRoutes","IsSendableToFieldComputer","IsReceivableFromFieldComputer","ParentFacilityCode","IsVirtual","FacilityTypeMode.facility","FacilityTypeMode.continuous" };
		}

		/// <summary>
		/// Lookup uses the dictionary's default ordinal, case-sensitive comparer, so "code" fails
		/// where "Code" succeeds; value-type results such as flags come back boxed.
		/// </summary>
		public object GetAttributeValue(MetaFacilitiesItem MetaFacilitiesItem,string attribute) {
			Func<MetaFacilitiesItem,object>  dispatch;
			if (!this.dispatcher.Value.TryGetValue(attribute,out dispatch)) { 
				// An unknown name raises an exception rather than returning null.
				throw new NotImplementedException("The attribute '" + attribute + "' has not been implemented. MetaFacilitiesItemTypeInfoProvider should be regenerated if this attribute is real.");
			}
			return dispatch(MetaFacilitiesItem);
		}

		/// <summary>
		/// The two FacilityTypeMode keys ignore the item and always return the same enum value.
		/// </summary>
		private Dictionary<string,Func<MetaFacilitiesItem,object>> InitializeDispatcher() {
			return new Dictionary<string,Func<MetaFacilitiesItem,object>>()
			{
				{ "Code",(mpi) => mpi.Code },
				{ "Parent",(mpi) => mpi.Parent },
				{ "Name",(mpi) => mpi.Name },
				{ "LongName",(mpi) => mpi.LongName },
				{ "ShortName",(mpi) => mpi.ShortName },
				{ "Version7Image",(mpi) => mpi.Version7Image },
				{ "IsSeriesAvailable",(mpi) => mpi.IsSeriesAvailable },
				{ "Order",(mpi) => mpi.Order },
				{ "IsRangeData",(mpi) => mpi.IsRangeData },
				{ "Mode",(mpi) => mpi.Mode },
				{ "Version7PrimaryTable",(mpi) => mpi.Version7PrimaryTable },
				{ "Version7SurveyTable",(mpi) => mpi.Version7SurveyTable },
				{ "AllowMultipleLinks",(mpi) => mpi.AllowMultipleLinks },
				{ "IsSchedulable",(mpi) => mpi.IsSchedulable },
				{ "IsRoutable",(mpi) => mpi.IsRoutable },
				{ "Version7SystemRoutes",(mpi) => mpi.Version7SystemRoutes },
				{ "IsSendableToFieldComputer",(mpi) => mpi.IsSendableToFieldComputer },
				{ "IsReceivableFromFieldComputer",(mpi) => mpi.IsReceivableFromFieldComputer },
				{ "ParentFacilityCode",(mpi) => mpi.ParentFacilityCode },
				{ "IsVirtual",(mpi) => mpi.IsVirtual },
				{ "FacilityTypeMode.facility", _ => FacilityTypeMode.facility },
				{ "FacilityTypeMode.continuous", _ => FacilityTypeMode.continuous }
			};
		}
	}
}
