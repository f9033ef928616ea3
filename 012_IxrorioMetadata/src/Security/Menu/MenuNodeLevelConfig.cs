/*
 * Sets the flags for each menu level, which are read back through the base class's query methods.
 * Each For call fetches or creates the settings entry for one level, and the chained calls only
 * switch flags on. So the order inside a chain does not matter, and a level named twice ends up
 * with the union of both chains. Levels never named here fall back to the shared default, where
 * every flag is false.
 */
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.Security.Menu
{
	[ExcludeFromScan]
	public class MenuNodeLevelConfig : MenuNodeLevelConfigBase, IMenuNodeLevelConfig
	{
		/// <summary>
		/// All configuration runs in the constructor, so queries on a new instance already see
		/// every level below.
		/// </summary>
		public MenuNodeLevelConfig()
		{
			// NotSecurableButChildrenAre sets its own flag and also makes Access, Edit, Add and
			// Delete non-securable for File itself. It sets nothing on the File_ levels below,
			// which keep their own flags.
			For(MenuNodeLevel.File)
			  .RootNode()
			  .NotSecurableButChildrenAre();

			// NonSecurableAccess touches one flag only, so for this level Access is non-securable
			// while Edit, Add and Delete stay securable.
			For(MenuNodeLevel.File_SelectROW)
			  .OverrideAffectedByStandAlone()
			  .ApplicationScoped()
			  .NonSecurableAccess();

			// NotSecurable sets only IsNotSecurable. The four per-access flags stay false, so
			// IsNonSecurableAccessLevel still returns false for every access level here.
			For(MenuNodeLevel.File_Exit)
			  .NotSecurable()
			  .SeparatorBefore();

			// Modules
			For(MenuNodeLevel.Modules)
			  .RootNode()
			  .SecureAccessOnly();
			// SecureAccessOnly leaves Access securable and marks the other three as non-securable.
			// So IsNonSecurableAccessLevel returns false for Access and true for Edit, Add and
			// Delete on this level.
			For(MenuNodeLevel.Modules_Installed)
			  .SecureAccessOnly();
			For(MenuNodeLevel.Modules_Custom)
			  .SeparatorBefore()
			  .SecureAccessOnly();
			// This is the only level in this configuration that sets
			// IsCheckedSuppressedWhenSelected; every other level reads false from it.
			For(MenuNodeLevel.Modules_CustomModuleManagement)
			  .SeparatorBefore()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .ApplicationScoped()
			  .SecureAccessOnly()
			  .SuppressIsCheckedWhenSelected();

			// Data Entry
			For(MenuNodeLevel.DataEntry)
			  .RootNode()
			  .SecureAccessOnly();

			// No security call is chained here, so all four access levels stay securable for this
			// level.
			For(MenuNodeLevel.DataEntry_EditModuleData)
			  .FilteredBySelectedModule()
			  .ROWSelectionRequired()
			  .StandAlone();


			// SubMenuItem makes IsExcludedFromMenu return true for this level and for each sibling
			// below that also sets it.
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi)
			  .SubMenuItem()
			  .FilteredBySelectedModule();
			// ExcludeFromSecurityCascade sets the flag that IsExcludedFromSecurityCascading
			// returns. Levels that do not call it, including all unnamed levels, read false.
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_ShowChangeHistory)
			  .SubMenuItem()
			  .SecureAccessOnly()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_BuildSurvey)
			  .SubMenuItem()
			  .SecureAccessOnly()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_SurveyManagement)
			  .SubMenuItem()
			  .SecureAccessOnly()
			  .ExcludeFromSecurityCascade();
			// Add and Delete are made non-securable while Access and Edit stay securable, a mix
			// that SecureAccessOnly cannot express.
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_TelluricCompensation)
			  .SubMenuItem()
			  .NonSecurableAdd()
			  .NonSecurableDelete()
			  .ExcludeFromSecurityCascade();
			// This level sets both CustomizeMenuItem and SubMenuItem; either one alone would
			// already make IsExcludedFromMenu true.
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_Customize)
			  .CustomizeMenuItem()
			  .SubMenuItem()
			  .ExcludeFromSecurityCascade();
			// The Customize children set only CustomizeMenuItem. They do not pick up
			// ExcludeFromSecurityCascade from the Customize entry above, because each level has
			// its own separate settings object.
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_Customize_Forms)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi_Customize_Sort)
			  .CustomizeMenuItem();

			For(MenuNodeLevel.DataEntry_DefineRoutes)
			  .SeparatorBefore()
			  .ROWSelectionRequired()
			  .StandAlone()
			  .ApplicationScoped();
			// This entry lacks SubMenuItem, unlike the EditModuleData Customize entry, but
			// IsExcludedFromMenu is still true through CustomizeMenuItem.
			For(MenuNodeLevel.DataEntry_DefineRoutes_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.DataEntry_DefineRoutes_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_DefineRoutes_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_DefineRoutes_Customize_Sort)
			  .CustomizeMenuItem();

			For(MenuNodeLevel.DataEntry_DefineSchedules)
			  .ROWSelectionHidden()
			  .StandAlone()
			  .ApplicationScoped();
			// ROWSelectionHidden and ROWSelectionRequired are independent flags. For this level
			// IsROWSelectionVisible returns false while IsROWSelectionRequired returns true.
			For(MenuNodeLevel.DataEntry_EditScheduleSettings)
			  .ROWSelectionHidden()
			  .ROWSelectionRequired()
			  .StandAlone()
			  .ApplicationScoped();
			For(MenuNodeLevel.DataEntry_EditROWDetail)
			  .SeparatorBefore()
			  .ROWSelectionRequired()
			  .StandAlone()
			  .ApplicationScoped();
			// Only Delete is made non-securable here; Access, Edit and Add remain securable.
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi)
			  .SubMenuItem()
			  .NonSecurableDelete();
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi_ShowChangeHistory)
			  .SubMenuItem()
			  .SecureAccessOnly();
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_EditROWDetail_FsoFsoi_Customize_Forms)
			  .CustomizeMenuItem();

			For(MenuNodeLevel.DataEntry_PipelineSeries)
			  .ROWSelectionRequired()
			  .StandAlone();

			For(MenuNodeLevel.DataEntry_SurveyFolderMaintenance)
			  .StandAlone()
			  .SeparatorBefore();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance)
			  .ROWSelectionRequired()
			  .StandAlone()
			  .SeparatorBefore();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi)
			  .SubMenuItem()
			  .SecureAccessOnly();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_ShowChangeHistory)
			  .SubMenuItem()
			  .SecureAccessOnly();
			// This entry has no security call, unlike the EditModuleData TelluricCompensation
			// entry, so all four access levels stay securable here.
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_TelluricCompensation)
			  .SubMenuItem();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Forms)
			  .CustomizeMenuItem();

			For(MenuNodeLevel.DataEntry_SDLMaintenance)
			  .ROWSelectionRequired()
			  .StandAlone();


			// Reports
			For(MenuNodeLevel.Reports)
			  .RootNode();
			// Only IsNotSecurable is set here; the per-access flags remain false.
			For(MenuNodeLevel.Reports_Favorites)
			  .NotSecurable();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi)
			  .ROWSelectionRequired();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi_Customize_Graph)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_Fsoi_Customize_Summary)
			  .CustomizeMenuItem();
			// AddItemMenu sets the flag that IsAddItemMenu returns. Each AddCustom entry in this
			// section sets it together with SeparatorBefore and ROWSelectionRequired.
			For(MenuNodeLevel.Reports_IxrorioAxis_Fso_FsoiAddCustom)
			  .SeparatorBefore()
			  .ROWSelectionRequired()
			  .AddItemMenu();
			For(MenuNodeLevel.Reports_Module)
			  .FilteredBySelectedModule();
			// Reports_Facility_Fso is named again further down. For reuses the same entry, so both
			// chains apply to one settings object.
			For(MenuNodeLevel.Reports_Facility_Fso)
			  .FilteredBySelectedModule();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi)
			  .ROWSelectionRequired()
			  .FilteredBySelectedModule();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi_Customize_Graph)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Module_Fso_Fsoi_Customize_Summary)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi)
			  .ROWSelectionRequired()
			  .FilteredBySelectedModule();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize_ReportForm)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize_Graph)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Facility_Fso_Fsoi_Customize_Summary)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_Module_Fso_FsoiAddCustom)
			  .SeparatorBefore()
			  .ROWSelectionRequired()
			  .AddItemMenu();
			For(MenuNodeLevel.Reports_Facility)
			  .SeparatorBefore()
			  .FilteredBySelectedModule();
			For(MenuNodeLevel.Reports_Facility_Fso)
			  .FilteredBySelectedModule();
			For(MenuNodeLevel.Reports_Facility_Fso_FsoiAddCustom)
			  .SeparatorBefore()
			  .ROWSelectionRequired()
			  .AddItemMenu();
			For(MenuNodeLevel.Reports_ROW)
			  .SeparatorBefore();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi)
			  .ROWSelectionRequired();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi_Customize_Graph)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_ROW_Fso_Fsoi_Customize_Summary)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_ROW_Fso_FsoiAddCustom)
			  .SeparatorBefore()
			  .ROWSelectionRequired()
			  .AddItemMenu();
			For(MenuNodeLevel.Reports_Dashboards)
			  .SeparatorBefore()
			  .ROWSelectionRequired();
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog)
			  .SeparatorBefore()
			  .ROWSelectionRequired();
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			// Filter, Graph, Sort and Summary under ChangeLog are Disabled, so IsActive returns
			// false for them. Layout is not disabled and stays active.
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog_Customize_Filter)
			  .CustomizeMenuItem()
			  .Disabled();
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog_Customize_Graph)
			  .CustomizeMenuItem()
			  .Disabled();
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog_Customize_Sort)
			  .CustomizeMenuItem()
			  .Disabled();
			For(MenuNodeLevel.Reports_IxrorioAxis_ChangeLog_Customize_Summary)
			  .CustomizeMenuItem()
			  .Disabled();

			// Tools
			For(MenuNodeLevel.Tools)
			  .RootNode();

			For(MenuNodeLevel.Tools_Bridge)
			  .ROWSelectionRequired()
			  .SeparatorBefore()
			  .ApplicationScoped()
			  .StandAlone();
			For(MenuNodeLevel.Tools_Bridge_Basic)
			  .SubMenuItem();
			For(MenuNodeLevel.Tools_Bridge_Bullhorn)
			  .SubMenuItem();
			For(MenuNodeLevel.Tools_Bridge_External)
			  .SubMenuItem()
			  .SecureAccessOnly();

			// Tools_Bridge was already configured above. For returns that same entry, and every
			// flag in this chain is already set on it, so its settings end up the same.
			For(MenuNodeLevel.Tools_Bridge)
			  .ROWSelectionRequired()
			  .SeparatorBefore()
			  .ApplicationScoped()
			  .StandAlone();

			// Add and Delete are non-securable here, while Access and Edit keep their default
			// securable state.
			For(MenuNodeLevel.Tools_JobServiceViewer)
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .NonSecurableAdd()
			  .NonSecurableDelete();
			For(MenuNodeLevel.Tools_PropertyCustomizations)
			  .SeparatorBefore()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .ApplicationScoped()
			  .SecureAccessOnly();
			For(MenuNodeLevel.Tools_DataMod)
			  .SeparatorBefore()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .ApplicationScoped()
			  .SecureAccessOnly();
			// The ROW selection is both required and hidden, and only the Access right stays
			// securable.
			For(MenuNodeLevel.Tools_EmailNotification)
			  .ROWSelectionRequired()
			  .ROWSelectionHidden()
			  .ApplicationScoped()
			  .StandAlone()
			  .SecureAccessOnly();

			For(MenuNodeLevel.Tools_ThemesManagement)
			  .SeparatorBefore()
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionHidden();
			For(MenuNodeLevel.Tools_FacilityTypeThemes)
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionHidden();

			// Disabled makes IsActive false for this level only. The Default child below is
			// disabled by its own call, since flags are not inherited.
			For(MenuNodeLevel.Tools_ApplicationSchemas)
			  .Disabled()
			  .SeparatorBefore();
			For(MenuNodeLevel.Tools_ApplicationSchemas_Default)
			  .Disabled();

			// NotSecurable leaves the per-access flags false, so IsNonSecurableAccessLevel still
			// returns false for User and Security Role Management.
			For(MenuNodeLevel.Tools_UserManagement)
			  .ApplicationScoped()
			  .ROWSelectionRequired()
			  .NotSecurable()
			  .ROWSelectionHidden()
			  .StandAlone();
			For(MenuNodeLevel.Tools_SecurityRoleManagement)
			  .ApplicationScoped()
			  .ROWSelectionRequired()
			  .NotSecurable()
			  .ROWSelectionHidden()
			  .StandAlone();

			For(MenuNodeLevel.Tools_Audit)
			  .SeparatorBefore()
			  .ApplicationScoped()
			  .StandAlone()
			  .SecureAccessOnly();
			For(MenuNodeLevel.Tools_Options)
			  .SeparatorBefore()
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .SecureAccessOnly();

			// Field Computer
			For(MenuNodeLevel.FieldComputer)
			  .RootNode();
			For(MenuNodeLevel.FieldComputer_Send)
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionRequired();
			For(MenuNodeLevel.FieldComputer_Send_Customize)
			  .CustomizeMenuItem()
			  .ExcludeFromSecurityCascade();
			For(MenuNodeLevel.FieldComputer_Send_Customize_Filter)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.FieldComputer_Send_Customize_Layout)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.FieldComputer_Send_Customize_Sort)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.FieldComputer_Send_Customize_Prompt)
			  .CustomizeMenuItem();
			For(MenuNodeLevel.FieldComputer_Receive)
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .SecureAccessOnly();
			For(MenuNodeLevel.FieldComputer_Log)
			  .SeparatorBefore()
			  .ApplicationScoped()
			  .StandAlone()
			  .ROWSelectionHidden()
			  .SecureAccessOnly();

			// Help
			For(MenuNodeLevel.Help)
			  .RootNode()
			  .NotSecurable();
			// OverrideAffectedByStandAlone sets the flag that IsAffectedByStandAlone returns;
			// unnamed levels return false.
			For(MenuNodeLevel.Help_Help)
			  .NotSecurable()
			  .OverrideAffectedByStandAlone();
			For(MenuNodeLevel.Help_About)
			  .NotSecurable()
			  .SeparatorBefore()
			  .OverrideAffectedByStandAlone();
		}
	}
}
