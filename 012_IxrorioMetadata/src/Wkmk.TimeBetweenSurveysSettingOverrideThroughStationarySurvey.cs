/*
 * Builds, inside nested classes of Wkmk, a set of static keys that name stored entity types and
 * their properties. Each class first creates one MetaParentKey from its own type name, then builds
 * a MetaPropertyKey for each property by pairing that parent with the property's name. Callers
 * read these fields, or call AsMetaParentKey, to refer to a type or property through a key instead
 * of a bare string. All keys are created once, when each class is first initialized. The classes
 * hold no instance state.
 */
namespace Ixrorio.Metadata
{
	
	
	public partial class Wkmk
	{
		/// <summary>
		/// Describes the metadata for class <see cref="TimeBetweenSurveysSettingOverride"/>
		/// </summary>
		public partial class TimeBetweenSurveysSettingOverride
		{
			/// <summary>
			/// Parent key for this class, built from the type's name. It must stay above the
			/// property keys: static field initializers run in the order they appear in the file,
			/// so a key declared above it would be built from the field's default value instead of
			/// this key.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("TimeBetweenSurveysSettingOverride");
			/// <summary>
			/// Each property key pairs the parent above with a name string that matches the field
			/// name exactly. For example, this field yields parent
			/// "TimeBetweenSurveysSettingOverride" with property "EarlySurveyLimitDays". Renaming
			/// the field without changing the string, or the other way round, makes the two differ.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey EarlySurveyLimitDays = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EarlySurveyLimitDays");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey GracePeriod = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "GracePeriod");
			/// <summary>
			/// GracePeriod and GracePeriodUnit are separate keys. Each names one property, so code
			/// that uses both reads them as two keys.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey GracePeriodUnit = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "GracePeriodUnit");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Hide = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Hide");
			/// <summary>
			/// The name "Id" is repeated in every class in this file. Only the parent key set above
			/// tells these keys apart, so compare both parts of a key and not just its name.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IncludeDelinquentWithinDays = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IncludeDelinquentWithinDays");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsOverride = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsOverride");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey MinimumPercentScheduled = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MinimumPercentScheduled");
			/// <summary>
			/// The string must stay spelled exactly "MultYearSurveyStart" to match the property it
			/// names. Any correction has to be made in both places at once.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey MultYearSurveyStart = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MultYearSurveyStart");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey RequiredInspectionsPerCalendarYear = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "RequiredInspectionsPerCalendarYear");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey TargetMonth = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TargetMonth");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey TargetYear = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TargetYear");
			/// <summary>
			/// Last key of this class. Its name differs from the class name only by the
			/// "SettingOverride" suffix, and it is still keyed under the override parent.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey TimeBetweenSurveysId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TimeBetweenSurveysId");
		}

		/// <summary>
		/// Describes the metadata for class <see cref="UserExpandedHierarchy"/>
		/// </summary>
		public class UserExpandedHierarchy
		{
			/// <summary>
			/// Parent key for UserExpandedHierarchy. Like every parent key here, it is declared
			/// before the property keys that take it as their first argument.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("UserExpandedHierarchy");
			/// <summary>
			/// The three keys name the two linking ids and the row's own Id. All three share the
			/// parent above.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey HierarchyId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "HierarchyId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// The name string matches the "UserProfileId" key in other classes, but because the
			/// parent differs, the two keys are not the same.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserProfileId");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the value stored once in the static field. Every call therefore gives
				// the parent that the property keys above were built with, and nothing is created
				// per call.
				return _parentKey;
			}

			/// <summary>
			/// The class has only static members, so an instance carries no data. The constructor
			/// does nothing beyond making the class constructible.
			/// </summary>
			public UserExpandedHierarchy()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="UserProfile"/>
		/// </summary>
		public class UserProfile
		{
			/// <summary>
			/// Parent key for UserProfile. The name string equals the class name, the same as in
			/// every other class in this file.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("UserProfile");
			/// <summary>
			/// The fields are not in alphabetical order: the first run is sorted, while
			/// ActivationKey and HasAcceptedLicenseAgreement come last. Don't assume that
			/// declaration order is sorted order.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CanCreateNewFacilityOnAllegro = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CanCreateNewFacilityOnAllegro");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Comment = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Comment");
			/// <summary>
			/// CreatedDateTime, CreatedUserProfileId, LastUpdateDateTime and LastUserProfileId also
			/// appear with the same spelling in the valve and visual site classes below. Each copy
			/// is keyed under its own parent.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey DisplayName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DisplayName");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey DomainId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DomainId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Email = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Email");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FirstName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FirstName");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// IsDeleted names a property here and in every valve and visual site class below. Each
			/// is a distinct key because of its parent.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastLogin = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastLogin");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastLogout = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastLogout");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastName");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey MiddleInitial = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MiddleInitial");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Photo = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Photo");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserName");
			/// <summary>
			/// UserRoleId names a property of the profile. The UserRole class below has a key with
			/// the same name under a different parent.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserRoleId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserRoleId");
			/// <summary>
			/// Declared after UserRoleId. Because the parent key is initialized first, position
			/// among the property keys does not change the value built.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivationKey = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivationKey");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey HasAcceptedLicenseAgreement = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "HasAcceptedLicenseAgreement");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the static parent key, which is shared by the twenty property keys
				// above.
				return _parentKey;
			}

