/*
 * Defines named keys for a set of record types nested in Wkmk: each record gets a MetaParentKey
 * naming it, and each of its properties gets a MetaPropertyKey that pairs the property name with
 * that parent. Each nested class that declares property keys first builds one private parent key
 * from a string literal. It then builds every property key from that parent, so a property key is
 * tied to the parent created in the same class. Most nested classes also hand out their parent
 * through AsMetaParentKey. All keys are built once, when their class is statically initialized,
 * and every caller shares them afterwards.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
	public partial class Wkmk {
		public partial class FacilitySpecificOutputInstanceAddition {
			/// <summary>
			/// This must stay above the property keys. C# runs static field initializers in textual
			/// order, so moving this line below them would give each MetaPropertyKey constructor
			/// the field's default null instead of this parent.
			/// </summary>
			private static readonly MetaParentKey _parentKey = new MetaParentKey("FacilitySpecificOutputInstanceAddition");

			/// <summary>
			/// Only the string literal goes into the key, not the C# field name. The two match in
			/// every entry in this file, but renaming a field without changing its literal leaves
			/// the key's text as it was.
			/// </summary>
			public static readonly MetaPropertyKey Description = new MetaPropertyKey(_parentKey, "Description");
			public static readonly MetaPropertyKey FacilitySpecificOutputId = new MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
			/// <summary>
			/// Id is declared in nearly every class in this file. Each copy is a separate
			/// MetaPropertyKey object that pairs the same name with a different parent key object,
			/// so the class you pick the field from decides which record the key belongs to.
			/// </summary>
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
			public static readonly MetaPropertyKey SerializedFilterDefinition = new MetaPropertyKey(_parentKey, "SerializedFilterDefinition");
			public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");
			public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
			/// <summary>
			/// Order among the property keys does not matter, because each depends only on
			/// _parentKey and not on any other property key. Appending after the roughly
			/// alphabetical run, as here, is harmless.
			/// </summary>
			public static readonly MetaPropertyKey IsEmailReport = new MetaPropertyKey(_parentKey, "IsEmailReport");
		}

		public class FacilitySpecificOutputInstanceOverride {
			/// <summary>
			/// This returns the same instance on every call, because _parentKey is static readonly
			/// and is assigned once. A result fetched earlier stays reference-equal to any later
			/// one.
			/// </summary>
			public static MetaParentKey AsMetaParentKey() {
				// The method sits above the field it reads, but it reads the field only when
				// called, and by then static initialization has finished. Only the order of field
				// initializers matters, not where methods are placed.
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FacilitySpecificOutputInstanceOverride");

			/// <summary>
			/// The reference property here is named FSOInstanceId in both field and literal. The
			/// Addition class above names its reference FacilitySpecificOutputId, so code working
			/// with both records cannot reuse one property name for the two.
			/// </summary>
			public static readonly MetaPropertyKey FSOInstanceId = new MetaPropertyKey(_parentKey, "FSOInstanceId");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey SerializedFilterDefinition = new MetaPropertyKey(_parentKey, "SerializedFilterDefinition");
		}

		public class FacilitySurveyFolder {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FacilitySurveyFolder");

			/// <summary>
			/// The start and end dates are independent keys. Nothing here links them or checks that
			/// one comes before the other.
			/// </summary>
			public static readonly MetaPropertyKey FacilitySurveyEndDate = new MetaPropertyKey(_parentKey, "FacilitySurveyEndDate");
			public static readonly MetaPropertyKey FacilitySurveyStartDate = new MetaPropertyKey(_parentKey, "FacilitySurveyStartDate");
			public static readonly MetaPropertyKey FacilitySurveySurveyName = new MetaPropertyKey(_parentKey, "FacilitySurveySurveyName");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey TimeBetweenSurveysId = new MetaPropertyKey(_parentKey, "TimeBetweenSurveysId");
			/// <summary>
			/// IsDeleted recurs in many sibling classes. As with Id, each one is its own key under
			/// its own class's parent, so filtering on it means choosing the key from the right
			/// class.
			/// </summary>
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
		}

		public class FacilityTypeLocationIDOverride {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FacilityTypeLocationIDOverride");

			/// <summary>
			/// The CreatedDateTime, CreatedUserProfileId, LastUpdateDateTime and LastUserProfileId
			/// names repeat in several classes below. Each class builds its own copies because a
			/// key carries the parent it was built with.
			/// </summary>
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey FacilityLocationFormat = new MetaPropertyKey(_parentKey, "FacilityLocationFormat");
			/// <summary>
			/// FacilityTypeLocationIDOverrideFacilityType and FacilityType are distinct keys with
			/// different name strings. Swapping one for the other at a call site addresses a
			/// different property of this record.
			/// </summary>
			public static readonly MetaPropertyKey FacilityTypeLocationIDOverrideFacilityType = new MetaPropertyKey(_parentKey, "FacilityTypeLocationIDOverrideFacilityType");
			public static readonly MetaPropertyKey FacilityType = new MetaPropertyKey(_parentKey, "FacilityType");
			public static readonly MetaPropertyKey FacilityTypeName = new MetaPropertyKey(_parentKey, "FacilityTypeName");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
		}

		/// <summary>
		/// This class declares the same key names as FacilityTypeThemeOverride below, plus
		/// IsInstalled. Only the parent literal and that extra key set the two apart.
		/// </summary>
		public class FacilityTypeThemeAddition {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FacilityTypeThemeAddition");

			public static readonly MetaPropertyKey AccessLevel = new MetaPropertyKey(_parentKey, "AccessLevel");
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// IsInstalled exists only in this class and not in the Override counterpart. Code that
			/// handles both theme records through shared key names cannot expect this key on the
			/// Override side.
			/// </summary>
			public static readonly MetaPropertyKey IsInstalled = new MetaPropertyKey(_parentKey, "IsInstalled");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
			public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
			public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
		}

		/// <summary>
		/// This mirrors FacilityTypeThemeAddition key for key, except for IsInstalled. Its own
		/// parent string means its keys never share a parent object with the Addition keys.
		/// </summary>
		public class FacilityTypeThemeOverride {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FacilityTypeThemeOverride");

			public static readonly MetaPropertyKey AccessLevel = new MetaPropertyKey(_parentKey, "AccessLevel");
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
			public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
			public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
		}

		/// <summary>
		/// The four keys here match MigratedFavoriteReport's, except that the user is referenced
		/// through UserProfileId rather than UserProfileString.
		/// </summary>
		public class FavoriteReport {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FavoriteReport");

			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey AccessLevel = new MetaPropertyKey(_parentKey, "AccessLevel");
			public static readonly MetaPropertyKey ReportFsoId = new MetaPropertyKey(_parentKey, "ReportFsoId");
			public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
		}

		/// <summary>
		/// This is structured like FavoriteReport, with its own parent string. The user reference
		/// is keyed as UserProfileString, so code moving values between the two records must map
		/// that key by hand.
		/// </summary>
		public class MigratedFavoriteReport {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("MigratedFavoriteReport");

			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey AccessLevel = new MetaPropertyKey(_parentKey, "AccessLevel");
			public static readonly MetaPropertyKey ReportFsoId = new MetaPropertyKey(_parentKey, "ReportFsoId");
			/// <summary>
			/// This is the only key in this class whose name differs from FavoriteReport's set.
			/// Every other key name here has a same-named counterpart there, built under a
			/// different parent.
			/// </summary>
			public static readonly MetaPropertyKey UserProfileString = new MetaPropertyKey(_parentKey, "UserProfileString");
		}

		/// <summary>
		/// Ordinal is declared last, after the roughly alphabetical run. As noted above, placement
		/// among property keys does not affect their values.
		/// </summary>
		public class FieldComputerLog {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("FieldComputerLog");

			public static readonly MetaPropertyKey FacilityList = new MetaPropertyKey(_parentKey, "FacilityList");
			public static readonly MetaPropertyKey FieldComputerLogDateTime = new MetaPropertyKey(_parentKey, "FieldComputerLogDateTime");
			public static readonly MetaPropertyKey FieldComputerType = new MetaPropertyKey(_parentKey, "FieldComputerType");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey ReceiveMessage = new MetaPropertyKey(_parentKey, "ReceiveMessage");
			public static readonly MetaPropertyKey SendOrReceive = new MetaPropertyKey(_parentKey, "SendOrReceive");
			/// <summary>
			/// Ordinal is a key like any other here. Nothing in this class gives it a range or ties
			/// it to FieldComputerLogDateTime.
			/// </summary>
			public static readonly MetaPropertyKey Ordinal = new MetaPropertyKey(_parentKey, "Ordinal");
		}

		/// <summary>
		/// This class and the ForeignBondInspection and ForeignBondMaintenance classes below each
		/// point to a different facility record, through FacilityInformationId,
		/// FacilityInspectionId and FacilityMaintenanceId. Each key is built under its own class's
		/// parent.
		/// </summary>
		public class ForeignBondInformation {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("ForeignBondInformation");

			public static readonly MetaPropertyKey ActivateBondCurrentFound = new MetaPropertyKey(_parentKey, "ActivateBondCurrentFound");
			public static readonly MetaPropertyKey ActivatePolarity = new MetaPropertyKey(_parentKey, "ActivatePolarity");
			/// <summary>
			/// The maximum and minimum keys are separate objects with no relation expressed here.
			/// Any bounds check between them has to use both keys explicitly.
			/// </summary>
			public static readonly MetaPropertyKey BondCurrentFoundMaximum = new MetaPropertyKey(_parentKey, "BondCurrentFoundMaximum");
			public static readonly MetaPropertyKey BondCurrentFoundMinimum = new MetaPropertyKey(_parentKey, "BondCurrentFoundMinimum");
			public static readonly MetaPropertyKey BondShuntFactor = new MetaPropertyKey(_parentKey, "BondShuntFactor");
			public static readonly MetaPropertyKey BondShuntRating = new MetaPropertyKey(_parentKey, "BondShuntRating");
			public static readonly MetaPropertyKey BondShuntResistance = new MetaPropertyKey(_parentKey, "BondShuntResistance");
			public static readonly MetaPropertyKey BondType = new MetaPropertyKey(_parentKey, "BondType");
			public static readonly MetaPropertyKey Contact = new MetaPropertyKey(_parentKey, "Contact");
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey CriticalBond = new MetaPropertyKey(_parentKey, "CriticalBond");
			public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
			public static readonly MetaPropertyKey ForeignCompany = new MetaPropertyKey(_parentKey, "ForeignCompany");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly MetaPropertyKey PhoneNumber = new MetaPropertyKey(_parentKey, "PhoneNumber");
		}

		/// <summary>
		/// The found and left keys come in matching pairs for current and shunt reading. Each one
		/// is still an independent key built from this class's parent.
		/// </summary>
		public class ForeignBondInspection {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("ForeignBondInspection");

			public static readonly MetaPropertyKey BondCurrentAdjusted = new MetaPropertyKey(_parentKey, "BondCurrentAdjusted");
			public static readonly MetaPropertyKey BondCurrentFound = new MetaPropertyKey(_parentKey, "BondCurrentFound");
			public static readonly MetaPropertyKey BondCurrentLeft = new MetaPropertyKey(_parentKey, "BondCurrentLeft");
			public static readonly MetaPropertyKey BondShuntReadingFound = new MetaPropertyKey(_parentKey, "BondShuntReadingFound");
			public static readonly MetaPropertyKey BondShuntReadingLeft = new MetaPropertyKey(_parentKey, "BondShuntReadingLeft");
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly MetaPropertyKey Polarity = new MetaPropertyKey(_parentKey, "Polarity");
		}

		/// <summary>
		/// This is the smallest of the three bond classes. Apart from the audit and IsDeleted keys
		/// shared with its siblings, it holds only BondRepairCode and the FacilityMaintenanceId
		/// reference.
		/// </summary>
		public class ForeignBondMaintenance {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("ForeignBondMaintenance");

			public static readonly MetaPropertyKey BondRepairCode = new MetaPropertyKey(_parentKey, "BondRepairCode");
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
		}

		/// <summary>
		/// This class declares the most keys in this file. Like ForeignBondInformation, it
		/// references its facility record through FacilityInformationId, under its own parent.
		/// </summary>
		public class GalvanicAnodeInformation {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("GalvanicAnodeInformation");

			public static readonly MetaPropertyKey ActivateGalvanicAnodePS = new MetaPropertyKey(_parentKey, "ActivateGalvanicAnodePS");
			public static readonly MetaPropertyKey ActivateGalvanicCurrent = new MetaPropertyKey(_parentKey, "ActivateGalvanicCurrent");
			public static readonly MetaPropertyKey ActivateGalvanicStructurePS = new MetaPropertyKey(_parentKey, "ActivateGalvanicStructurePS");
			public static readonly MetaPropertyKey AfterInstallPS = new MetaPropertyKey(_parentKey, "AfterInstallPS");
			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
			public static readonly MetaPropertyKey GalvanicAnodeInformationSoilResistivity = new MetaPropertyKey(_parentKey, "GalvanicAnodeInformationSoilResistivity");
			public static readonly MetaPropertyKey GalvanicAnodeInitialCurrent = new MetaPropertyKey(_parentKey, "GalvanicAnodeInitialCurrent");
			/// <summary>
			/// Each maximum/minimum pair here (anode, current, structure) is two unrelated keys as
			/// far as this class goes. Nothing here pairs them or checks their order.
			/// </summary>
			public static readonly MetaPropertyKey GalvanicAnodePSMaximum = new MetaPropertyKey(_parentKey, "GalvanicAnodePSMaximum");
			public static readonly MetaPropertyKey GalvanicAnodePSMinimum = new MetaPropertyKey(_parentKey, "GalvanicAnodePSMinimum");
			public static readonly MetaPropertyKey GalvanicAnodeShuntFactor = new MetaPropertyKey(_parentKey, "GalvanicAnodeShuntFactor");
			public static readonly MetaPropertyKey GalvanicAnodeShuntRating = new MetaPropertyKey(_parentKey, "GalvanicAnodeShuntRating");
			public static readonly MetaPropertyKey GalvanicAnodeShuntResistance = new MetaPropertyKey(_parentKey, "GalvanicAnodeShuntResistance");
			public static readonly MetaPropertyKey GalvanicAnodeSize = new MetaPropertyKey(_parentKey, "GalvanicAnodeSize");
			public static readonly MetaPropertyKey GalvanicAnodeToSoil = new MetaPropertyKey(_parentKey, "GalvanicAnodeToSoil");
			public static readonly MetaPropertyKey GalvanicAnodeType = new MetaPropertyKey(_parentKey, "GalvanicAnodeType");
			public static readonly MetaPropertyKey GalvanicCurrentMaximum = new MetaPropertyKey(_parentKey, "GalvanicCurrentMaximum");
			public static readonly MetaPropertyKey GalvanicCurrentMinimum = new MetaPropertyKey(_parentKey, "GalvanicCurrentMinimum");
			public static readonly MetaPropertyKey GalvanicNumberOfAnodes = new MetaPropertyKey(_parentKey, "GalvanicNumberOfAnodes");
			public static readonly MetaPropertyKey GalvanicStructurePSMaximum = new MetaPropertyKey(_parentKey, "GalvanicStructurePSMaximum");
			public static readonly MetaPropertyKey GalvanicStructurePSMinimum = new MetaPropertyKey(_parentKey, "GalvanicStructurePSMinimum");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly MetaPropertyKey PreInstallPS = new MetaPropertyKey(_parentKey, "PreInstallPS");
		}

		/// <summary>
		/// This references its facility record through FacilityInspectionId, the same property name
		/// ForeignBondInspection uses. The two keys are still separate objects under different
		/// parents.
		/// </summary>
		public class GalvanicAnodeInspection {
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}

			private static readonly MetaParentKey _parentKey = new MetaParentKey("GalvanicAnodeInspection");

			public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
			public static readonly MetaPropertyKey GalvanicAnodePS = new MetaPropertyKey(_parentKey, "GalvanicAnodePS");
			public static readonly MetaPropertyKey GalvanicAnodeShuntReading = new MetaPropertyKey(_parentKey, "GalvanicAnodeShuntReading");
			public static readonly MetaPropertyKey GalvanicCurrent = new MetaPropertyKey(_parentKey, "GalvanicCurrent");
			public static readonly MetaPropertyKey GalvanicStructurePS = new MetaPropertyKey(_parentKey, "GalvanicStructurePS");
			public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
			public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
		}

		public partial class GalvanicAnodeMaintenance {
			/// <summary>
			/// This returns this class's static _parentKey, the same object on every call, just as
			/// the AsMetaParentKey methods of the sibling classes do.
			/// </summary>
			public static MetaParentKey AsMetaParentKey() {
				return _parentKey;
			}
		}
	}
}
