/*
 * Gives each menu position an explicit integer, grouped so that most branches hold their own
 * block: DataEntry lies in 2000–2999, Reports in 3000–3999, Tools in 4000–4999, FieldComputer in
 * 5000–5999 and Help from 6000 up. Member names spell the tree path with underscores, and deeper
 * levels generally take finer digits. For example,
 * DataEntry_EditModuleData_FsoFsoi_Customize_Layout is 2142, following 2140, 2120 and 2100 along
 * its name. Because the values are explicit, a new member needs an unused number inside its
 * branch's block.
 */
namespace Ixrorio.Metadata.Security.Menu
{
    public enum MenuNodeLevel
    {
        // File
        File = 100,
        /// <summary>
        /// File, File_SelectROW and File_Exit are 100, 200 and 300. All three share the block below
        /// Modules = 1000, so File does not bracket its children the way DataEntry = 2000 brackets
        /// 2100.
        /// </summary>
        File_SelectROW = 200,
        File_Exit = 300,

        // Modules
        Modules = 1000,
        /// <summary>
        /// The Modules children step by 100 (1100, 1200, 1300), the plainest case of the
        /// second-level spacing.
        /// </summary>
        Modules_Installed = 1100,
        Modules_Custom = 1200,
        Modules_CustomModuleManagement = 1300,

        // DataEntry
        DataEntry = 2000,
        DataEntry_EditModuleData = 2100,
        /// <summary>
        /// This third level uses tens: FsoFsoi is 2120, its actions take 2125 to 2134, and
        /// Customize is 2140 with leaves 2142 to 2148 in steps of two.
        /// </summary>
        DataEntry_EditModuleData_FsoFsoi = 2120,
        DataEntry_EditModuleData_FsoFsoi_ShowChangeHistory = 2125,
        DataEntry_EditModuleData_FsoFsoi_BuildSurvey = 2130,
        DataEntry_EditModuleData_FsoFsoi_SurveyManagement = 2132,
        DataEntry_EditModuleData_FsoFsoi_TelluricCompensation = 2134,
        DataEntry_EditModuleData_FsoFsoi_Customize = 2140,
        DataEntry_EditModuleData_FsoFsoi_Customize_Layout = 2142,
        DataEntry_EditModuleData_FsoFsoi_Customize_Sort = 2144,
        DataEntry_EditModuleData_FsoFsoi_Customize_Filter = 2146,
        DataEntry_EditModuleData_FsoFsoi_Customize_Forms = 2148,

        /// <summary>
        /// DefineRoutes is spaced more tightly. Customize is 2210 and its leaves are consecutive,
        /// 2211 to 2213.
        /// </summary>
        DataEntry_DefineRoutes = 2200,
        DataEntry_DefineRoutes_Customize = 2210,
        DataEntry_DefineRoutes_Customize_Layout = 2211,
        DataEntry_DefineRoutes_Customize_Sort = 2212,
        DataEntry_DefineRoutes_Customize_Filter = 2213,

        DataEntry_DefineSchedules = 2300,
        DataEntry_EditScheduleSettings = 2400,
        DataEntry_EditROWDetail = 2500,
        DataEntry_EditROWDetail_FsoFsoi = 2510,
        DataEntry_EditROWDetail_FsoFsoi_ShowChangeHistory = 2515,

        /// <summary>
        /// These even-stepped Customize leaves, 2522 to 2528, repeat the EditModuleData order of
        /// Layout, Sort, Filter and Forms, under 2520 instead of 2140.
        /// </summary>
        DataEntry_EditROWDetail_FsoFsoi_Customize = 2520,
        DataEntry_EditROWDetail_FsoFsoi_Customize_Layout = 2522,
        DataEntry_EditROWDetail_FsoFsoi_Customize_Sort = 2524,
        DataEntry_EditROWDetail_FsoFsoi_Customize_Filter = 2526,
        DataEntry_EditROWDetail_FsoFsoi_Customize_Forms = 2528,
        DataEntry_PipelineSeries = 2600,

