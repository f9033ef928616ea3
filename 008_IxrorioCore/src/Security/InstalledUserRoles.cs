/*
 * Defines the ids of the three installed user roles and two enumerations, Restriction and
 * Permission, which are linked by integer value. Each Permission takes its value from a
 * Restriction. UserRole.HasPermission turns a Permission back into the Restriction with that value
 * and grants it when the role does not carry that restriction. Role definitions in RoleProvider
 * list Restrictions only, so Permission serves purely as a query key.
 */
using System;
using Meldemex.Core;
using Meldemex.Core.Enumeration;

namespace Ixrorio.Core.Security
{
    /// <summary>
    /// RoleProvider builds its roles with these ids, and UserRoleExtensions compares Id and
    /// ParentRoleId against them. Changing one changes which roles those checks recognise as
    /// installed or derived.
    /// </summary>
    public static class InstalledUserRoleIds
    {
        public static readonly Guid ReadOnly = new Guid("171F7558-D502-4656-96DA-5E12E8FC6C99");
        public static readonly Guid User = new Guid("5f711fa9-8d04-400d-bc94-49f046396669");
        public static readonly Guid SysAdmin = new Guid("FD8378DA-72C1-4DEF-BE5B-3827A4000F54");
    }

    #region Permission Enum
    public class Permission : Enumeration<Permission>
    {
        /// <summary>
        /// The constructor is private, so the static fields below are the only Permission values.
        /// </summary>
        private Permission(int value, string displayName) 
            : base(value, displayName) { }

        #region Enum Values
        public static readonly Permission NotSpecified = new Permission(0, "");
        /// <summary>
        /// Values come from the matching Restriction's Value rather than a literal, so renumbering
        /// a Restriction carries through here. For example, HasPermission(EditRowData_AllowEdit)
        /// looks up restriction 1. The ReadOnly role lists it and gets false; the User role does
        /// not list it and gets true.
        /// </summary>
        public static readonly Permission EditRowData_AllowEdit = new Permission(Restriction.EditRowData_DenyEdit.Value, "EditRowData_DenyEdit");
        public static readonly Permission EditModuleData_AllowEdit = new Permission(Restriction.EditModuleData_DenyEdit.Value, "EditModuleData_DenyEdit");
        /// <summary>
        /// This entry takes value 30 from SurveyFolderMaintenance_DenyEdit, so HasPermission for it
        /// checks that restriction and not SurveyFolderMaintenance_DenyAcess (21).
        /// </summary>
        public static readonly Permission SurveyFolderMaintenance_AllowEdit = new Permission(Restriction.SurveyFolderMaintenance_DenyEdit.Value, "SurveyFolderMaintenance_DenyEdit");
        public static readonly Permission ThemesPublicView_AllowEdit = new Permission(Restriction.ThemesPublicView_DenyEdit.Value, "ThemesPublicView_DenyEdit");
        public static readonly Permission ThemesPublicEdit_AllowEdit = new Permission(Restriction.ThemesPublicEdit_DenyEdit.Value, "ThemesPublicEdit_DenyEdit");
        public static readonly Permission ReportsInstalled_AllowEdit = new Permission(Restriction.ReportsInstalled_DenyEdit.Value, "ReportsInstalled_DenyEdit");
        public static readonly Permission ReportsCustomPublic_AllowEdit = new Permission(Restriction.ReportsCustomPublic_DenyEdit.Value, "ReportsCustomPublic_DenyEdit");
        public static readonly Permission ModulesInstalled_AllowEdit = new Permission(Restriction.ModulesInstalled_DenyEdit.Value, "ModulesInstalled_DenyEdit");
        public static readonly Permission ModulesCustom_AllowEdit = new Permission(Restriction.ModulesCustom_DenyAccess.Value, "ModulesCustom_DenyAccess");
        public static readonly Permission UserPreferences_AllowAddDelete = new Permission(Restriction.UserPreferences_DenyAddDelete.Value, "UserPreferences_DenyAddDelete");
        public static readonly Permission UserManagement_AllowAll = new Permission(Restriction.UserManagement_DenyAccess.Value, "UserManagement_DenyAccess");
        public static readonly Permission PropertyCustomization_AllowAll = new Permission(Restriction.PropertyCustomization_DenyAccess.Value, "PropertyCustomization_DenyAccess");
        public static readonly Permission PipelineSeries_AllowAdd = new Permission(Restriction.PipelineSeries_DenyAdd.Value, "PipelineSeries_AllowAdd");
        public static readonly Permission PipelineSeries_AllowDelete = new Permission(Restriction.PipelineSeries_DenyDelete.Value, "PipelineSeries_AllowAdd");
        #endregion
    }
    #endregion

