/*
 * Declares, for a set of derived fields, which meta property each field is stored under and which
 * source properties invalidate its computed value when they change. Every class implements
 * IDerivedFieldMetaInfo with the same two members: MetaPropertyKey returns a key from Wkmk or
 * null, and GetInvalidationDependencies returns DerivedFieldDependency entries. Each entry pairs a
 * source key with the parent key from Wkmk.Facility.AsMetaParentKey(). Most lists are empty and
 * some are fixed arrays. Two are built by querying a meta property provider at call time, and two
 * are taken from a sibling class.
 */
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
	/// <summary>
	/// Key for the one-time schedule month in Facility_OTDs. The empty list means no source
	/// property is declared as invalidating it, and a new empty array is allocated on every call.
	/// </summary>
	public class TargetMonthFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Facility_OTDs.TargetMonthFromSchedule;
			}
		}
		
		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() { return new IDerivedFieldDependency[] {}; }
	}
	
	/// <summary>
	/// Same shape as the month class above, for the Facility_OTDs year key, with no declared
	/// sources.
	/// </summary>
	public class TargetYearFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Facility_OTDs.TargetYearFromSchedule;
			}
		}
		
		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() { return new IDerivedFieldDependency[] {}; }
	}
	
	/// <summary>
	/// Third of the Facility_OTDs schedule keys; like the month and year classes, its dependency
	/// list is empty.
	/// </summary>
	public class TimeBetweenSurveysFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Facility_OTDs.TimeBetweenSurveysFromSchedule;
			}
		}
		
		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() { return new IDerivedFieldDependency[] {}; }
	}

	/// <summary>
	/// Derives ActiveDuringLastSurveyYear on the scheduling override table from four source
	/// properties spread over three tables.
	/// </summary>
	public class ActiveDuringLastSurveyYearDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.ActiveDuringLastSurveyYear;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// Built once per call and shared by all four entries, so every source is tied to the
			// same Facility parent key. A change to the effective date, pipeline creation time,
			// last inspection time or active flag invalidates this field.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();
			return new []
			{
				new DerivedFieldDependency(Wkmk.FacilityInformation.EffectiveDate, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineCreationDateTime, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.Facility.LastInspectionDateTime, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.FacilityInformation.FacilityActive, invalidatesWithinTable),
			};
		}
	}

	/// <summary>
	/// Returns null rather than a key, so any caller reading MetaPropertyKey must allow for a null
	/// result. No sources are declared.
	/// </summary>
	public class ExplicitlyInactiveDuringInstallationYearMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Both members are virtual, so a subclass can supply a real key or dependencies. This class
	/// itself yields null and an empty sequence.
	/// </summary>
	public class ExplicitlyInactiveDuringLastSurveyYearMetaInfo : IDerivedFieldMetaInfo
	{
		public virtual Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public virtual System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key and no declared sources.
	/// </summary>
	public class FacilityActiveWithEffectiveDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key and no declared sources, the same shape as the class above.
	/// </summary>
	public class FinalActiveStatusPriorToLastSurveyYearMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key with a new empty array. Enumerable.Empty and an empty array behave the same here,
	/// since callers only ever see an empty sequence.
	/// </summary>
	public class CurrentActiveRangeStartsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Has a real key, DelinquentDate on the override table, but declares no sources, so nothing
	/// listed here invalidates it.
	/// </summary>
	public class DelinquentDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.DelinquentDate;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key with no sources, unlike the DelinquentDate class above, which names its key.
	/// </summary>
	public class DueDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Facility-level due dates. InvalidateOnStfloChange is the only attribute any class here
	/// carries, while the dependency list itself stays empty.
	/// </summary>
	[InvalidateOnStfloChange]
	public class FacilityDueDatesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Facility.FacilityDueDates;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Facility next due date. It has no declared sources and no attribute, unlike FacilityDueDates
	/// above.
	/// </summary>
	public class FacilityNextDueDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Facility.FacilityNextDueDate;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Builds its dependencies from a provider query plus two fixed inspection fields.
	/// LastInspectionDateTimeDerivedFieldMetaInfo below builds an identical list, so an edit to one
	/// list has to be repeated in the other.
	/// </summary>
	public class InspectionsDuringLastSurveyYearDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		/// <summary>
		/// Computed once per type from a lambda, so the attribute name follows the
		/// MetaPropertiesItem member and a rename breaks the build instead of leaving a stale
		/// string. The exact text is whatever Member.Of(...).ToString() produces.
		/// </summary>
		private static readonly string AffectsSurveyedStatusAttributeName = Meldemex.Core.Reflection.Member
			.Of((Ixrorio.Metadata.MetaProperties.Installed.MetaPropertiesItem x) => x.AffectsSurveyedStatus)
			.ToString();

		/// <summary>
		/// Factory used to create a fresh IMetaPropertyProviderService on each
		/// GetInvalidationDependencies call. No provider is cached between calls.
		/// </summary>
		private readonly Meldemex.Core.Container.IFactory<IMetaPropertyProviderService> _newMetaPropertyProviderFactory;

		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.InspectionsDuringLastSurveyYear;
			}
		}

		/// <summary>
		/// There is no null check. A null factory is stored as is and fails with a
		/// NullReferenceException only when GetInvalidationDependencies runs.
		/// </summary>
		public InspectionsDuringLastSurveyYearDerivedFieldMetaInfo(Meldemex.Core.Container.IFactory<IMetaPropertyProviderService> newMetaPropertyProviderFactory)
		{
			_newMetaPropertyProviderFactory = newMetaPropertyProviderFactory;
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// Shared by every entry, both queried and fixed, so all of them use the same Facility
			// parent key.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();
			// Create() and the query run at call time, so the result reflects the metadata current
			// then. Select and Union are deferred, so the dependency objects are built on
			// enumeration, and again on each enumeration. Union drops duplicates by
			// DerivedFieldDependency's default equality. Example: a query returning keys A and B
			// yields A, B, then the inspection date and Surveyed entries, in that order.
			return _newMetaPropertyProviderFactory.Create()
				.QueryMetaPropertyKeys(false, new AttributeValue(AffectsSurveyedStatusAttributeName, true))
				.Select(x => new DerivedFieldDependency(x, invalidatesWithinTable))
				.Union(new DerivedFieldDependency[]
				{
					new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, invalidatesWithinTable),
					new DerivedFieldDependency(Wkmk.FacilityInspection.Surveyed, invalidatesWithinTable),
				});
		}
	}

	/// <summary>
	/// Null key and no declared sources.
	/// </summary>
	public class SurveyedInspectionsWithDefaultedSchedulingTypesMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key and no sources. This is separate from LastInspectionDateTimeDerivedFieldMetaInfo
	/// below, which has both a key and a queried dependency list.
	/// </summary>
	public class LastInspectionDateTimeByFacilityAndSchedulingTypeMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key and no declared sources.
	/// </summary>
	public class MaxInspectionDateBySchedulingTypeMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key and a new empty array on each call.
	/// </summary>
	public class MBSChangeDatesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Null key and a new empty array on each call.
	/// </summary>
	public class MinInstallDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Null key and no declared sources.
	/// </summary>
	public class SchedulingParametersHierarchySettingsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Members are virtual, like ExplicitlyInactiveDuringLastSurveyYearMetaInfo, so a subclass can
	/// replace the null key and the empty sequence.
	/// </summary>
	public class SchedulingParametersTimeBetweenSurveysSettingsMetaInfo : IDerivedFieldMetaInfo
	{
		public virtual Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public virtual System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return System.Linq.Enumerable.Empty<IDerivedFieldDependency>();
		}
	}

	/// <summary>
	/// Null key and no declared sources.
	/// </summary>
	public class SchedulingSelectedPipelinesMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return null;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Returns the override table's DeliNote key. The override table's NextDueDate key is returned
	/// by SchedulingFacilityTypeFacilityLevelOverrideDerivedFieldMetaInfo instead.
	/// </summary>
	public class SchedulingTypeNextDueDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.DeliNote;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Override table's DueDates key, with no declared sources.
	/// </summary>
	public class SchedulingTypeDueDatesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.DueDates;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Same dependency construction as InspectionsDuringLastSurveyYear, but for the
	/// LastInspectionDate key. Each class keeps its own static name and factory, so neither shares
	/// state with the other.
	/// </summary>
	public class LastInspectionDateTimeDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		/// <summary>
		/// Resolved from the same MetaPropertiesItem member as the copy in
		/// InspectionsDuringLastSurveyYearDerivedFieldMetaInfo, so both classes query the same
		/// attribute.
		/// </summary>
		private static readonly string AffectsSurveyedStatusAttributeName = Meldemex.Core.Reflection.Member
			.Of((Ixrorio.Metadata.MetaProperties.Installed.MetaPropertiesItem x) => x.AffectsSurveyedStatus)
			.ToString();

		/// <summary>
		/// Factory for a new provider on every GetInvalidationDependencies call.
		/// </summary>
		private readonly Meldemex.Core.Container.IFactory<IMetaPropertyProviderService> _newMetaPropertyProviderFactory;

		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.LastInspectionDate;
			}
		}

		/// <summary>
		/// The factory is stored without a null check; a null value only surfaces when dependencies
		/// are requested.
		/// </summary>
		public LastInspectionDateTimeDerivedFieldMetaInfo(Meldemex.Core.Container.IFactory<IMetaPropertyProviderService> newMetaPropertyProviderFactory)
		{
			_newMetaPropertyProviderFactory = newMetaPropertyProviderFactory;
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// Common Facility parent key for the queried and the fixed entries alike.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();
			// The provider returns keys whose AffectsSurveyedStatus attribute is true. Those keys
			// are combined with the inspection date and Surveyed fields, and Union removes any
			// repeated entry. Enumeration is deferred, so the entries are built when the caller
			// iterates.
			return _newMetaPropertyProviderFactory.Create()
				.QueryMetaPropertyKeys(false, new AttributeValue(AffectsSurveyedStatusAttributeName, true))
				.Select(x => new DerivedFieldDependency(x, invalidatesWithinTable))
				.Union(new DerivedFieldDependency[]
				{
					new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, invalidatesWithinTable),
					new DerivedFieldDependency(Wkmk.FacilityInspection.Surveyed, invalidatesWithinTable),
				});
		}
	}

	/// <summary>
	/// Returns the override table's NextDueDate key, with no declared sources.
	/// </summary>
	public class SchedulingFacilityTypeFacilityLevelOverrideDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.SchedulingFacilityTypeFacilityLevelOverride.NextDueDate;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// First of three Series bridged-previous-series keys (name, pipe, right-of-way code), none of
	/// which declares sources.
	/// </summary>
	public class BridgedPreviousSeriesNameDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Series.BridgedPreviousSeriesName;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Series bridged previous pipe key, with no declared sources.
	/// </summary>
	public class BridgedPreviousSeriesPipeDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Series.BridgedPreviousSeriesPipe;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Series bridged previous right-of-way code key, with no declared sources.
	/// </summary>
	public class BridgedPreviousSeriesRightOfWayCodeDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Series.BridgedPreviousSeriesRightOfWayCode;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Facility address sort key, with no declared sources.
	/// </summary>
	public class FacilityAddressSortDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.Facility.Address_Sort;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Returns Address_Sort_EvenOdd on Facility, a separate key from Address_Sort above; neither
	/// declares sources.
	/// </summary>
	public class FacilityTypeSortEvenOddDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.Facility.Address_Sort_EvenOdd;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Survey folder cycle-off key, with no declared sources.
	/// </summary>
	public class CycleOffDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.CISurveyFolder.CISurveyCycleOff;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}


	/// <summary>
	/// Survey folder cycle-on key, the counterpart of the cycle-off class above, also with no
	/// sources.
	/// </summary>
	public class CycleOnDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.CISurveyFolder.CISurveyCycleOn;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Survey folder on/off sync key, with no declared sources.
	/// </summary>
	public class CIOnOffSyncedDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.CISurveyFolder.CIOnOffSynced;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Survey folder survey method key, with no declared sources.
	/// </summary>
	public class CISurveyMethodDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.CISurveyFolder.CISurveyMethod;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Facility CompletedMaintenance is invalidated by a single maintenance source.
	/// </summary>
	public class CompletedMaintenanceDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.Facility.CompletedMaintenance;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// Same Facility parent key the other classes name invalidatesWithinTable.
			var parentEntityKey = Wkmk.Facility.AsMetaParentKey();

			// Only the repair corrected date is listed, so changes to other maintenance fields do
			// not invalidate this value.
			return new IDerivedFieldDependency[] { new DerivedFieldDependency(Wkmk.FacilityMaintenance.FacilityMaintenanceRepairCorrectedDateTime, parentEntityKey) };
		}
	}

	/// <summary>
	/// Test point inspection cycle-off key, with no declared sources.
	/// </summary>
	public class SurveyCycleOffDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.TestPointInspection.SurveyCycleOff;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Test point inspection cycle-on key, with no declared sources.
	/// </summary>
	public class SurveyCycleOnDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.TestPointInspection.SurveyCycleOn;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			return new IDerivedFieldDependency[] { };
		}
	}

	/// <summary>
	/// Six sources feed this value, drawn from test point inspection, test point information and
	/// facility inspection.
	/// </summary>
	public class DaysSinceFirstBadReadingDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey {
			get {
				return Wkmk.Facility.DaysSinceFirstBadReading;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// A single parent key is shared by all six entries.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();

			// This list matches DaysSinceLastGoodReading below entry for entry.
			// EffectiveNativeDateTime is itself the key that
			// EffectiveNativeDateDerivedFieldMetaInfo derives.
			return new IDerivedFieldDependency[]
			{
				new DerivedFieldDependency(Wkmk.TestPointInspection.UserIRCorrection, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructurePs, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInformation.TestPointProtectionCriteria, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.EffectiveNativeDateTime, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, invalidatesWithinTable),
			};
		}
	}

	/// <summary>
	/// Uses the same six sources as DaysSinceFirstBadReading, so a source added to one list has to
	/// be added to the other to keep both values invalidating together.
	/// </summary>
	public class DaysSinceLastGoodReadingDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.Facility.DaysSinceLastGoodReading;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// A single Facility parent key is shared by every entry in the list.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();

			return new IDerivedFieldDependency[]
			{
				new DerivedFieldDependency(Wkmk.TestPointInspection.UserIRCorrection, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructurePs, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInformation.TestPointProtectionCriteria, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.EffectiveNativeDateTime, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, invalidatesWithinTable),
			};
		}
	}

	/// <summary>
	/// Days until delinquent depends only on the facility's delinquent date.
	/// </summary>
	public class DaysUntilDelinquentDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.Facility.DaysUntilDelinquent;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// The single entry ties the value to FacilityDelinquentDateTime under the Facility
			// parent key.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();

			return new IDerivedFieldDependency[]
			{
				new DerivedFieldDependency(Wkmk.Facility.FacilityDelinquentDateTime, invalidatesWithinTable),
			};
		}
	}

	/// <summary>
	/// Borrows its dependency list from EffectiveIRCorrectionDerivedFieldMetaInfo, so both keys are
	/// invalidated by the same four sources.
	/// </summary>
	public class EffectiveIRCorrectionDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.TestPointInspection.EffectiveIRCorrectionDateTime;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// A new instance is created on each call. That is enough here because the sibling
			// holds no state and builds a new array itself.
			var derivedFieldInfo = new Ixrorio.Metadata.MetaProperties.DerivedFields.EffectiveIRCorrectionDerivedFieldMetaInfo();
			return derivedFieldInfo.GetInvalidationDependencies();
		}
	}

	/// <summary>
	/// Effective IR correction depends on inspection time, structure Ps, structure IRF and the user
	/// correction.
	/// </summary>
	public class EffectiveIRCorrectionDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.TestPointInspection.EffectiveIRCorrection;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// Shared Facility parent key for all four entries. This list is also returned by
			// EffectiveIRCorrectionDateDerivedFieldMetaInfo above, so editing it changes both
			// fields.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();

			return new IDerivedFieldDependency[]
			{
				new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructurePs, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.UserIRCorrection, invalidatesWithinTable),
			};
		}
	}

	/// <summary>
	/// Borrows its dependency list from EffectiveNativePsDerivedFieldMetaInfo. A change to native
	/// date, native Ps or inspection time therefore invalidates both keys.
	/// </summary>
	public class EffectiveNativeDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.TestPointInspection.EffectiveNativeDateTime;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// A stateless sibling is instantiated on each call and its three-entry array is
			// returned unchanged.
			var derivedFieldInfo = new Ixrorio.Metadata.MetaProperties.DerivedFields.EffectiveNativePsDerivedFieldMetaInfo();
			return derivedFieldInfo.GetInvalidationDependencies();
		}
	}

	/// <summary>
	/// Effective native Ps is invalidated by three sources. Its list is also reused for
	/// EffectiveNativeDateTime by the class above.
	/// </summary>
	public class EffectiveNativePsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
	{
		public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
		{
			get
			{
				return Wkmk.TestPointInspection.TestPointInspectionEffectiveNativePS;
			}
		}

		public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
		{
			// One Facility parent key is shared by the native date, native Ps and facility
			// inspection time entries.
			var invalidatesWithinTable = Wkmk.Facility.AsMetaParentKey();

			return new IDerivedFieldDependency[]
			{
				new DerivedFieldDependency(Wkmk.TestPointInspection.NativeDateTime, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionNativePs, invalidatesWithinTable),
				new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, invalidatesWithinTable),
			};
		}
	}
}