			/// <summary>
			/// The instance is empty, since all state is static.
			/// </summary>
			public UserProfile()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="UserRole"/>
		/// </summary>
		public class UserRole
		{
			/// <summary>
			/// Parent key for UserRole. The property keys below depend on it being initialized
			/// first.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("UserRole");
			/// <summary>
			/// UserRole has both an "Id" key and a "UserRoleId" key, so these are two different
			/// property names under the same parent. Pick the one that matches the property being
			/// addressed.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Description = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Description");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserRoleId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserRoleId");
			/// <summary>
			/// Name is declared after UserRoleId, out of alphabetical order. This does not affect
			/// the key it produces.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Name = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Name");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the stored parent key. The key was built once when the class was
				// initialized.
				return _parentKey;
			}

			/// <summary>
			/// The constructor has no body, and instances hold no fields.
			/// </summary>
			public UserRole()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="UserRoleMenuDenial"/>
		/// </summary>
		public class UserRoleMenuDenial
		{
			/// <summary>
			/// Parent key for UserRoleMenuDenial. It must stay above its nine property keys.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("UserRoleMenuDenial");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			/// <summary>
			/// UserRoleId here has the same property name as the key in UserProfile and in
			/// UserRole, but it is a distinct key because its parent is UserRoleMenuDenial.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserRoleId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "UserRoleId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey MenuNodeLevel = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MenuNodeLevel");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ModuleCode = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ModuleCode");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityCode = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityCode");
			/// <summary>
			/// FacilitySpecificOutputId and FacilitySpecificOutputInstanceId are two separate
			/// names. The second is not derived from the first.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputInstanceId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputInstanceId");
			/// <summary>
			/// DenialType and PropertyName are ordinary property keys. Their strings name
			/// properties of this type, not other keys.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey DenialType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DenialType");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PropertyName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PropertyName");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the parent key that the nine property keys above were built with.
				return _parentKey;
			}

			/// <summary>
			/// No per-instance data.
			/// </summary>
			public UserRoleMenuDenial()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="ValveInformation"/>
		/// </summary>
		public class ValveInformation
		{
			/// <summary>
			/// Parent key for ValveInformation. Its property keys include a set of Activate flags
			/// described below.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("ValveInformation");
			/// <summary>
			/// Each of the fourteen Activate keys, from ActivateExtentOfOperation through
			/// ActivateValveSecured, has a counterpart in ValveInspection with the prefix removed.
			/// For example, "ActivateLubricated" pairs with "Lubricated". The pairing holds only by
			/// name, so renaming one side breaks the match.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateExtentOfOperation = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateExtentOfOperation");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateLubricated = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateLubricated");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateNumberOfTurns = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateNumberOfTurns");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivatePositionFound = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePositionFound");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivatePositionLeft = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePositionLeft");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivatePressureFound = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePressureFound");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivatePressureLeft = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePressureLeft");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateStemTravel = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateStemTravel");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateTravelIndicatorFunctional = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateTravelIndicatorFunctional");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateValveCoating = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateValveCoating");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateValveCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateValveCondition");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateValveOperated = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateValveOperated");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateValvePassFail = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateValvePassFail");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateValveSecured = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateValveSecured");
			/// <summary>
			/// From here on the keys are the valve's own properties. They have no Activate
			/// counterpart.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ANSIRating = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ANSIRating");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CloseDirection = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CloseDirection");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ConnectionType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ConnectionType");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey EmergencyValve = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "EmergencyValve");
			/// <summary>
			/// FacilityInformationId names the same property as in VisualSiteInformation, but the
			/// two keys have different parents.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InletDiameter = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InletDiameter");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey OperationStatus = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "OperationStatus");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey OutletDiameter = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "OutletDiameter");
			/// <summary>
			/// ValveInformation has minimum and maximum keys for pressure found and pressure left,
			/// while ValveInspection has single PressureFound and PressureLeft keys. The names
			/// differ, so they do not match one to one.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PressureFoundMaximum = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PressureFoundMaximum");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PressureFoundMinimum = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PressureFoundMinimum");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PressureLeftMaximum = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PressureLeftMaximum");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PressureLeftMinimum = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PressureLeftMinimum");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SystemType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SystemType");
			/// <summary>
			/// The string keeps the lowercase "to" in "TurnstoClose". It must match the property
			/// name exactly.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey TurnstoClose = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TurnstoClose");
			/// <summary>
			/// The only key whose name repeats the class name as a prefix. Look it up as
			/// "ValveInformationMaterial", not "Material".
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveInformationMaterial = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveInformationMaterial");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveType");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the parent key shared by all thirty-six property keys above.
				return _parentKey;
			}