    #region Restriction Enum
    /// <summary>
    /// Restrictions are what roles actually store; a role is denied a feature by listing the
    /// matching value.
    /// </summary>
    public class Restriction : Enumeration<Restriction>
    {
        /// <summary>
        /// The constructor is private, so new restrictions can be added only as fields here.
        /// </summary>
        private Restriction(int value, string displayName)
            : base(value, displayName) { }

        #region Enum Values
        public static readonly Restriction NotSpecified = new Restriction(0, "");
        /// <summary>
        /// Numbering has gaps (3, 5, 9, 13, 16, 18 are unused). Permission and FromInt32 work by
        /// Value, so a new entry needs a number of its own.
        /// </summary>
        public static readonly Restriction EditRowData_DenyEdit = new Restriction(1, "EditRowData_DenyEdit");
        public static readonly Restriction EditModuleData_DenyEdit = new Restriction(2, "EditModuleData_DenyEdit");
        public static readonly Restriction ThemesPublicView_DenyEdit = new Restriction(4, "ThemesPublicView_DenyEdit");
        public static readonly Restriction ThemesPublicEdit_DenyEdit = new Restriction(6, "ThemesPublicEdit_DenyEdit");
        public static readonly Restriction ReportsInstalled_DenyEdit = new Restriction(7, "ReportsInstalled_DenyEdit");
        public static readonly Restriction ReportsCustomPublic_DenyEdit = new Restriction(8, "ReportsCustomPublic_DenyEdit");
        public static readonly Restriction ModulesInstalled_DenyEdit = new Restriction(10, "ModulesInstalled_DenyEdit");
        public static readonly Restriction ModulesCustom_DenyAccess = new Restriction(11, "ModulesCustom_DenyAccess");
        public static readonly Restriction UserPreferences_DenyAddDelete = new Restriction(12, "UserPreferences_DenyAddDelete");
        public static readonly Restriction UserManagement_DenyAccess = new Restriction(14, "UserManagement_DenyAccess");
        public static readonly Restriction PropertyCustomization_DenyAccess = new Restriction(15, "PropertyCustomization_DenyAccess");
        public static readonly Restriction Hierarchy_DenyUnrestrictedAccess = new Restriction(17, "Hierarchy_DenyUnrestrictedAccess");
        public static readonly Restriction EditScheduleSettings_DenyAll = new Restriction(19, "EditScheduleSettings_DenyAll");
        public static readonly Restriction FieldComputerSend_DenyAccess = new Restriction(20, "FieldComputerSend_DenyAccess");
        public static readonly Restriction SurveyFolderMaintenance_DenyAcess = new Restriction(21, "SurveyFolderMaintenance_DenyAcess");
        public static readonly Restriction ThemesManagement_DenyAll = new Restriction(22, "ThemesManagement_DenyAll");
        public static readonly Restriction DatabaseCleanup_DenyAll = new Restriction(23, "DatabaseCleanup_DenyAll");
        public static readonly Restriction EmailNotification_DenyAccess = new Restriction(24, "EmailNotification_DenyAccess");
        public static readonly Restriction BridgeNotification_DenyAccess = new Restriction(25, "BridgeNotification_DenyAccess");
        public static readonly Restriction SyncConfiguration_DenyAll = new Restriction(26, "SyncConfiguration_DenyAll");
        public static readonly Restriction JobServiceViewer_DenyAccess = new Restriction(27, "JobServiceViewer_DenyAccess");
        public static readonly Restriction FieldComputerReceive_DenyAccess = new Restriction(27, "FieldComputerReceive_DenyAccess");
        public static readonly Restriction FieldComputerLog_DenyAccess = new Restriction(28, "FieldComputerLog_DenyAccess");
        public static readonly Restriction Series_DenyAccess = new Restriction(29, "Series_DenyAccess");
        public static readonly Restriction SurveyFolderMaintenance_DenyEdit = new Restriction(30, "SurveyFolderMaintenance_DenyEdit");
        public static readonly Restriction PipelineSeries_DenyAdd = new Restriction(31, "PropertyCustomization_DenyAdd");
        public static readonly Restriction PipelineSeries_DenyDelete = new Restriction(32, "PropertyCustomization_DenyDelete");

        #endregion
    }
    #endregion
}
