/*
 * Keeps the three installed roles in a fixed in-memory list and looks them up by id. ReadOnly
 * carries the most restrictions, User a subset of ReadOnly's, and SysAdmin none. As a result,
 * SysAdmin passes every IsRestricted check and every HasPermission check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.Security
{
    public class RoleProvider : IRoleProvider
    {
        /// <summary>
        /// First throws InvalidOperationException for an id that is not one of the three installed
        /// roles; it never returns null.
        /// </summary>
        public UserRole GetRole(Guid id)
        {
            return _roles.First(r => r.Id == id);
        }

        /// <summary>
        /// The field initializer runs before any constructor body, so the list is filled even
        /// though it is declared after GetRole. The roles use UserRole's internal constructors, so
        /// none has a ParentRoleId. Every restriction in the User role also appears in ReadOnly's
        /// list, so User differs by what it may do. For example, EditRowData_DenyEdit and
        /// PropertyCustomization_DenyAccess are absent from User, so it may edit row data and
        /// customize properties while ReadOnly may not.
        /// </summary>
        private readonly IList<UserRole> _roles = new List<UserRole>
        {
            new UserRole(InstalledUserRoleIds.ReadOnly, "ReadOnly", new List<Restriction>
            {
                Restriction.EditRowData_DenyEdit,
                Restriction.EditModuleData_DenyEdit,
                Restriction.ThemesPublicView_DenyEdit,
                Restriction.ThemesPublicEdit_DenyEdit,
                Restriction.ReportsInstalled_DenyEdit,
                Restriction.ReportsCustomPublic_DenyEdit,
                Restriction.ModulesInstalled_DenyEdit,
                Restriction.ModulesCustom_DenyAccess,
                Restriction.UserPreferences_DenyAddDelete,
                Restriction.UserManagement_DenyAccess,
                Restriction.PropertyCustomization_DenyAccess,
                Restriction.Hierarchy_DenyUnrestrictedAccess,
                Restriction.FieldComputerSend_DenyAccess,
                Restriction.FieldComputerReceive_DenyAccess,
                Restriction.FieldComputerLog_DenyAccess,
                Restriction.DatabaseCleanup_DenyAll,
                Restriction.SurveyFolderMaintenance_DenyAcess,
                Restriction.EmailNotification_DenyAccess,
                Restriction.BridgeNotification_DenyAccess,
                Restriction.ThemesManagement_DenyAll,
                Restriction.JobServiceViewer_DenyAccess,
                Restriction.SurveyFolderMaintenance_DenyEdit,
                Restriction.PipelineSeries_DenyAdd,
                Restriction.PipelineSeries_DenyDelete
            }),
            new UserRole(InstalledUserRoleIds.User, "User", new List<Restriction>
            {
                Restriction.ThemesPublicView_DenyEdit,
                Restriction.ThemesPublicEdit_DenyEdit,
                Restriction.ReportsInstalled_DenyEdit,
                Restriction.ReportsCustomPublic_DenyEdit,
                Restriction.ModulesInstalled_DenyEdit,
                Restriction.ModulesCustom_DenyAccess,
                Restriction.UserPreferences_DenyAddDelete,
                Restriction.UserManagement_DenyAccess,
                Restriction.Hierarchy_DenyUnrestrictedAccess,
                Restriction.EmailNotification_DenyAccess,
                Restriction.ThemesManagement_DenyAll,
                Restriction.SurveyFolderMaintenance_DenyEdit,
            }),
            new UserRole(InstalledUserRoleIds.SysAdmin, "SysAdmin")
        };
    }
}
