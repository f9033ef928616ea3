/*
 * Declares, as nested classes of Wkmk, one static holder per entity. Each holder keeps a single
 * MetaParentKey built from the entity's name, plus a set of MetaPropertyKey fields, each built
 * from that parent key and a property name. Callers use these fields instead of writing name
 * strings by hand, and call AsMetaParentKey when they need the entity key itself. Static
 * initializers run in textual order, so in each holder _parentKey is declared above the property
 * keys that capture it. The holders share no state; names such as Id or HierarchyId recur across
 * holders, but each is paired with its own holder's parent key.
 */
namespace Ixrorio.Metadata
{
	public partial class Wkmk
	{
		public partial class EmailReportRecipientHierarchy
		{
			/// <summary>
			/// This field sits above the three property keys on purpose. Static field initializers
			/// run top to bottom, and a key placed above this line would be built while _parentKey
			/// still held its default null. Because the class is partial, any other declaration of
			/// EmailReportRecipientHierarchy can read this private field as well.
			/// </summary>
			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailReportRecipientHierarchy");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// The field name and the string are independent. Renaming the C# field only changes
			/// source references, while editing the string changes the name the key carries. In
			/// every holder of this file the two are kept identical.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportRecipientId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportRecipientId");
			/// <summary>
			/// The string HierarchyId is also used in EmailRecipientHierarchy and
			/// EmailReportHierarchy. The three keys are told apart only by the parent key each was
			/// constructed with, not by the name.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey HierarchyId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "HierarchyId");
		}
		/// <summary>
		/// Pairs an EmailRecipientId key with a HierarchyId key under its own parent key, in the
		/// same shape as the holder above. This class is not partial, so the members declared here
		/// are all it has.
		/// </summary>
		public class EmailRecipientHierarchy
		{
			/// <summary>
			/// Returns the private static readonly _parentKey, the same instance on every call. The
			/// method is written above the field, but the field is read only at run time, after the
			/// class's static initializers have run, so callers never receive an unassigned key.
			/// </summary>
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			/// <summary>
			/// Every MetaPropertyKey below takes this field as its first argument, so it must
			/// remain the first static field initialized in the class.
			/// </summary>
			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailRecipientHierarchy");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// EmailRecipientId here is spelled differently from EmailReportRecipientId in the
			/// holder above. The two hierarchy holders therefore differ in their name strings as
			/// well as in their parent keys.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailRecipientId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailRecipientId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey HierarchyId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "HierarchyId");
		}
		public class EmailRecipientJobLog
		{
			/// <summary>
			/// Each holder initializes independently. Calling this method triggers only
			/// EmailRecipientJobLog's static initialization, not that of the holders whose names
			/// its keys echo.
			/// </summary>
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailRecipientJobLog");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// EmailReportJobLogId and EmailRecipientJobLogAttachmentId match class names in this
			/// file only by wording. Each key is built from this class's _parentKey and a string
			/// and nothing else, so no reference to those classes is created here.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportJobLogId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportJobLogId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportRecipientId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportRecipientId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailRecipientJobLogAttachmentId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailRecipientJobLogAttachmentId");
			/// <summary>
			/// Definition is also a key on EmailReportJobLog, with the identical string. The two
			/// stay distinct only through their parent keys, so use the field from the intended
			/// holder.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Definition =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Definition");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Detail =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Detail");
			/// <summary>
			/// SentDate here and EmailReportSentDate on EmailReportJobLog are different strings. A
			/// lookup by name cannot swap one holder's field for the other's.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SentDate =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SentDate");
		}
		public class EmailRecipientJobLogAttachment
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailRecipientJobLogAttachment");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// Apart from Id, Attachment is the only key this holder declares.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Attachment =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Attachment");
		}
		public class EmailReport
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailReport");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ParentFsoId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ParentFsoId");
			/// <summary>
			/// The same IsDeleted string is declared on EmailReport, JobScheduleDefinition,
			/// EmailRecipient and Facility. Each of the four instances still belongs to its own
			/// holder's parent key.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			/// <summary>
			/// JobScheduleDefinitionId echoes the JobScheduleDefinition holder defined below, but
			/// the key holds only this class's parent key and the string.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey JobScheduleDefinitionId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "JobScheduleDefinitionId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Mode =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Mode");
			/// <summary>
			/// EmailReport and EmailRecipient each carry a single Hierarchy key, while the separate
			/// hierarchy holders carry HierarchyId keys. Nothing in this file ties the two forms
			/// together.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Hierarchy =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Hierarchy");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SendNoDataFound =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SendNoDataFound");
			/// <summary>
			/// NextRunDateTime belongs to EmailReport, whereas schedule fields such as Time and
			/// SeedDate live under JobScheduleDefinition. Each key is paired only with its own
			/// holder's parent key.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NextRunDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NextRunDateTime");
		}
		public class JobScheduleDefinition
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			/// <summary>
			/// Nothing here checks the key strings. A mistyped string in a new field compiles
			/// without complaint and yields a different name, because the names are plain string
			/// literals.
			/// </summary>
			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("JobScheduleDefinition");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// The keys are static readonly objects, not constants, so they cannot be used as
			/// switch case labels or as attribute arguments.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Time =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Time");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SeedDate =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SeedDate");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Frequency =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Frequency");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Day =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Day");
			/// <summary>
			/// Day and SecondDay are separate keys with separate strings; this file defines no
			/// relation between them.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SecondDay =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SecondDay");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Month =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Month");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Week =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Week");
			/// <summary>
			/// Inside JobScheduleDefinition, the simple name DayOfWeek refers to this field, not to
			/// System.DayOfWeek. Code in this class that needs the enum must qualify it.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DayOfWeek =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DayOfWeek");
			/// <summary>
			/// MonthlyFrequency and Frequency are two independent keys with different strings, so
			/// neither can stand in for the other.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MonthlyFrequency =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MonthlyFrequency");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
		}
		public class EmailReportJobLog
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailReportJobLog");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// EmailReportId appears here and on EmailReportHierarchy with the same string, each
			/// paired with its own parent key.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Definition =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Definition");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportSentDate =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportSentDate");
			/// <summary>
			/// TriggerMethod is the last key in this holder. Any key appended below it needs only
			/// _parentKey, which has already been assigned by that point.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TriggerMethod =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TriggerMethod");
		}
		public class EmailReportHierarchy
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailReportHierarchy");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EmailReportId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmailReportId");
			/// <summary>
			/// This is the third holder that uses this exact HierarchyId string, after
			/// EmailReportRecipientHierarchy and EmailRecipientHierarchy.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey HierarchyId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "HierarchyId");
		}
		public class EmailRecipient
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmailRecipient");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FirstName =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FirstName");
			/// <summary>
			/// Id follows FirstName here instead of leading the list. The order among property keys
			/// has no effect on initialization, because each depends only on _parentKey above them.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastName =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastName");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MiddleInitial =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MiddleInitial");
			/// <summary>
			/// Hierarchy here carries the same string as the key of that name on EmailReport,
			/// distinguished only by the parent key.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Hierarchy =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Hierarchy");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
		}
		public class EmbeddedDocument
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("EmbeddedDocument");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Document =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Document");
			/// <summary>
			/// As in EmailRecipient, Id is not the first key. Property keys may go in any order,
			/// provided all of them stay below _parentKey.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
		}
		public class ExportLog
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("ExportLog");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ExportLogDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExportLogDateTime");
			/// <summary>
			/// Most ExportLog keys begin with ExportLog or Export, but FileNumber, Id and Path do
			/// not. The strings are used exactly as written.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ExportLogDetail =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExportLogDetail");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ExportLogFile =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExportLogFile");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ExportType =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExportType");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FileNumber =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FileNumber");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// Inside ExportLog, the simple name Path refers to this field. Any use of
			/// System.IO.Path from within the class needs the full type name.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Path =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Path");
		}
		/// <summary>
		/// Facility declares far more keys than any other holder here, all in the same pattern. New
		/// keys go below the last field and need only _parentKey.
		/// </summary>
		public class Facility
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("Facility");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Address =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Address");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressEvenOdd =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressEvenOdd");
			/// <summary>
			/// Address, AddressEvenOdd, Address_Sort and Address_Sort_EvenOdd are four distinct
			/// strings. The underscores are part of the names and must stay as written.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Address_Sort =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Address_Sort");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Address_Sort_EvenOdd =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Address_Sort_EvenOdd");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressApartment =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressApartment");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressBuilding =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressBuilding");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressPostDirection =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressPostDirection");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressPreDirection =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressPreDirection");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressStreet =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressStreet");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressStreetNumber =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressStreetNumber");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AddressSuffix =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AddressSuffix");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey City =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "City");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CompletedMaintenance =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CompletedMaintenance");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DaysSinceFirstBadReading =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DaysSinceFirstBadReading");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DaysSinceLastGoodReading =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DaysSinceLastGoodReading");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DaysUntilDelinquent =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DaysUntilDelinquent");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityAttachedDocument =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityAttachedDocument");
			/// <summary>
			/// FacilityCurrentlyActive and FacilityROWCurrentlyActive are separate keys; nothing in
			/// this file derives one from the other.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityCurrentlyActive =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityCurrentlyActive");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityDelinquentDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityDelinquentDateTime");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityDueDates =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityDueDates");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityElevation =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityElevation");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityEndElevation =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityEndElevation");
			/// <summary>
			/// The End keys (FacilityEndElevation, FacilityEndGPSAccuracy, FacilityEndLatitude and
			/// FacilityEndLongitude) sit beside their plain counterparts as independent keys with
			/// their own strings.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityEndGPSAccuracy =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityEndGPSAccuracy");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityEndLatitude =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityEndLatitude");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityEndLongitude =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityEndLongitude");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityGPSAccuracy =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityGPSAccuracy");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityIdentifier =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityIdentifier");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityLatitude =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityLatitude");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityLongitude =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityLongitude");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityNextDueDate =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityNextDueDate");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityOtherRoutes =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityOtherRoutes");
			/// <summary>
			/// FacilityOtherRoutesCount is a key of its own; nothing here computes it from
			/// FacilityOtherRoutes.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityOtherRoutesCount =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityOtherRoutesCount");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityROWCurrentlyActive =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityROWCurrentlyActive");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityType =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityType");
			/// <summary>
			/// FacilityType_Sort, like Address_Sort above, is a different name from its partner
			/// without the suffix.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityType_Sort =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityType_Sort");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Feet =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Feet");
			/// <summary>
			/// Feet and Meters, and Miles and Kilometers further down, are four independent keys.
			/// This file does no conversion between them.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Meters =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Meters");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastInspectionDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastInspectionDateTime");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastMaintenanceDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastMaintenanceDateTime");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LatestInspectionMeetsCriteria =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LatestInspectionMeetsCriteria");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LegalDescription =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LegalDescription");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LocationCode =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LocationCode");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LocationDescription =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LocationDescription");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Miles =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Miles");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Kilometers =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Kilometers");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NumberOfCrossings =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NumberOfCrossings");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NumberOfImpressedAnodes =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NumberOfImpressedAnodes");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NumberOfNegatives =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NumberOfNegatives");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PendingMaintenance =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PendingMaintenance");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PlotFacility =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PlotFacility");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey RFID =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "RFID");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey State =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "State");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey StreetIntersection =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "StreetIntersection");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SystemLink =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SystemLink");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TotalMaintenance =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TotalMaintenance");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Zipcode =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Zipcode");
			/// <summary>
			/// FacilityImages is the final key. Its string differs from FacilityAttachedDocument,
			/// and the file relates the two in no way.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityImages =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityImages");
		}
		/// <summary>
		/// In Pipeline_OTDs and the other _OTDs holders, the parent key string includes the _OTDs
		/// suffix, while the property strings such as Id and InReport do not.
		/// </summary>
		public class Pipeline_OTDs
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("Pipeline_OTDs");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// Apart from Id, InReport is the only key here.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InReport =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InReport");
		}
		public class FacilityInspection_OTDs
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("FacilityInspection_OTDs");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// ExceptionFilter is an ordinary property key name, unrelated to the C# exception
			/// filter syntax. It is simply a string under this holder's parent key.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ExceptionFilter =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExceptionFilter");
		}
		public class FacilityInformation_OTDs
		{
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

			static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey =
				new Ixrorio.Core.Primitives.MetaParentKey("FacilityInformation_OTDs");

			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]

			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// All ten keys after Id share the Delinquency prefix, so only the rest of each string,
			/// as in DelinquencyViolationDays, tells them apart.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyDelinquentMonthsBetweenSurvey =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyDelinquentMonthsBetweenSurvey");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyDelinquentDate =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyDelinquentDate");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyDelinquentNotes =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyDelinquentNotes");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyDelinquentYear =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyDelinquentYear");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyFirstRead =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyFirstRead");
			/// <summary>
			/// DelinquencyAssumedFirstRead and DelinquencyAssumedSecondRead are separate keys from
			/// DelinquencyFirstRead and DelinquencySecondRead. Nothing here links either pair.
			/// </summary>
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyAssumedFirstRead =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyAssumedFirstRead");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencySecondRead =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencySecondRead");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyAssumedSecondRead =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyAssumedSecondRead");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyNumberOfInspectionsPerCalendarYear =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyNumberOfInspectionsPerCalendarYear");
			public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DelinquencyViolationDays =
				new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DelinquencyViolationDays");
		}
		public partial class Facility_OTDs
		{
			// [ NOTE: When adding new ones, DO NOT change values of existing ones
			//         bacause they are persisted.  Changing them will result in
			//         undefined behavior ]
			public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }

		}
	}
}