			/// <summary>
			/// No instance state.
			/// </summary>
			public ValveInformation()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="ValveInspection"/>
		/// </summary>
		public class ValveInspection
		{
			/// <summary>
			/// Parent key for ValveInspection.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("ValveInspection");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			/// <summary>
			/// ExtentOfOperation through ValveSecured are the fourteen names matched by
			/// ValveInformation's Activate keys. For example, ValveInformation.ActivateStemTravel
			/// corresponds by name to ValveInspection.StemTravel.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ExtentOfOperation = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ExtentOfOperation");
			/// <summary>
			/// FacilityInspectionId also appears in VisualSiteInspection. Each is keyed under its
			/// own parent.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Lubricated = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Lubricated");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey NumberOfTurns = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NumberOfTurns");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PositionFound = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PositionFound");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PositionLeft = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PositionLeft");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PressureFound = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PressureFound");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PressureLeft = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PressureLeft");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey StemTravel = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "StemTravel");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey TravelIndicatorFunctional = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TravelIndicatorFunctional");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveCoating = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveCoating");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveCondition");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveOperated = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveOperated");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValvePassFail = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValvePassFail");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveSecured = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveSecured");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the parent key used by the twenty-one property keys above.
				return _parentKey;
			}

			/// <summary>
			/// No instance state.
			/// </summary>
			public ValveInspection()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="ValveMaintenance"/>
		/// </summary>
		public class ValveMaintenance
		{
			/// <summary>
			/// Parent key for ValveMaintenance, which has the fewest property keys of the three
			/// valve classes.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("ValveMaintenance");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			/// <summary>
			/// FacilityMaintenanceId also appears in VisualSiteMaintenance. The parent keeps the
			/// two apart.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			/// <summary>
			/// ValveRepairCode is the only key here that is not an id, an audit field or IsDeleted.
			/// VisualSiteMaintenance uses VisualSiteRepairCode in the same position.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValveRepairCode = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ValveRepairCode");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the stored parent key.
				return _parentKey;
			}

			/// <summary>
			/// No instance state.
			/// </summary>
			public ValveMaintenance()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="VisualSiteInformation"/>
		/// </summary>
		public class VisualSiteInformation
		{
			/// <summary>
			/// Parent key for VisualSiteInformation.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("VisualSiteInformation");
			/// <summary>
			/// ActivatePipeCondition pairs by name with VisualSiteInspection.PipeCondition, in the
			/// same way as the valve Activate keys.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivatePipeCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePipeCondition");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			/// <summary>
			/// The coating flag does not follow the plain Activate prefix rule. Its string is
			/// "VisualSiteInformationActivateCoatingCondition", while the inspection key is
			/// "VisualSiteInspectionCoatingCondition", so stripping the prefix alone does not give
			/// the counterpart.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey VisualSiteInformationActivateCoatingCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "VisualSiteInformationActivateCoatingCondition");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the parent key for the nine property keys above.
				return _parentKey;
			}

			/// <summary>
			/// No instance state.
			/// </summary>
			public VisualSiteInformation()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="VisualSiteInspection"/>
		/// </summary>
		public class VisualSiteInspection
		{
			/// <summary>
			/// Parent key for VisualSiteInspection.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("VisualSiteInspection");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			/// <summary>
			/// PipeCondition is the counterpart of ActivatePipeCondition in VisualSiteInformation.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PipeCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipeCondition");
			/// <summary>
			/// This key carries the class name as a prefix, unlike PipeCondition just above. Use
			/// the full string when building a matching key.
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey VisualSiteInspectionCoatingCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "VisualSiteInspectionCoatingCondition");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the stored parent key.
				return _parentKey;
			}

			/// <summary>
			/// No instance state.
			/// </summary>
			public VisualSiteInspection()
			{
			}
		}

		/// <summary>
		/// Describes the metadata for class <see cref="VisualSiteMaintenance"/>
		/// </summary>
		public class VisualSiteMaintenance
		{
			/// <summary>
			/// Parent key for VisualSiteMaintenance.
			/// </summary>
			private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("VisualSiteMaintenance");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
			/// <summary>
			/// VisualSiteRepairCode carries the class-name prefix, while ValveMaintenance's
			/// ValveRepairCode carries its own. Neither is a plain "RepairCode".
			/// </summary>
			public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey VisualSiteRepairCode = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "VisualSiteRepairCode");

			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the stored parent key.
				return _parentKey;
			}

			/// <summary>
			/// No instance state.
			/// </summary>
			public VisualSiteMaintenance()
			{
			}
		}
		/// <summary>
		/// Describes the metadata for class <see cref="StationarySurvey"/>
		/// </summary>
		public partial class StationarySurvey
		{
			/// <summary>
			/// Gets the metadata for this class as a <see cref="global::Ixrorio.Core.Primitives.MetaParentKey"/> object.
			/// </summary>
			public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
			{
				// Returns the parent key for StationarySurvey. The field is not declared in the
				// code shown here, so it must be declared elsewhere in this partial class, and its
				// value is whatever was set there when the class was initialized.
				return _parentKey;
			}

			/// <summary>
			/// Public constructor with no body. StationarySurvey instances carry no data of their
			/// own.
			/// </summary>
			public StationarySurvey()
			{
			}
		}
	}
} // namespace