        DataEntry_SurveyFolderMaintenance = 2700,

        DataEntry_ContinuousSurveyFolderMaintenance = 2800,
        /// <summary>
        /// The FsoFsoi actions here are packed into 2802 to 2805. Below Customize = 2810, the
        /// leaves are spaced by ten, 2820 to 2850.
        /// </summary>
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi = 2802,
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_ShowChangeHistory = 2803,
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_TelluricCompensation = 2805,

        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize = 2810,
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Layout = 2820,
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Sort = 2830,
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Filter = 2840,
        DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi_Customize_Forms = 2850,

        DataEntry_SDLMaintenance = 2900,

        // Reports
        Reports = 3000,
        /// <summary>
        /// Favorites at 3050 sits below the first report branch at 3100.
        /// </summary>
        Reports_Favorites = 3050,
        Reports_IxrorioAxis = 3100,
        /// <summary>
        /// Each report branch uses the same offsets from its base: +25 Fso, +50 Fso_Fsoi, +60
        /// Customize, +61 to +66 for Layout, Summary, Graph, Sort, Filter and ReportForm, and +75
        /// FsoiAddCustom. Here the base is 3100.
        /// </summary>
        Reports_IxrorioAxis_Fso = 3125,
        Reports_IxrorioAxis_Fso_Fsoi = 3150,
        Reports_IxrorioAxis_Fso_Fsoi_Customize = 3160,
        Reports_IxrorioAxis_Fso_Fsoi_Customize_Layout = 3161,
        Reports_IxrorioAxis_Fso_Fsoi_Customize_Summary = 3162,
        Reports_IxrorioAxis_Fso_Fsoi_Customize_Graph = 3163,
        Reports_IxrorioAxis_Fso_Fsoi_Customize_Sort = 3164,
        Reports_IxrorioAxis_Fso_Fsoi_Customize_Filter = 3165,
        Reports_IxrorioAxis_Fso_Fsoi_Customize_ReportForm = 3166,
        Reports_IxrorioAxis_Fso_FsoiAddCustom = 3175,

        /// <summary>
        /// ChangeLog takes 3151, between Fso_Fsoi (3150) and its Customize (3160). Its own
        /// Customize block, 3180 to 3186, repeats the +0 to +6 leaf order. Neither has a
        /// counterpart in the Module, Facility or ROW branches.
        /// </summary>
        Reports_IxrorioAxis_ChangeLog = 3151,
        Reports_IxrorioAxis_ChangeLog_Customize = 3180,
        Reports_IxrorioAxis_ChangeLog_Customize_Layout = 3181,
        Reports_IxrorioAxis_ChangeLog_Customize_Summary = 3182,
        Reports_IxrorioAxis_ChangeLog_Customize_Graph = 3183,
        Reports_IxrorioAxis_ChangeLog_Customize_Sort = 3184,
        Reports_IxrorioAxis_ChangeLog_Customize_Filter = 3185,
        Reports_IxrorioAxis_ChangeLog_Customize_ReportForm = 3186,

