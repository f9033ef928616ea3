/*
 * Defines, inside Wkmk, a set of nested classes that each stand for one named record shape. Each
 * class builds a MetaParentKey from its own name and a group of public static MetaPropertyKey
 * fields, each made from that parent key and a column-name string. Callers read these fields as
 * ready-made shared key objects instead of building keys from raw strings, and most classes also
 * hand out their parent key through AsMetaParentKey. All keys are created by static field
 * initializers, which run before any static field of the class is first read. Instances hold no
 * state, and their public parameterless constructors do nothing.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class StoredDerivationInspectionToInformation
        {
            /// <summary>
            /// Declared above the five property keys below because static field initializers in one
            /// declaration run top to bottom. If it were moved below them, each MetaPropertyKey
            /// would be constructed while this field still held its default null. The string passed
            /// is the class name itself, the same pattern every class here follows for its parent
            /// key.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("StoredDerivationInspectionToInformation");

            /// <summary>
            /// Each property key pairs the class's _parentKey with a name string. The string, not
            /// the C# field name, is what reaches MetaPropertyKey. Renaming the field therefore
            /// leaves the key's text unchanged, while editing the string changes it for every
            /// caller that reads this field.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityID");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationID");

            /// <summary>
            /// Date-like names such as this one and MaxDate are built exactly like the ID keys.
            /// Only a parent and a name are passed, so nothing here records what kind of value the
            /// key refers to.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionDate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionDate");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionID");

            /// <summary>
            /// The string "MaxDate" is also used in StoredDerivationMaintenanceToInformation and
            /// StoredDerivationPipelineMaintenanceToInformation. In the three declarations the
            /// parent key is the only constructor argument that differs.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxDate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxDate");

        }
        /// <summary>
        /// Public and not partial, so all of its members are in this block: a parent key named
        /// after the class, an accessor for it, an empty constructor and five property keys. It has
        /// the same layout as the maintenance and pipeline classes that follow.
        /// </summary>
        public class StoredDerivationMaintenanceToInformation
        {

            /// <summary>
            /// Must stay above the property keys in this class, for the same top-to-bottom
            /// initializer reason as in the class above. The string matches the class name exactly,
            /// including case.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("StoredDerivationMaintenanceToInformation");

            /// <summary>
            /// Returns the stored static instance rather than constructing a new MetaParentKey.
            /// Every call therefore yields the same object that was passed into each property key
            /// below.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// All members are static, so an instance is never needed to reach a key. This
            /// constructor sets nothing and does no work.
            /// </summary>
            public StoredDerivationMaintenanceToInformation()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityID");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationID");

            /// <summary>
            /// Follows the "ID" casing used by the other keys of this class, for example
            /// "FacilityMaintenanceID".
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceID");

            /// <summary>
            /// Matches PipelineMaintenanceRepairFoundDateTime in the next class, with "Facility" in
            /// place of "Pipeline". They are separate keys under separate parents.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceRepairFoundDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairFoundDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxDate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxDate");

            #endregion Properties

        }
        /// <summary>
        /// Has the same layout as StoredDerivationMaintenanceToInformation, with pipeline names
        /// instead of facility names. Its strings use "Id" casing, as in "PipelineId", while
        /// StoredDerivationPipelineStatus uses "PipelineID". Strings are passed exactly as written,
        /// so the two spellings stay distinct.
        /// </summary>
        public class StoredDerivationPipelineMaintenanceToInformation
        {

            /// <summary>
            /// Declared before the five keys that read it, so it is non-null when they are
            /// constructed.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("StoredDerivationPipelineMaintenanceToInformation");

            /// <summary>
            /// Gives callers the parent key object shared by MaxDate, PipelineId and the other keys
            /// of this class.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Has no body; constructing an instance gives an object with no per-instance data.
            /// </summary>
            public StoredDerivationPipelineMaintenanceToInformation()
            {
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// Listed first because the property keys in this class are in alphabetical order.
            /// Their order has no effect, because each key reads only _parentKey and never another
            /// property key.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxDate = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxDate");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineId");

            /// <summary>
            /// The string ends in "Id", not "ID"; a caller composing names must use this exact text
            /// to match the field.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineInformationId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineMaintenanceRepairFoundDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineMaintenanceRepairFoundDateTime");

            #endregion Properties

        }
        /// <summary>
        /// Holds three property keys. Active is a flag-like name, and the two IDs use "ID" casing,
        /// the same as StoredDerivationInspectionToInformation.
        /// </summary>
        public class StoredDerivationPipelineStatus
        {

            /// <summary>
            /// Initialized before Active, PipelineID and PipelineInformationID, so each of them
            /// receives a non-null parent.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("StoredDerivationPipelineStatus");

            /// <summary>
            /// Returns the shared static parent key for this class without allocating a new one.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Empty, like the other constructors in Wkmk; the class holds no instance fields.
            /// </summary>
            public StoredDerivationPipelineStatus()
            {
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// Only the name "Active" is recorded here; nothing in this declaration says what
            /// values it holds.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Active = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Active");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineID");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineInformationID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineInformationID");

            #endregion Properties

        }
        /// <summary>
        /// Holds two property keys, one of which contains an underscore both in its field name and
        /// in its string.
        /// </summary>
        public class StoredDerivationPrimaryLink
        {

            /// <summary>
            /// Stays above its two property keys so they are built with a non-null parent.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("StoredDerivationPrimaryLink");

            /// <summary>
            /// Returns the one static parent key for this class on every call.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// No-op constructor; all data lives in static fields.
            /// </summary>
            public StoredDerivationPrimaryLink()
            {
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// The underscore is part of the string "Facility_PipelineID" as passed. The field name
            /// and the string match character for character, as they do for every key here.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Facility_PipelineID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineID");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityID = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityID");

            #endregion Properties

        }
        /// <summary>
        /// Holds nine property keys. CreatedDateTime, CreatedUserProfileId, IsDeleted,
        /// LastUpdateDateTime and LastUserProfileId use the same five strings found in
        /// SubFacilityInformation, TankInformation, TankInspection and TankMaintenance. Each class
        /// pairs them with its own parent key.
        /// </summary>
        public class SubFacility
        {

            /// <summary>
            /// Declared before the nine keys below; moving it after them would hand each key a null
            /// parent during static initialization.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SubFacility");

            /// <summary>
            /// Returns the static parent key that every SubFacility property key was constructed
            /// with.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Does nothing; instances are not needed to use the keys.
            /// </summary>
            public SubFacility()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// Uses "Id" casing, unlike the "FacilityID" strings in the StoredDerivation classes.
            /// The text is kept exactly as given.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityId");

            /// <summary>
            /// The string "Id" appears under many parents in Wkmk. Within this class it is paired
            /// with the "SubFacility" parent key.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");

            /// <summary>
            /// The last key in this class, still in alphabetical order after Name.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SubFacilityType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SubFacilityType");

            #endregion Properties

        }
        /// <summary>
        /// Holds nine keys: the same five shared names as SubFacility, plus CurrentlyActive,
        /// SubFacilityId, FacilityInformationId and Id.
        /// </summary>
        public class SubFacilityInformation
        {

            /// <summary>
            /// Initialized before the nine property keys below.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SubFacilityInformation");

            /// <summary>
            /// Returns this class's static parent key unchanged.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Empty; the class carries only static members.
            /// </summary>
            public SubFacilityInformation()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// Recorded only as a name under this parent; nothing here fixes its value type.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CurrentlyActive = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CurrentlyActive");

            /// <summary>
            /// SubFacilityId is declared before FacilityInformationId, outside the alphabetical
            /// order of the surrounding keys. This does not matter, since property keys never
            /// reference one another, only _parentKey.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SubFacilityId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SubFacilityId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");

            #endregion Properties

        }
        /// <summary>
        /// Holds three property keys: FacilityType, Id and Name.
        /// </summary>
        public class SurveyGroup
        {

            /// <summary>
            /// Declared above the three keys that use it.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SurveyGroup");

            /// <summary>
            /// Returns the same static parent key instance each time it is called.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// No work is done; the class holds no instance data.
            /// </summary>
            public SurveyGroup()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityType = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityType");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Name = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");

            #endregion Properties

        }
        /// <summary>
        /// The underscore in the class name is carried into the parent key string
        /// "SurveyGroup_Facility". Its three keys are FacilityId, Id and SurveyGroupId.
        /// </summary>
        public class SurveyGroup_Facility
        {

            /// <summary>
            /// Must precede the property keys so they are not built with a null parent.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SurveyGroup_Facility");

            /// <summary>
            /// Returns the static parent key shared by FacilityId, Id and SurveyGroupId.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Empty constructor.
            /// </summary>
            public SurveyGroup_Facility()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            /// <summary>
            /// Uses "Id" casing, the same as FacilityId in this class.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SurveyGroupId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SurveyGroupId");

            #endregion Properties

        }
        /// <summary>
        /// Holds three property keys: Content, Id and UserProfileId.
        /// </summary>
        public class SystemOptions
        {

            /// <summary>
            /// Initialized first so Content, Id and UserProfileId receive it.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("SystemOptions");

            /// <summary>
            /// Returns the stored parent key with no new allocation.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Does nothing; all members are static.
            /// </summary>
            public SystemOptions()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Content = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Content");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");

            #endregion Properties

        }
        /// <summary>
        /// The largest class here, with 53 property keys: six starting with "Activate", 36 forming
        /// 18 Maximum/Minimum pairs, the five shared audit-style names, and Diameter,
        /// FacilityInformationId, Id, TankProtectionCriteria, TankReferencePS and Volume.
        /// </summary>
        public class TankInformation
        {

            /// <summary>
            /// All 53 keys below read this field during initialization, so it has to stay first in
            /// the class.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("TankInformation");

            /// <summary>
            /// Returns the static parent key for this class.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Empty; an instance holds none of the 53 keys, which are all static.
            /// </summary>
            public TankInformation()
            {
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// One of six keys whose strings begin with "Activate": CardinalPoint, CenterPS,
            /// IntercardinalPoint, MidPS, SecondaryIntercardinalPoint and TankLevel. Only their
            /// names are defined here.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCardinalPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCardinalPoint");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCenterPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCenterPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateIntercardinalPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateIntercardinalPoint");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMidPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMidPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateSecondaryIntercardinalPoint = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateSecondaryIntercardinalPoint");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateTankLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateTankLevel");

            /// <summary>
            /// Each Maximum/Minimum pair adds a suffix to a reading name used in TankInspection.
            /// For example, TankInspection's "ENEPS" corresponds to "ENEPSMaximum" and
            /// "ENEPSMinimum" here, and "CenterPS" to these two keys. All 18 TankInspection
            /// readings ending in "PS" have a pair in this class.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CenterPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CenterPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CenterPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CenterPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// Diameter and Volume are plain names with no Maximum/Minimum counterparts.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Diameter = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Diameter");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EastPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EastPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EastPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EastPSMinimum");

            /// <summary>
            /// Alphabetical placement puts "ENEPS" after "EastPS" and "ESEPS" after "ENEPS". This
            /// order is only for reading; initialization order among property keys has no effect.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ENEPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ENEPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ENEPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ENEPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ESEPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ESEPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ESEPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ESEPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// The pair for "MidPS" sits between LastUserProfileId and the NE keys, following the
            /// alphabetical layout.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MidPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MidPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MidPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MidPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NEPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NEPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NEPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NEPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NNEPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NNEPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NNEPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NNEPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NNWPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NNWPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NNWPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NNWPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NorthPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NorthPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NorthPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NorthPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NWPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NWPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NWPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NWPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SEPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SEPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SEPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SEPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SouthPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SouthPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SouthPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SouthPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SSEPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SSEPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SSEPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SSEPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SSWPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SSWPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SSWPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SSWPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SWPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SWPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SWPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SWPSMinimum");

            /// <summary>
            /// Unlike the PS keys, TankProtectionCriteria has no Maximum/Minimum counterpart and no
            /// matching key in TankInspection.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TankProtectionCriteria = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TankProtectionCriteria");

            /// <summary>
            /// Ends in "PS" but has no Maximum/Minimum pair here and no key of the same name in
            /// TankInspection.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TankReferencePS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TankReferencePS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Volume = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Volume");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WestPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WestPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WestPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WestPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WNWPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WNWPSMaximum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WNWPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WNWPSMinimum");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WSWPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WSWPSMaximum");

            /// <summary>
            /// The last of the 18 pairs; a new reading point would need a Maximum key and a Minimum
            /// key here, plus a key of the base name in TankInspection, to keep the naming matched.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WSWPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WSWPSMinimum");

            #endregion Properties

        }
        /// <summary>
        /// Holds 26 property keys: 18 readings whose names end in "PS", TankLevel,
        /// FacilityInspectionId, Id and the five shared audit-style names.
        /// </summary>
        public class TankInspection
        {

            /// <summary>
            /// Declared ahead of all 26 property keys that are built from it.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("TankInspection");

            /// <summary>
            /// Returns the static parent key used by every TankInspection property key.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Empty constructor; instances carry no data.
            /// </summary>
            public TankInspection()
            {
            }
            #endregion Constructors

            #region Properties
            /// <summary>
            /// Each reading key here has the base name of a Maximum/Minimum pair in
            /// TankInformation, for example "CenterPS" with "CenterPSMaximum" and
            /// "CenterPSMinimum".
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CenterPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CenterPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey EastPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EastPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ENEPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ENEPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ESEPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ESEPS");

            /// <summary>
            /// Uses "Id" casing, unlike "FacilityInspectionID" in
            /// StoredDerivationInspectionToInformation. Strings are passed exactly as written.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MidPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MidPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NEPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NEPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NNEPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NNEPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NNWPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NNWPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NorthPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NorthPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NWPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NWPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SEPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SEPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SouthPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SouthPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SSEPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SSEPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SSWPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SSWPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SWPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SWPS");

            /// <summary>
            /// Shares its name with ActivateTankLevel in TankInformation, which has no
            /// Maximum/Minimum keys for it.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TankLevel = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TankLevel");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WestPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WestPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WNWPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WNWPS");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey WSWPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "WSWPS");

            #endregion Properties

        }
        /// <summary>
        /// Holds eight property keys: the five shared audit-style names plus FacilityMaintenanceId,
        /// Id and TankRepairCode.
        /// </summary>
        public class TankMaintenance
        {

            /// <summary>
            /// Initialized before the eight keys below, which each receive it as their parent.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("TankMaintenance");

            /// <summary>
            /// Returns the stored static parent key for this class.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }
            #region Constructors
            /// <summary>
            /// Does nothing; the keys are static and need no instance.
            /// </summary>
            public TankMaintenance()
            {
            }
            #endregion Constructors

            #region Properties
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// Uses "Id" casing, unlike "FacilityMaintenanceID" in
            /// StoredDerivationMaintenanceToInformation.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceId");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// The only key in this class whose name is not shared with another class in Wkmk.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TankRepairCode = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TankRepairCode");

            #endregion Properties

        }
        public partial class TestPointInformation
        {
            /// <summary>
            /// Returns TestPointInformation's _parentKey. Because the method is static, that field
            /// must itself be a static member of the class.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return (_parentKey);
            }

            #region Constructors
            /// <summary>
            /// Public and empty, like every other constructor in Wkmk.
            /// </summary>
            public TestPointInformation()
            {
            }
            #endregion Constructors
        }
    }
}