        /// <summary>
        /// The Module, Facility and ROW report branches repeat the IxrorioAxis layout shifted by 100,
        /// 200 and 300. For example, Layout is 3161, 3261, 3361 and 3461.
        /// </summary>
        Reports_Module = 3200,
        Reports_Module_Fso = 3225,
        Reports_Module_Fso_Fsoi = 3250,
        Reports_Module_Fso_Fsoi_Customize = 3260,
        Reports_Module_Fso_Fsoi_Customize_Layout = 3261,
        Reports_Module_Fso_Fsoi_Customize_Summary = 3262,
        Reports_Module_Fso_Fsoi_Customize_Graph = 3263,
        Reports_Module_Fso_Fsoi_Customize_Sort = 3264,
        Reports_Module_Fso_Fsoi_Customize_Filter = 3265,
        Reports_Module_Fso_Fsoi_Customize_ReportForm = 3266,
        Reports_Module_Fso_FsoiAddCustom = 3275,
        Reports_Facility = 3300,
        Reports_Facility_Fso = 3325,
        Reports_Facility_Fso_Fsoi = 3350,
        Reports_Facility_Fso_Fsoi_Customize = 3360,
        Reports_Facility_Fso_Fsoi_Customize_Layout = 3361,
        Reports_Facility_Fso_Fsoi_Customize_Summary = 3362,
        Reports_Facility_Fso_Fsoi_Customize_Graph = 3363,
        Reports_Facility_Fso_Fsoi_Customize_Sort = 3364,
        Reports_Facility_Fso_Fsoi_Customize_Filter = 3365,
        Reports_Facility_Fso_Fsoi_Customize_ReportForm = 3366,
        Reports_Facility_Fso_FsoiAddCustom = 3375,

        Reports_ROW = 3400,
        Reports_ROW_Fso = 3425,
        Reports_ROW_Fso_Fsoi = 3450,
        Reports_ROW_Fso_Fsoi_Customize = 3460,
        Reports_ROW_Fso_Fsoi_Customize_Layout = 3461,
        Reports_ROW_Fso_Fsoi_Customize_Summary = 3462,
        Reports_ROW_Fso_Fsoi_Customize_Graph = 3463,
        Reports_ROW_Fso_Fsoi_Customize_Sort = 3464,
        Reports_ROW_Fso_Fsoi_Customize_Filter = 3465,
        Reports_ROW_Fso_Fsoi_Customize_ReportForm = 3466,
        Reports_ROW_Fso_FsoiAddCustom = 3475,

        /// <summary>
        /// Dashboards at 3500 follows the four report branches at 3100 to 3400 and has no children.
        /// </summary>
        Reports_Dashboards = 3500,

        // Tools
        Tools = 4000,
        /// <summary>
        /// The three Bridge entries take 4120, 4125 and 4130, all before JobServiceViewer at 4150.
        /// </summary>
        Tools_Bridge = 4100,
        Tools_Bridge_Basic = 4120,
        Tools_Bridge_Bullhorn = 4125,
        Tools_Bridge_External = 4130,
        Tools_JobServiceViewer = 4150,
        Tools_PropertyCustomizations = 4200,
        Tools_DataMod = 4225,
        Tools_EmailNotification = 4250,
        Tools_ThemesManagement = 4275,
        Tools_FacilityTypeThemes = 4300,
        Tools_ApplicationSchemas = 4400,
        /// <summary>
        /// Besides the three Bridge entries, this is the only Tools member three levels deep.
        /// </summary>
        Tools_ApplicationSchemas_Default = 4425,
        Tools_UserManagement = 4600,
        Tools_SecurityRoleManagement = 4700,
        Tools_Audit = 4750,
        Tools_Options = 4800,
        /// <summary>
        /// FieldComputer sits under the Tools heading but starts its own 5000 block. Its children
        /// follow the Field Computer heading below.
        /// </summary>
        FieldComputer = 5000,

        // Field Computer
        FieldComputer_Send = 5100,
        /// <summary>
        /// Send's Customize leaves are consecutive, 5111 to 5114. They include Prompt, which no
        /// other Customize block in this enum has.
        /// </summary>
        FieldComputer_Send_Customize = 5110,
        FieldComputer_Send_Customize_Prompt = 5111,
        FieldComputer_Send_Customize_Layout = 5112,
        FieldComputer_Send_Customize_Sort = 5113,
        FieldComputer_Send_Customize_Filter = 5114,
        FieldComputer_Receive = 5200,
        FieldComputer_Log = 5300,

        /// <summary>
        /// Help's children, 6100 and 6200, carry the largest values in the enum.
        /// </summary>
        Help = 6000,
        Help_Help = 6100,
        Help_About = 6200
    }
}
