/*
 * Fills a caller-supplied list with ScenarioWithGuid records. Each record ties an OutputClassType
 * and an OutputMedium to a FacilitySpecificOutputTypeMode, the facility codes it covers, and a
 * pair of FsoGuid and FsoiGuid strings; some records also carry a MiniGridMetaParentKey taken from
 * a Wkmk member. InitializeInstalled is a private member of the partial ScenarioGuidsProvider and
 * runs straight through with no branches, so the list receives records in exactly the written
 * order. The first seventeen records get their codes from helper methods of the class or from one
 * literal; from the Continuous group on, every record names one literal two-letter code, mostly as
 * an Output record followed by a WritableTable record. Nothing here clears or searches the list,
 * so running the method twice on one list adds every record twice.
 */
#region

using System.Collections.Generic;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

#endregion

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    public partial class ScenarioGuidsProvider : IScenarioGuidsProvider
    {
        /// <summary>
        /// Appends 247 records to scenarioWithGuids, one per Add call, in the written order. The
        /// caller owns the list, and nothing here reads or removes what it already holds. A null
        /// list throws NullReferenceException at the first Add, before any helper method runs.
        /// Records are appended as the method goes, so an exception from a later step leaves the
        /// earlier records in the list. That step may be a helper call, a FacilityCode constructor,
        /// WrapInEnumerable or a Wkmk AsMetaParentKey call, and a caller that catches the exception
        /// holds a partly filled list.
        /// </summary>
        void InitializeInstalled(List<ScenarioWithGuid> scenarioWithGuids)
        {
            // The Catalog record on WritableTable, covering the literal code "ZZ" in
            // SingleFacilityType mode, is the first entry. Its code sequence is an array literal
            // holding exactly one FacilityCode, while later single-code records use
            // WrapInEnumerable. FacilityCodes accepts the array, those results and the helper
            // results assigned further down, since all of them compile into the same property.
            // "ZZ" is named again only by the four right-of-way Information and Maintenance
            // records and by LocationFormats near the end, six records in all.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Catalog,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new [] { new FacilityCode("ZZ") },
                    FsoGuid                 = "9fa11011-6d12-4290-b1cf-7968c8cd64ca",
                    FsoiGuid                = "1f196959-7384-41da-8e7c-4fd7b1c27db3"
                    });
            // GetSchedulableFacilities runs once, after the Catalog record is already in the list,
            // and its single result is assigned to two records: DelinquencyReport and the
            // Specified-mode Information record. Both therefore take what one call returned rather
            // than the results of two calls, so any change to that helper's output reaches both
            // records at once. If the call throws, the list keeps only the Catalog record.
            var facTypes = GetSchedulableFacilities();
            // DelinquencyReport occurs once in the whole method, on Output only, with no
            // WritableTable counterpart. Its Specified mode is paired with a computed code set
            // rather than a literal. All three Specified records in the method work this way: this
            // one, the Information record below and FacilityInspectionMaintenanceLinking.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.DelinquencyReport,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.Specified,
                        FacilityCodes                           = facTypes,
                    FsoGuid                 = "f1177354-e3bf-403f-b4a6-2d2a67c2dc8c",
                    FsoiGuid                = "151c9218-fb90-44d9-af26-27a9fbe759e3"
                    });
            // Information on Output in Specified mode, reusing facTypes from the DelinquencyReport
            // record. Information on Output recurs in the nineteen single-code records that begin
            // with TP, so this class and medium together match 1 + 19 = 20 records. Only the mode
            // and the code set separate this one from the others. Counting the nineteen
            // WritableTable twins as well, Information has 39 records in all.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.Specified,
                        FacilityCodes                           = facTypes,
                    FsoGuid                 = "1DBB72FB-8D73-454F-80D2-D34635A60D86",
                    FsoiGuid                = "0F623DD7-263A-4F42-86B1-9A2D790ADD6E"
                    });
            // GetNonPopClassFacilities is called only after three records have been appended. Its
            // result is used by exactly one record, the Inspection entry that follows, which is
            // also the only record in the method using the NonPOP mode.
            var nonPopClassFacilities =
                GetNonPopClassFacilities();
            // Inspection on Output in NonPOP mode. Inspection on Output is also added by the three
            // ModuleFacilityTypes records for CPDM, ICM and PCM and by nineteen SingleFacilityType
            // records. The class and medium together therefore match 1 + 3 + 19 = 23 records, and
            // the mode is the first field that narrows them.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.NonPOP,
                        FacilityCodes                    = nonPopClassFacilities,
                    FsoGuid                 = "9D63F0AE-6537-4A80-8CF6-B95144990577",
                    FsoiGuid                = "6AA94284-3602-44A5-972E-BA5A7A4BD194"
                    });
            // GetNonContinuousFacilties runs once, for the single
            // FacilityInspectionMaintenanceLinking record below. It is the third of the six helper
            // methods called here and, like the first two, is evaluated before the record that
            // uses it is constructed, so a throw here leaves four records in the list.
            var nonContinuousFacilties =
                GetNonContinuousFacilties();
            // FacilityInspectionMaintenanceLinking appears only here, on Output. Its mode is
            // Specified, the same value as DelinquencyReport and the first Information record, yet
            // its codes come from a different helper. In this data the Specified mode alone does
            // not fix which codes a record covers.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.FacilityInspectionMaintenanceLinking,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.Specified,
                        FacilityCodes                           = nonContinuousFacilties,
                    FsoGuid                 = "67F6B3BD-6614-4770-AB22-077BE05DF70F",
                    FsoiGuid                = "2FEA0CF7-4472-4F54-BB56-D882F1E07E65"
                    });
            // The first of three Inspection records in ModuleFacilityTypes mode. Each calls
            // GetFacTypesFor inside its own initializer with a string argument. The call for
            // "CPDM" here and the later DataCollectionReport call for "CPDM" are two separate
            // calls, and each record takes its value from its own call.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("CPDM"),
                    FsoGuid                 = "3b2500f5-8580-486c-b39b-05cb70a7f34f",
                    FsoiGuid                = "d519f0cd-309d-4d64-8f38-18a356707669"
                    });
            // Inspection for the "ICM" argument. It shares class, medium and mode with the CPDM
            // and PCM records around it, so only the argument passed to GetFacTypesFor and the
            // GUID strings set these three records apart.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("ICM"),
                    FsoGuid                 = "3cdb907a-d3e3-4700-8904-28cee41e9042",
                    FsoiGuid                = "0e9d405e-0e05-4e6a-bcc6-36d287111532"
                    });
            // The last module Inspection record. All three Inspection arguments, CPDM, ICM and
            // PCM, recur in the DataCollectionReport run below. That run also uses four arguments
            // found nowhere else: VM, ACM, LSM and PIM.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("PCM"),
                    FsoGuid                 = "aade571d-e468-4154-809c-bc543f9a2a97",
                    FsoiGuid                = "71f2ab49-dea4-47a3-b1fb-14a2c0e1708f"
                    });
            // Seven DataCollectionReport records start here, all on Output in ModuleFacilityTypes
            // mode, for CPDM, VM, ICM, ACM, PCM, LSM and PIM in that order. None has a
            // WritableTable counterpart, and no other record uses DataCollectionReport, so these
            // seven differ only in the GetFacTypesFor argument and the GUID strings.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("CPDM"),
                    FsoGuid                 = "c3aa9d69-f0ff-4526-9c8a-bbc7af219d4a",
                    FsoiGuid                = "992b73cb-00bc-46f9-8e4d-c5db4ec0e6ed"
                    });
            // The "VM" argument appears only in this record; GetFacTypesFor is never called with
            // it for Inspection, so VM has a DataCollectionReport record and nothing else.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("VM"),
                    FsoGuid                 = "0cff7de2-f98b-4e8f-bb9c-8c6361137b13",
                    FsoiGuid                = "97fd47fe-ba9b-4265-9b8a-bcf162ad8036"
                    });
            // The second GetFacTypesFor call with "ICM"; the first built the codes of the ICM
            // Inspection record. With two calls on the same argument, each record holds what its
            // own call returned.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("ICM"),
                    FsoGuid                 = "22c0ec39-2f35-4158-a540-956bc6b37027",
                    FsoiGuid                = "41b7d818-23fb-4e09-acf2-61729312d197"
                    });
            // ACM is one of the four arguments used only by DataCollectionReport. The
            // GetFacTypesFor call runs while this record is being built. If it throws for this
            // argument, the CPDM, VM and ICM DataCollectionReport records are already in the list
            // and this one is not.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("ACM"),
                    FsoGuid                 = "da0a6a41-590b-4426-9de0-9d3672d7f0b2",
                    FsoiGuid                = "2f379b7e-03dc-44b0-b519-0235b1d79b0d"
                    });
            // The second use of "PCM", after the PCM Inspection record. CPDM, ICM and PCM are each
            // passed to GetFacTypesFor twice: once for Inspection and once for
            // DataCollectionReport.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("PCM"),
                    FsoGuid                 = "E28FFA58-D51F-4FD3-997E-B310654E7509",
                    FsoiGuid                = "9FA3C067-A19F-412A-9361-D932B367BD42"
                    });
            // LSM is used only here. On an empty starting list, the list holds 14 records after
            // this one: five early records, three module Inspection records and six
            // DataCollectionReport records so far.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("LSM"),
                    FsoGuid                 = "1036EDDB-3E4C-4CFF-9A23-567FFCFD6E28",
                    FsoiGuid                = "2BC52C00-4F3A-461A-B7F2-CD6366613046"
                    });
            // PIM closes the DataCollectionReport run and makes the tenth and final GetFacTypesFor
            // call in the method: three calls for Inspection and seven for DataCollectionReport.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType =
                        OutputClassType.DataCollectionReport,
                    Medium = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.ModuleFacilityTypes,
                        FacilityCodes =
                        GetFacTypesFor("PIM"),
                    FsoGuid                 = "945A7F62-D565-40E4-B49C-24290EC9A181",
                    FsoiGuid                = "3059AB71-4A3E-4767-80C5-ACE1FF648DCB"
                    });
            // GetIsSendableToFieldComputerFacilies runs once, the fifth of the six helpers, and
            // feeds only the FieldComputerSurvey record below.
            var isSendableToFieldComputerFacilies =
                GetIsSendableToFieldComputerFacilies();
            // The only record on the FieldDevice medium and the only one in
            // FieldComputerSurveyFacilityTypes mode. FieldComputerSurvey has no Output or
            // WritableTable counterpart anywhere in the method.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.FieldComputerSurvey,
                    Medium          = OutputMedium.FieldDevice,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.FieldComputerSurveyFacilityTypes,
                        FacilityCodes                           = isSendableToFieldComputerFacilies,
                    FsoGuid                 = "168678C8-9817-4c46-8548-F78CCB0E7E45",
                    FsoiGuid                = "4B11BCED-E98C-462a-AF22-EAF1780B1F26"
                    });
            // GetIsRoutableFacilities is the last helper call. Every record after DefineRoutes
            // builds its codes from a literal FacilityCode, so from there on the work is only
            // constructors, WrapInEnumerable and the Wkmk AsMetaParentKey calls.
            var isRoutableFacilities =
                GetIsRoutableFacilities();
            // DefineRoutes on WritableTable is the only record in RoutableFacilityTypes mode and
            // the seventeenth record on an empty starting list. It is also the last record whose
            // code set comes from a helper method.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.DefineRoutes,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.RoutableFacilityTypes,
                        FacilityCodes                    = isRoutableFacilities,
                    FsoGuid                 = "67e2094a-dd5d-4d96-a9c1-52815ea2627e",
                    FsoiGuid                = "54a1c7ed-8a07-4a47-8c5d-3ca00631afee"
                    });
            // Sixteen Continuous records follow for eight codes in the order CI, AI, DC, AC, CC,
            // SR, PN, IL, each added first on Output and then on WritableTable, all in
            // SingleFacilityType mode. The ContinuousSurveyFolder group further on uses the same
            // eight codes in the same order, but each group lists its codes separately. A code
            // added to one group is therefore not added to the other. CI is named by five records:
            // this pair, the CriteriaReport record and the ContinuousSurveyFolder pair.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CI").WrapInEnumerable(),
                    FsoGuid                 = "a426ec62-e4c8-429c-bd03-1949376e1d73",
                    FsoiGuid                = "bf4ce1c8-ad6b-450f-860c-b6491b3d13af"
                    });
            // The WritableTable twin of the CI Continuous record. The pair shares class, mode and
            // code, so Medium and the GUID strings are the only fields that differ. With one
            // record per code and medium, Continuous plus medium plus code names a single record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CI").WrapInEnumerable(),
                    FsoGuid                 = "8efb5d5e-bb58-4af4-89d2-7f137f73655c",
                    FsoiGuid                = "dba06d1d-7964-4eec-8826-7c26ba5bba6f"
                    });
            // AI is named literally by four records: this Continuous pair and the
            // ContinuousSurveyFolder pair. Each of the four builds its own FacilityCode("AI") with
            // new, so any matching between them rests on FacilityCode's own equality rather than
            // on a shared instance.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AI").WrapInEnumerable(),
                    FsoGuid                 = "bd8b5283-6259-48a5-9cab-22b5bc586d9b",
                    FsoiGuid                = "cd2a0522-128c-4627-8e3f-8e0d0f9f0652"
                    });
            // AI on WritableTable. Its FsoGuid and FsoiGuid are literals of their own, not derived
            // from the Output record's strings, so editing one record's GUIDs leaves its twin
            // unchanged.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AI").WrapInEnumerable(),
                    FsoGuid                 = "3c173e73-0cde-483d-82dd-1034942a44a2",
                    FsoiGuid                = "26e07b8c-9797-4e80-93ab-f48ca24ddf99"
                    });
            // DC, the third of the eight Continuous codes, is likewise named by four records. None
            // of the nineteen-code groups further on names it.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("DC").WrapInEnumerable(),
                    FsoGuid                 = "0c9d4cfb-01e8-4c90-a27f-0f29e0688059",
                    FsoiGuid                = "ef59021d-b5b5-492f-9014-6630e996e75d"
                    });
            // DC on WritableTable, built from a second FacilityCode("DC") constructed here,
            // separate from the one in the Output record just above.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("DC").WrapInEnumerable(),
                    FsoGuid                 = "ee56128f-aa11-4e6c-a425-d3ffabce5469",
                    FsoiGuid                = "ed9f2774-bed2-40d0-9208-256a5e49c21e"
                    });
            // AC is the fourth of the eight. Every code in this group keeps the same shape, an
            // Output record followed by a WritableTable record with its own GUID strings, which
            // gives the 8 × 2 = 16 Continuous records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AC").WrapInEnumerable(),
                    FsoGuid                 = "28a31f32-ee8a-410a-a5b9-7257725e80ba",
                    FsoiGuid                = "76b104af-e831-4c33-b640-a45c30ac63fe"
                    });
            // AC on WritableTable. After it, eight of the sixteen Continuous records are in place,
            // and the list holds 25 records if it started empty (17 before the group plus 8).
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AC").WrapInEnumerable(),
                    FsoGuid                 = "7acc4965-7386-4694-82aa-60bd9cb3d3bf",
                    FsoiGuid                = "6f714886-c499-46ad-a135-b65a8e3565ab"
                    });
            // CC is the fifth code. Like AI, DC and AC, it appears in four records, this pair and
            // its ContinuousSurveyFolder pair. Among the eight codes, only CI is also named by a
            // record of another class.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CC").WrapInEnumerable(),
                    FsoGuid                 = "7a05f4e5-af84-43b9-84dd-127a8a571f1d",
                    FsoiGuid                = "0feac459-4a26-4201-9b1d-063bdd528187"
                    });
            // CC on WritableTable, in SingleFacilityType mode with one literal code, as in every
            // Continuous record; no Continuous record sets MiniGridMetaParentKey.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CC").WrapInEnumerable(),
                    FsoGuid                 = "ea491ea8-346e-4779-be19-1808c410ea91",
                    FsoiGuid                = "71a0d689-f37d-4c32-803a-37bc13bade5d"
                    });
            // SR is the sixth code and is used nowhere outside the Continuous and
            // ContinuousSurveyFolder groups.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("SR").WrapInEnumerable(),
                    FsoGuid                 = "269fe150-d2ad-49ce-86c0-1c056d986404",
                    FsoiGuid                = "7972ff3f-4514-49bb-8af6-58210746b8a8"
                    });
            // SR on WritableTable, keeping the Output-then-WritableTable order used throughout
            // this group, so the two SR records are adjacent in the list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("SR").WrapInEnumerable(),
                    FsoGuid                 = "eb43a8c5-6937-48e3-bf87-dadf44155dd4",
                    FsoiGuid                = "270a5dd3-fd97-4169-89f4-98deb8affed5"
                    });
            // PN is the seventh code. Four records name it: two here and two in
            // ContinuousSurveyFolder.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PN").WrapInEnumerable(),
                    FsoGuid                 = "a1dcee66-e7f7-4d40-ac23-79c688aee8da",
                    FsoiGuid                = "c196fb75-2dd0-4a52-b8d4-74a598653866"
                    });
            // The second PN record; its Output twin sits directly above it, so the two stay next
            // to each other in the list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PN").WrapInEnumerable(),
                    FsoGuid                 = "d96eaeee-32ff-4362-82d1-f4a6b5d95b7e",
                    FsoiGuid                = "fb713d5a-e4fd-407e-b3ae-2af3bd44f4b3"
                    });
            // IL ends the Continuous code sequence. The ContinuousSurveyFolder group restarts at
            // CI and repeats the eight codes in the same order.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("IL").WrapInEnumerable(),
                    FsoGuid                 = "8777584c-58fc-4d48-ad33-cc905312d76f",
                    FsoiGuid                = "bd96a127-3df5-4c4b-bc9f-471811d7519f"
                    });
            // The last Continuous record. On an empty starting list it is record 33: the 17 early
            // records plus 16 here.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Continuous,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IL").WrapInEnumerable(),
                    FsoGuid                 = "f520f484-91fe-4685-8176-74016852c458",
                    FsoiGuid                = "d156a01a-7f93-447f-bf90-de64ab2db7a6"
                    });
            // The only CriteriaReport record: CI on Output with no WritableTable twin. It sits
            // between the two eight-code groups and is record 34 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.CriteriaReport,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CI").WrapInEnumerable(),
                    FsoGuid                 = "b5606129-5d3a-4dea-b358-fe33d32e0541",
                    FsoiGuid                = "d9492085-9f67-4a04-a223-9cb22369ce61"
                    });
            // Sixteen ContinuousSurveyFolder records begin here, mirroring the Continuous group:
            // codes CI, AI, DC, AC, CC, SR, PN and IL, each on Output and then WritableTable, all
            // in SingleFacilityType mode. The two groups differ only in OutputClassType and GUID
            // strings, so each code and medium occurs once in each group. CI on Output occurs
            // three times: in Continuous, in CriteriaReport and here.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CI").WrapInEnumerable(),
                    FsoGuid                 = "b6bf0d6b-2fab-4eef-b3c6-ace4949acb85",
                    FsoiGuid                = "d63ad87c-2ae3-4c6e-87e6-38bb9868c560"
                    });
            // CI ContinuousSurveyFolder on WritableTable. Only two records name CI on
            // WritableTable, this one and the Continuous one, because CriteriaReport has no
            // WritableTable record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CI").WrapInEnumerable(),
                    FsoGuid                 = "45a2619a-0cf9-4f70-8f57-6848a5fba30b",
                    FsoiGuid                = "db58a353-7892-4857-bd29-d1c777abced4"
                    });
            // AI for ContinuousSurveyFolder on Output, record 37 on an empty starting list. Its
            // Continuous counterpart is record 20, seventeen positions earlier, because the
            // CriteriaReport record sits between the groups.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AI").WrapInEnumerable(),
                    FsoGuid                 = "a0efa1c2-b671-450f-a1a7-dd35bfed6fd3",
                    FsoiGuid                = "888b71b5-c127-43b5-949d-de769ec5cf9c"
                    });
            // AI on WritableTable, the fourth and last record naming AI.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AI").WrapInEnumerable(),
                    FsoGuid                 = "653b7a73-99c1-48a7-abb5-de3b785e57de",
                    FsoiGuid                = "9e1fa890-99a0-4abf-8f9d-d7b268ed9d91"
                    });
            // DC on Output. Like every code in this group, DC already has an Output record and a
            // WritableTable record in the Continuous group.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("DC").WrapInEnumerable(),
                    FsoGuid                 = "bc713cc9-bab0-4fac-9669-f694c7445512",
                    FsoiGuid                = "4702f0cf-4d52-4074-8f71-f96094b5de7a"
                    });
            // DC on WritableTable. No record in this group sets MiniGridMetaParentKey; the
            // initializer leaves that property unassigned.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("DC").WrapInEnumerable(),
                    FsoGuid                 = "63f492eb-7587-44f1-b5b0-1f7bdc4665ed",
                    FsoiGuid                = "e3bcae0f-3eaa-479c-87b6-dcc42652d573"
                    });
            // AC on Output, record 41 on an empty starting list: 35 for the group's first record
            // plus six.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AC").WrapInEnumerable(),
                    FsoGuid                 = "41e51ae1-d44e-4c48-9afd-baf43ffa23d7",
                    FsoiGuid                = "b2cb07d3-b3aa-4ecb-8c6b-8dd9a7527c11"
                    });
            // AC on WritableTable, the second half of the fourth pair in this group.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AC").WrapInEnumerable(),
                    FsoGuid                 = "cdb39770-8ee1-4952-bf82-66095882f24f",
                    FsoiGuid                = "36992ddc-282a-4d21-aa54-1ef35f126535"
                    });
            // CC on Output. CC is named only in this group and in Continuous.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CC").WrapInEnumerable(),
                    FsoGuid                 = "613a020e-78b4-44fb-9776-8856129b7c1b",
                    FsoiGuid                = "365ff1bc-5d82-463e-8796-759ef6df935b"
                    });
            // CC on WritableTable. Each record builds its FacilityCode from the literal, so
            // changing the CC code means editing all four CC records one by one.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CC").WrapInEnumerable(),
                    FsoGuid                 = "843a5a55-cf3f-4de0-b238-1408320afc03",
                    FsoiGuid                = "2e95ef3b-fcb0-4168-b208-f5098f58990f"
                    });
            // SR on Output, the sixth of the eight codes.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("SR").WrapInEnumerable(),
                    FsoGuid                 = "0372b725-ca48-4ad5-8c5c-5511db3260d7",
                    FsoiGuid                = "05520580-5e6c-4259-9f90-45ea9080f82e"
                    });
            // SR on WritableTable, the last SR record in the method.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("SR").WrapInEnumerable(),
                    FsoGuid                 = "15c92931-bfad-4b5b-a327-198e0cb56d5b",
                    FsoiGuid                = "0b797114-51d8-4b5a-aaab-84bd5b322b12"
                    });
            // PN on Output, matching the PN pair in Continuous.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PN").WrapInEnumerable(),
                    FsoGuid                 = "59045b67-cbb6-442a-b6b8-40379f4158aa",
                    FsoiGuid                = "994f3f4b-fa89-4f1f-ab5d-58774514876e"
                    });
            // PN on WritableTable, the fourth and final PN record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PN").WrapInEnumerable(),
                    FsoGuid                 = "211355ef-f607-4211-84a7-289cd65cacb9",
                    FsoiGuid                = "932212af-548a-43ac-aad5-f68cf893f166"
                    });
            // IL on Output, the last code here, as in Continuous.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("IL").WrapInEnumerable(),
                    FsoGuid                 = "91a04f5e-39fb-4774-b929-b765bf0c691e",
                    FsoiGuid                = "71ebc37f-1aa8-4587-96aa-a94a6dc0f728"
                    });
            // The last ContinuousSurveyFolder record, record 50 on an empty starting list. The
            // single-code Information group follows.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.ContinuousSurveyFolder,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IL").WrapInEnumerable(),
                    FsoGuid                 = "2ab48a0e-7f91-488f-9eba-a494ba89cab9",
                    FsoiGuid                = "903f4b9a-caa0-48b2-b128-e9e0520b3319"
                    });
            // Thirty-eight Information records begin here: nineteen codes in the order TP, VL, PR,
            // RT, CP, WT, IH, PB, LS, RV, BD, TK, AT, GN, VS, PI, PL, PC, XG, each on Output and
            // then WritableTable, in SingleFacilityType mode. Inspection and Maintenance repeat
            // the same nineteen codes in the same order, and Exception repeats them on Output
            // alone. Fourteen records name TP: two each in Information, Inspection and
            // Maintenance, one each in Exception, the scheduling overrides and the two link
            // groups, and four sub-records near the end.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "cc3fb5f3-8037-4444-a6fe-70a7e5ec7f18",
                    FsoiGuid                = "926325fc-d701-4391-9b0a-893193bf4c0e"
                    });
            // TP Information on WritableTable, record 52 on an empty starting list. Each code's
            // two Information records are adjacent, so code k of the nineteen lands at 51 + 2(k −
            // 1) on Output and one place later on WritableTable. XG, the nineteenth, therefore
            // sits at 87 and 88.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "38f8fc0f-0f8e-49db-b63e-c3b687422b6b",
                    FsoiGuid                = "15e77c4f-bb25-4cfe-94ea-87f8b0e965c7"
                    });
            // VL is the second code and is named by ten records: two each in Information,
            // Inspection and Maintenance, and one each in Exception, the scheduling overrides,
            // InspectionToMaintenanceLinks and MaintenanceToInspectionLinks. Twelve of the
            // nineteen codes share this count of ten.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "c20c185a-b974-470e-85fc-daab1e8cb0e5",
                    FsoiGuid                = "0bd2d9c1-7080-461e-a297-adc5639b2a32"
                    });
            // VL on WritableTable. It differs from its Output twin only in Medium and in its own
            // GUID strings.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "68a4bc40-7142-47f1-9b1e-4ca24bb0a573",
                    FsoiGuid                = "96e22b2e-21cf-4d77-a897-dc25231aa8ac"
                    });
            // PR is the third code and is also named by ten records, with the same spread across
            // groups as VL.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "9ec6729f-7869-4ec0-a2a2-06c26cf5d212",
                    FsoiGuid                = "818e9d54-15c0-4d40-8ca0-70304c4f5f1b"
                    });
            // PR on WritableTable, record 56 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "463f3743-dfdc-4f96-88db-f367927097c7",
                    FsoiGuid                = "91b358b6-5ef8-4535-80a4-55d4aa572d17"
                    });
            // RT is named by more records than any other code, nineteen in all. Ten follow the
            // same spread as VL, one is the RightOfWayLinks record, and eight are sub-records
            // keyed to RectifierAnodeInformation, RectifierAnodeInspection,
            // RectifierNegativeInspection and RectifierNegativeInformation.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "6b7b3eb1-7794-4084-bd25-d26583d3eae3",
                    FsoiGuid                = "1b6d893a-5e79-4dbd-ba58-cbb33ecd414d"
                    });
            // RT on WritableTable, record 58 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "46476f26-586c-4491-93e7-5a1d73f59bb6",
                    FsoiGuid                = "a1a2edce-9633-467c-a252-ad74f57d108a"
                    });
            // CP is the fifth code and is named by ten records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "af3eea8d-cf0b-4972-a337-c723e0575117",
                    FsoiGuid                = "3b7aca16-5a8c-4a26-9f63-5adfa9e2a896"
                    });
            // CP on WritableTable. Like every Information record in this group, it leaves
            // MiniGridMetaParentKey unassigned.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "b67dda4c-22a0-45c9-be31-a19fe1b5e1eb",
                    FsoiGuid                = "fcf6317a-1d77-455f-ac4d-1c0a6e90adf9"
                    });
            // "WT" here is the string passed to FacilityCode, not the OutputMedium.WritableTable
            // enum value used for Medium. The two share letters only. This code is named by ten
            // records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "1b850a7f-1d4c-4636-92f0-13274bd63b17",
                    FsoiGuid                = "192d35c9-907c-4ebf-a82b-cc1c08636e29"
                    });
            // The WT code on the WritableTable medium, record 62 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "25e7633b-8ffb-4e24-80a5-d21d0a2fd711",
                    FsoiGuid                = "5352a877-2184-445f-ad87-cf2336e92818"
                    });
            // IH is the seventh code and has the ten-record spread.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "b65ebd2b-4988-4227-b297-a87863ed9075",
                    FsoiGuid                = "00515ad8-957c-4d48-ab3c-6593a7841b2d"
                    });
            // IH on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "2c71bd7d-f10a-4df3-8b8a-a28d4ab3c412",
                    FsoiGuid                = "54e8de04-951f-4c92-b23a-0395e4b746a5"
                    });
            // PB is the eighth code and is also named by ten records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "38fa5b46-bb44-424c-bcde-d6f84a419b72",
                    FsoiGuid                = "eb2816be-1850-484f-a0ac-e5f8d86567f8"
                    });
            // PB on WritableTable, record 66 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "f2bc2807-b363-4dea-9c18-216b5f7224a2",
                    FsoiGuid                = "11d7a92c-55cd-4e97-b855-234d7d6c8959"
                    });
            // LS is the ninth code. Its scheduling-override record is the last of the sixteen, and
            // its link records sit near the end of both link groups.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "55145b2d-27fb-45b2-88dc-ed96808cab66",
                    FsoiGuid                = "2c9b5cf0-f3c2-4a9c-95bd-a4a6fe2255d7"
                    });
            // LS on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "154a6556-ad5a-47e1-b28c-c2ffbb77c77e",
                    FsoiGuid                = "02330444-99e2-4cb7-955e-b47b550dc8c8"
                    });
            // RV is the tenth code and is named by ten records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "d62fde5a-7be5-4e2a-8ee7-19b917b44e83",
                    FsoiGuid                = "f5205e7f-f5ad-4fb2-bd37-81502d0c5f12"
                    });
            // RV on WritableTable, record 70 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "ba8c4262-4aa6-4530-b1ff-0cb354ea8feb",
                    FsoiGuid                = "734be158-26fd-42f6-ada5-5f62a852417e"
                    });
            // BD is the eleventh code. In the scheduling overrides and both link groups it comes
            // third, after TP and RT, so the order there differs from the order used in this
            // group.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "0af5db78-5712-4746-b055-491b70abc866",
                    FsoiGuid                = "6e6abd1e-94c6-41f4-b1c6-f2744ece8b5f"
                    });
            // BD on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "d6ebe335-00eb-49b8-8f71-9e6e40cfd7a7",
                    FsoiGuid                = "fd0c2ffd-1b33-4b06-812b-fa16284a3534"
                    });
            // TK is the twelfth code and is named by ten records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "7701f7c0-bb74-433f-bcd9-914d73d944c5",
                    FsoiGuid                = "d277240b-d07a-48a2-8bcf-0a090c5f5b72"
                    });
            // TK on WritableTable, record 74 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "b6870380-0d7f-4352-87e5-a3f9ee4bad14",
                    FsoiGuid                = "41bad205-0ebb-4ee1-95f1-c09ba6d5bb6b"
                    });
            // AT is the thirteenth code and is named by ten records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "d218331c-eddd-40f6-af51-6f26f0e76f1d",
                    FsoiGuid                = "4407c969-4412-4a0c-bfcf-a19263ac507d"
                    });
            // AT on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "902958df-4dbb-437a-8656-73a1aa859943",
                    FsoiGuid                = "cd6bf2e1-c891-45ae-a676-21ca604c4f1d"
                    });
            // GN is the fourteenth code. It is the last of the twelve codes named by exactly ten
            // records in this order.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "7385d1e6-b114-4d2d-9090-842ec8e87d00",
                    FsoiGuid                = "8ee36bb1-deb5-4813-b4de-7b321b46adc6"
                    });
            // GN on WritableTable, record 78 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "73a4f387-ba62-49cc-86e0-943ae12a7b59",
                    FsoiGuid                = "9b9e5836-68d7-4375-aa73-83cede32b9e9"
                    });
            // VS is named by only seven records: the Information, Inspection and Maintenance pairs
            // and one Exception record. It has no scheduling-override or link record. PC has the
            // same seven.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "fd32a474-a6e9-4122-a805-91d767cf302e",
                    FsoiGuid                = "ff5d4a91-0508-4f1c-91c4-f516ec52dc3a"
                    });
            // VS on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "ea4a6831-3fe6-4982-b5cc-5cfd226ed710",
                    FsoiGuid                = "b44b2f49-c2a3-492f-8639-fb752083179b"
                    });
            // PI is named by nine records: the seven it shares with VS's pattern plus one in each
            // link group. It has no scheduling-override record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "7046fb35-15a2-473f-9b33-913bf73c6f7e",
                    FsoiGuid                = "634ec6fa-ae42-4275-b298-615265834c85"
                    });
            // PI on WritableTable, record 82 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "5da7a509-b798-4907-838d-2605913f1a50",
                    FsoiGuid                = "bd87a018-2082-49d9-a3f9-9d98057cec11"
                    });
            // PL is named by eight records: the same seven plus a scheduling override, with no
            // link records. XG has the same eight.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "24864669-b3c9-442a-8702-bfdc70b57d18",
                    FsoiGuid                = "70f26d4b-1465-4e79-a182-4d86b9eefd69"
                    });
            // PL on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "24af451e-e43c-40fc-98b3-69acd1e4389d",
                    FsoiGuid                = "052628be-3253-44a4-a290-f010f601bf40"
                    });
            // PC, like VS, appears in seven records only: three pairs and one Exception record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "3ff53de9-32a5-4da0-87be-6860e3261356",
                    FsoiGuid                = "9eaf86d9-61e6-4596-bcad-613bd3a7ea83"
                    });
            // PC on WritableTable, record 86 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "0e44ffcb-983f-4e75-b964-04c4bb74ff66",
                    FsoiGuid                = "59aa65a7-bea7-4c6d-b389-d75741102439"
                    });
            // XG is the last of the nineteen codes and appears in eight records: the seven plus a
            // scheduling override.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "5f3ecc44-a8e0-4f5a-a15a-186ddd7f7e1f",
                    FsoiGuid                = "b4e10e98-af21-494a-be5f-c45429d59cd4"
                    });
            // The last Information record, record 88 on an empty starting list. Information on
            // WritableTable has exactly these nineteen records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Information,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "496d4008-c398-415d-b866-60288bcc387f",
                    FsoiGuid                = "33f424cb-4d05-47b2-9f88-732fc971f478"
                    });
            // Thirty-eight single-code Inspection records start here, with the same nineteen codes
            // and order as Information, each on Output and then WritableTable. With the NonPOP
            // record and the three module records earlier, Inspection has 42 records. All 19
            // Inspection records on WritableTable are in this group, while Inspection on Output
            // has 23. TP's Inspection pair also has a record in both InspectionToMaintenanceLinks
            // and MaintenanceToInspectionLinks.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "e8c29f4c-44c9-47ea-b82a-c6b4e41ff7ae",
                    FsoiGuid                = "fda66c72-6409-43ed-9d59-c1181b5d2b18"
                    });
            // TP Inspection on WritableTable, record 90 on an empty starting list. The positions
            // of this group run from 89 to 126.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "1b1ea57d-2f36-4f64-8b0d-30ffc06ba83e",
                    FsoiGuid                = "ed13c784-524c-465c-9520-800cb4a412a4"
                    });
            // VL Inspection on Output. VL also has records in both link groups.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "06daaf75-a59a-4bdc-a2f6-febdf0af1833",
                    FsoiGuid                = "928a11e5-81ec-4407-a42b-51ce35125836"
                    });
            // VL on WritableTable, record 92 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "f1678f2d-98ca-4873-b489-35787871a6d7",
                    FsoiGuid                = "94e2fa71-5b05-4c49-b692-91aaf75178f6"
                    });
            // PR Inspection on Output. PR has link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "e8789e8f-2be5-4849-9785-851d7f439637",
                    FsoiGuid                = "44f60620-38e5-4118-8a5f-9bfeeae8b0c8"
                    });
            // PR on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "d6dba309-d80f-42d4-866f-49ce0299e9a8",
                    FsoiGuid                = "c19349a5-41cb-414c-888b-63c7b7ab39d3"
                    });
            // RT Inspection on Output. Besides its link records, RT has four SubInspection records
            // near the end, told apart by medium and MiniGridMetaParentKey.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "5cd84af2-6d48-4058-aeec-02d41a1248e4",
                    FsoiGuid                = "f0529103-d4d8-4f15-9498-6b1229539080"
                    });
            // RT on WritableTable, record 96 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "9afbdeff-c2ed-4fbf-b24a-2c494757ec63",
                    FsoiGuid                = "0165d6cc-dee5-45af-ba53-1861e720f39f"
                    });
            // CP Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "493ef80a-44ef-46f7-a3a0-dbe79403b305",
                    FsoiGuid                = "656611c2-a9a3-478e-b32e-74f8e9179676"
                    });
            // CP on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "7b81d422-6da1-4788-825f-fbb3bf1423e4",
                    FsoiGuid                = "6c5aeb2a-7895-4423-928d-071b7acc1d56"
                    });
            // The literal code "WT" on Output. The WritableTable medium record for the same code
            // follows.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "7ef239ee-d4f4-460f-ad25-c29d58b31fba",
                    FsoiGuid                = "eefbe981-3c6e-4929-9d0b-2d73b542eba2"
                    });
            // The "WT" code on WritableTable, record 100 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "4c7733c7-25bb-41d5-9718-a30676a3821f",
                    FsoiGuid                = "aba7c122-02e4-401c-8996-f86ab1ba42a4"
                    });
            // IH Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "4efd0aff-ec1a-4028-b7c0-0dc733c3784a",
                    FsoiGuid                = "bbc69e18-aa88-4248-b5fa-422a52fe639f"
                    });
            // IH on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "dcfcded6-0c0d-4246-8710-1be400344d64",
                    FsoiGuid                = "32705132-afde-4f9d-96e1-93266a5d8b76"
                    });
            // PB Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "f7a43595-58fd-45ff-96ca-b2b3a8daf3be",
                    FsoiGuid                = "1feaefd3-bfe9-4ec1-8660-74b34d9fa661"
                    });
            // PB on WritableTable, record 104 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "6b633714-18a1-49ba-af1c-f93a79ed4c18",
                    FsoiGuid                = "0d6d6de3-69f5-4c6b-a21c-28d7ce256357"
                    });
            // LS Inspection on Output. LS is thirteenth of the fifteen codes in each link group.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "05c545cb-bc53-47f9-bce5-4ef93efa0887",
                    FsoiGuid                = "d1898257-8fc3-4b83-92f2-3f44d560ff6f"
                    });
            // LS on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "4e391574-0b2a-451e-96ce-c09e0c67bb6a",
                    FsoiGuid                = "9651d451-ed77-4fe5-b4fd-6059eeacb030"
                    });
            // RV Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "0e4c9746-889a-4db0-a71f-6f3bcf10e377",
                    FsoiGuid                = "5ff4b8bf-4306-480d-9953-7047345dcc90"
                    });
            // RV on WritableTable, record 108 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "257be795-ff39-42a6-bfab-fd0631bc7248",
                    FsoiGuid                = "8228d0e1-5e66-46e0-8715-a2fbdc4b1f2a"
                    });
            // BD Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "b2a8e78c-9133-4c0c-b4c1-e10f0411d3b4",
                    FsoiGuid                = "850433e7-0c5f-4429-b28f-c1bdeda32890"
                    });
            // BD on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "4b80f63a-d65f-4ca3-9535-7e72d1af9c8a",
                    FsoiGuid                = "b2e64881-8b16-4245-8b27-552472dcce35"
                    });
            // TK Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "0ccc064f-c2ac-44ee-b5c7-e3ab5e28b175",
                    FsoiGuid                = "3da6a9ce-84e8-4e3c-b4de-7b4655e377fe"
                    });
            // TK on WritableTable, record 112 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "9bacab81-da49-48b5-8456-24be771a1257",
                    FsoiGuid                = "fe71a86d-a09f-4fa3-8e44-038c6da09062"
                    });
            // AT Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "146a3281-cf39-4f80-92f9-4b7f79846a2c",
                    FsoiGuid                = "f6de47e4-2d90-4943-b1f2-e21e1ad91947"
                    });
            // AT on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "b486f6e9-52a7-4f07-b3cc-9f748adfb23f",
                    FsoiGuid                = "18fcc2b2-a4f6-4de0-87bf-cfdd6f8fb6b7"
                    });
            // GN Inspection on Output, with link records in both directions.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "c805511c-ec07-416f-9636-2e03f09d197a",
                    FsoiGuid                = "9cc39566-a71e-4d48-a02a-188098cb1555"
                    });
            // GN on WritableTable, record 116 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "67611cf0-bf2f-44b3-b64e-93d909402ef4",
                    FsoiGuid                = "cc308f73-3519-46c7-a510-bbe535232687"
                    });
            // VS Inspection on Output. VS has no record in either link group, so its Inspection
            // pair has no link record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "e96e7cec-b212-4b67-8c5c-e858b79ade43",
                    FsoiGuid                = "40d54126-58c6-4eeb-850a-1c2ad20d8435"
                    });
            // VS on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "2a6ef73c-bcca-4a97-9fd3-c533f5321c29",
                    FsoiGuid                = "20a9e3c4-5c9e-41e2-b72e-252f583227e1"
                    });
            // PI Inspection on Output. PI has records in both link groups even though it has no
            // scheduling override, and it is the last code in each link group.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "04f9db4e-3009-4ba6-9641-6ea6cbab0154",
                    FsoiGuid                = "4f9374fa-f3f4-4d29-bc3f-8df3fe67d1ae"
                    });
            // PI on WritableTable, record 120 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "1ea86338-b77c-40ae-aeec-d4178207b6c5",
                    FsoiGuid                = "d48efe24-237b-4eaf-b1b0-315c946ee040"
                    });
            // PL Inspection on Output. PL has no link records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "4f1260e3-7718-445c-a18c-9de3c0185773",
                    FsoiGuid                = "3ef31f98-87fa-49d0-b906-2d7e03724846"
                    });
            // PL on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "60b8ad12-4ca7-490e-8560-6d195f2e9431",
                    FsoiGuid                = "fa74ac7e-3274-4eaf-9d1a-06a7188b17f0"
                    });
            // PC Inspection on Output. Like VS and PL, PC has no link records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "c5c6de3f-1362-420d-8c2e-0158bbf5de61",
                    FsoiGuid                = "baaa42eb-a992-4dfa-8f35-e5c13a614cf6"
                    });
            // PC on WritableTable, record 124 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "39d38cfe-3980-4f39-92ef-5e887ba2844d",
                    FsoiGuid                = "9100f538-9023-4b3c-9b19-99be83aecb59"
                    });
            // XG Inspection on Output. XG has no link records either, so of the nineteen codes
            // only fifteen appear in the link groups.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "950c726d-66a8-4dee-bdb9-f11745c7f798",
                    FsoiGuid                = "530c1bc7-40a4-404c-9b85-cef7d6a09602"
                    });
            // The last Inspection record, record 126 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Inspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "e9c45374-6342-4eac-ac86-75e0042fb17b",
                    FsoiGuid                = "136e706b-3d89-4b32-ab10-a88f051f967f"
                    });
            // Thirty-eight Maintenance records begin here, with the same nineteen codes and order,
            // each on Output and then WritableTable. Maintenance is used by no other record in the
            // method, so Maintenance plus a medium plus a code names exactly one record. On an
            // empty starting list the group occupies positions 127 to 164.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "1a3883b9-be9e-4537-9079-f5b142ac481f",
                    FsoiGuid                = "819ebfb0-c5ef-46dc-affd-f1e5574d8d81"
                    });
            // TP Maintenance on WritableTable, record 128 on an empty starting list. TP also has a
            // scheduling-override record, the first of the sixteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "02bbc655-2bcc-48ef-acc6-89f07c9d589d",
                    FsoiGuid                = "d509a3f8-0ad0-490e-8133-f66185c130af"
                    });
            // VL Maintenance on Output. VL has a scheduling-override record, the sixth of the
            // sixteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "3e2448fd-477a-451c-941d-28aabd0b9067",
                    FsoiGuid                = "59a2d2d6-885b-4c9d-b1be-bb9922679a05"
                    });
            // VL on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "ed0030fc-eac4-4277-9365-701383ea755a",
                    FsoiGuid                = "1f969089-4c9f-4fb9-a564-da51762ba24e"
                    });
            // PR Maintenance on Output. PR's scheduling override is the twelfth of the sixteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "0900bb3f-c15b-46e1-ab28-3e5744d09504",
                    FsoiGuid                = "5d4453f6-cb4d-4e96-958e-cb48e22c3a1d"
                    });
            // PR on WritableTable, record 132 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "6f8dfde4-b7c1-4e83-a7c3-e219bb244b92",
                    FsoiGuid                = "22d0edb3-3a10-414f-babc-a376c0adc473"
                    });
            // RT Maintenance on Output. RT's scheduling override is second, right after TP.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "7144edca-1971-49b5-b53b-90dc0473c610",
                    FsoiGuid                = "2c268422-f85a-4579-8b44-a168aee485f3"
                    });
            // RT on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "26ee9412-9a1d-4f67-90ff-6883438d7777",
                    FsoiGuid                = "9894844d-e0aa-420a-91d9-064d7cb59d2f"
                    });
            // CP Maintenance on Output. CP's scheduling override is the eighth of the sixteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "b16e4bf0-127b-44fd-ba98-81d96da61045",
                    FsoiGuid                = "d9f0c39f-9319-4f79-9819-8895985de208"
                    });
            // CP on WritableTable, record 136 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "fac353e8-b154-49d1-b002-4af0025322d1",
                    FsoiGuid                = "70b18f0d-eb52-482c-8159-b8b5294dc4d5"
                    });
            // "WT" Maintenance on Output. This code's scheduling override is the ninth of the
            // sixteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "609411a1-f83f-4360-9cb1-56bcdb635cc5",
                    FsoiGuid                = "c20bcdd7-c6bf-4c99-8368-e8c4a6b8d85c"
                    });
            // The "WT" code on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "cd2d5345-5908-475b-9049-251fee1009dd",
                    FsoiGuid                = "0c075c72-e164-4f43-bf59-ea830b97a725"
                    });
            // IH Maintenance on Output. IH's scheduling override is the eleventh.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "df200128-39fd-4e37-8b48-c0b7bd7745df",
                    FsoiGuid                = "3a785864-856d-42b9-9b74-ae27edbbec9a"
                    });
            // IH on WritableTable, record 140 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "bc93b6cb-8bb6-4116-ba44-aeb4e6850dd5",
                    FsoiGuid                = "b30485bf-72ae-41b1-a7e7-31d9b1a63e4e"
                    });
            // PB Maintenance on Output. PB's scheduling override is the tenth.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "faef275d-c4b5-4f78-a69f-39afe78d9fd1",
                    FsoiGuid                = "96f88e08-7017-4517-95b7-491e3a68544c"
                    });
            // PB on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "f2a121f7-d2c1-451f-a949-6cca91d37d9d",
                    FsoiGuid                = "37f32458-0375-40fa-acee-f7f4e6c5929e"
                    });
            // LS Maintenance on Output. LS's scheduling override closes that group of sixteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "80acb38e-4e59-4142-bfdb-4f5db043b320",
                    FsoiGuid                = "fae7f062-6cfa-41b7-8f02-752a8705c57e"
                    });
            // LS on WritableTable, record 144 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "d0c26e8e-ad15-4cf0-bd21-940b851a2463",
                    FsoiGuid                = "ca87c418-f54e-4855-a13d-b8e4c640a5d2"
                    });
            // RV Maintenance on Output. RV's scheduling override is the thirteenth.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "96958d1b-9a4a-4a77-a3d4-1103732a2cbd",
                    FsoiGuid                = "c89d4289-6a1f-4b23-a538-3920be79c5a7"
                    });
            // RV on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "acd023c2-0203-48ae-b1fb-7f64d1d0dd57",
                    FsoiGuid                = "fcdfa7c7-d110-4472-92b6-37a95c56c064"
                    });
            // BD Maintenance on Output. BD's scheduling override is the third.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "7a7830dc-6304-4acd-a0f5-3c44f4077385",
                    FsoiGuid                = "21e838a0-5168-4e6e-bd66-096b35b9e147"
                    });
            // BD on WritableTable, record 148 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "06d96b06-2cbc-4d30-ba31-b618b4f68fc3",
                    FsoiGuid                = "05bf1206-56ac-49ef-937a-054a1e62c04d"
                    });
            // TK Maintenance on Output. TK's scheduling override is the fifth.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "81eec06a-e06d-410f-b816-01df1cd57a7c",
                    FsoiGuid                = "cc07b1bc-8adb-472e-bf8d-7f6980d42865"
                    });
            // TK on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "d8facbb2-9bdd-4ff6-aa56-2397e01c137b",
                    FsoiGuid                = "aa08344f-2055-4bcf-abd3-59184a56f9a8"
                    });
            // AT Maintenance on Output. AT's scheduling override is the seventh.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "173645a2-19c9-400f-8a94-f02abfb6bcd6",
                    FsoiGuid                = "5244fc43-3791-4486-a7ef-9f1d4774f3a5"
                    });
            // AT on WritableTable, record 152 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "b94d79a3-4a3c-4de5-9c12-1b60e68c927b",
                    FsoiGuid                = "b96d769e-33c7-45f9-9235-0a2e1d312e89"
                    });
            // GN Maintenance on Output. GN's scheduling override is the fourth.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "9b1e7fae-4409-47b9-a31f-a7e93eb7868c",
                    FsoiGuid                = "633cc026-23a2-4d5e-b3f5-d3fe790ccdae"
                    });
            // GN on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "a045bdd9-33f5-4db8-a8e1-ae4a65dd9c3a",
                    FsoiGuid                = "9341c5c3-bdfc-46b7-89c0-14fa78c5d2eb"
                    });
            // VS Maintenance on Output. VS has no scheduling-override record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "77a803b2-7c80-47ce-9fb6-7e7a63e73fce",
                    FsoiGuid                = "6e415848-65ac-44ed-8fe8-e5ab3c628b0a"
                    });
            // VS on WritableTable, record 156 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "14454b39-8ba8-42d7-9846-8dd5a0010a4b",
                    FsoiGuid                = "bf1050d9-9979-4126-84a8-2b1d663bb208"
                    });
            // PI Maintenance on Output. PI has no scheduling-override record but does have link
            // records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "abed8d72-ffb4-407f-bb77-241b5620fc30",
                    FsoiGuid                = "3da4b4e2-9d7e-4e64-b74b-5f1e96e30007"
                    });
            // PI on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "dcb3c9cf-c88f-4fe3-907d-3c3729ac156c",
                    FsoiGuid                = "d1dd89f8-1be8-4daf-b714-cbd1b76cccb7"
                    });
            // PL Maintenance on Output. PL's scheduling override is the fourteenth.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "032ce1d7-97de-47c7-8a39-4a91496c9880",
                    FsoiGuid                = "2264f7f3-4832-420a-ab0b-30a03185a055"
                    });
            // PL on WritableTable, record 160 on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "01ac3d6b-fafd-46f7-aa9a-2c80b0c3b308",
                    FsoiGuid                = "ed264671-9c92-434c-9800-013989402612"
                    });
            // PC Maintenance on Output. PC has no scheduling-override record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "54aab9cd-6fa5-4da8-80ac-06de7c17d7be",
                    FsoiGuid                = "695977b3-6db9-4aaf-ae87-d9392c03e634"
                    });
            // PC on WritableTable.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "a687c7f1-1b00-41f2-8ca7-28dae2da61f3",
                    FsoiGuid                = "020ba599-4a57-485c-8cbf-201c19ca3be1"
                    });
            // XG Maintenance on Output. XG's scheduling override is the fifteenth, just before LS.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "afbaf7aa-ece4-48c5-ba1b-515608be04fb",
                    FsoiGuid                = "1559d956-0015-4f28-a8fc-ab135ad219ef"
                    });
            // The last Maintenance record, XG on WritableTable, record 164 on an empty starting
            // list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Maintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "ad1934a9-6efe-4164-945d-b30f9edce312",
                    FsoiGuid                = "e3add0fc-b072-428f-9f36-fc69ce24d504"
                    });
            // Nineteen Exception records begin here, all on Output with no WritableTable twin.
            // Each code therefore appears once, where the three groups above have two records per
            // code. On an empty starting list the group fills positions 165 to 183, one per code
            // in the same order as above.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "fe008dc4-68db-4b56-a691-4bdfb6017a1e",
                    FsoiGuid                = "e5118abe-85b7-4bb8-b4f4-537899f3ad52"
                    });
            // VL Exception, record 166 on an empty starting list. Like every Exception record, it
            // uses SingleFacilityType mode with one literal code.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VL").WrapInEnumerable(),
                    FsoGuid                 = "748a22d0-3af3-4d96-b9b9-a74a6a5b7e70",
                    FsoiGuid                = "e55b4398-ceb0-4739-8cd2-f71910f8c243"
                    });
            // PR Exception, record 167.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PR").WrapInEnumerable(),
                    FsoGuid                 = "ebf5d202-0d0f-47c8-a7ff-d908521a8b39",
                    FsoiGuid                = "4af7f7d1-c709-4267-860a-c2045eb25309"
                    });
            // RT Exception, record 168. RT is named by no Exception sub-record; its sub-records
            // near the end are only SubInformation and SubInspection.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "a0b855e5-b5f6-4e88-963b-5d2e70c3882e",
                    FsoiGuid                = "e9a9a1c9-58aa-46b5-b65e-1180651a4d41"
                    });
            // CP Exception, record 169.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CP").WrapInEnumerable(),
                    FsoGuid                 = "47306f45-9910-4d5e-b7b4-1a96cf19bdc2",
                    FsoiGuid                = "8dd486a0-6f7f-4316-a72b-38c633dea495"
                    });
            // Exception for the literal code "WT", record 170. Its Medium is still Output, as for
            // every Exception record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("WT").WrapInEnumerable(),
                    FsoGuid                 = "b405a4bd-0431-4b53-8a9d-8dcf6f94f1f4",
                    FsoiGuid                = "8c83286f-bc0f-4214-bf4a-64cfd2aba42a"
                    });
            // IH Exception, record 171.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IH").WrapInEnumerable(),
                    FsoGuid                 = "09abc2b5-2458-41ea-b417-6399d86401d5",
                    FsoiGuid                = "fc89c54f-d790-4ef6-ae1b-eae698ab6a1b"
                    });
            // PB Exception, record 172.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PB").WrapInEnumerable(),
                    FsoGuid                 = "0b3ff27e-d7a1-4d14-937c-e4a5057451de",
                    FsoiGuid                = "46e53611-7d02-4b84-95c9-862d6fe20902"
                    });
            // LS Exception, record 173.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("LS").WrapInEnumerable(),
                    FsoGuid                 = "c9dff2c8-31ed-473d-b882-0b60872bbe5c",
                    FsoiGuid                = "90d50946-8b7f-48b8-8eea-25cfbc14fb53"
                    });
            // RV Exception, record 174.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("RV").WrapInEnumerable(),
                    FsoGuid                 = "e47c2bf6-f180-430b-b7e3-3f404ebe51e7",
                    FsoiGuid                = "e867d056-de49-41cf-bfe2-1ee32cee182e"
                    });
            // BD Exception, record 175.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("BD").WrapInEnumerable(),
                    FsoGuid                 = "b0bb49dd-28cc-448c-a1e5-d28e817721e9",
                    FsoiGuid                = "852e92b3-3cd2-4c14-bcc4-f2bb8916fac1"
                    });
            // TK Exception, record 176.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("TK").WrapInEnumerable(),
                    FsoGuid                 = "d6ac4d09-bf90-4950-a076-94874aa72f49",
                    FsoiGuid                = "765c1d20-ab22-4ac1-b80e-29d49afc00ec"
                    });
            // AT Exception, record 177.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AT").WrapInEnumerable(),
                    FsoGuid                 = "9dc11417-9bf2-4c7b-801a-af8179aa0d4b",
                    FsoiGuid                = "59742f5a-e462-48c5-97a9-1b49f6d201d4"
                    });
            // GN Exception, record 178.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("GN").WrapInEnumerable(),
                    FsoGuid                 = "a3f7860b-8376-495b-88fa-ddfc5bb163a7",
                    FsoiGuid                = "f92ce8d8-c2b0-4aed-9bb2-61339fb5d588"
                    });
            // VS Exception, record 179. This is VS's seventh and last record in the method.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VS").WrapInEnumerable(),
                    FsoGuid                 = "70816a64-2ab9-454d-8114-953ee52f3e19",
                    FsoiGuid                = "9eaa694b-1960-4afa-8d2d-3b16f4edfb99"
                    });
            // PI Exception, record 180.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PI").WrapInEnumerable(),
                    FsoGuid                 = "86fb5852-e6d9-4cca-8024-31dd1c0a2e9a",
                    FsoiGuid                = "7617c9eb-969a-4245-8f3a-670dbd6e4da7"
                    });
            // PL Exception, record 181.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PL").WrapInEnumerable(),
                    FsoGuid                 = "2c1f6ea2-70d0-4b31-9f1e-891c2f94f859",
                    FsoiGuid                = "040d66d7-1b74-422b-93ec-48a0aa3e0fbf"
                    });
            // PC Exception, record 182, PC's seventh and last record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                           = new FacilityCode("PC").WrapInEnumerable(),
                    FsoGuid                 = "b4965b6b-97f0-4593-b980-b73793ffb56e",
                    FsoiGuid                = "7980e21f-9204-4d52-8a32-eacf2984d514"
                    });
            // XG Exception, record 183 on an empty starting list and the last of the nineteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.Exception,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("XG").WrapInEnumerable(),
                    FsoGuid                 = "e1d6ec3b-3f1c-4b60-9909-9b46dde3d3e7",
                    FsoiGuid                = "eb52550b-0d86-4cd0-91fb-840acf1f0ed7"
                    });
            // Sixteen SchedulingTypesFacilityLevelOverrides records start here, all on
            // WritableTable. Each calls
            // Wkmk.SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey() inside its own
            // initializer, once per record. The codes in order are TP, RT, BD, GN, TK, VL, AT, CP,
            // WT, PB, IH, PR, RV, PL, XG, LS: sixteen of the nineteen used by Information, without
            // PI, PC and VS.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes =
                        new FacilityCode("TP").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "5e5dc20d-82f9-4a2d-8004-988eb2645acf",
                    FsoiGuid                = "68010c6e-5249-4835-8fed-297acd0d6e78"
                    });
            // RT override, record 185 on an empty starting list. It shares its
            // MiniGridMetaParentKey source with every other record in this group, so within the
            // group only the code and the GUID strings vary.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes =
                        new FacilityCode("RT").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "dc2f21f2-96a4-43b8-a76f-d82122eca969",
                    FsoiGuid                = "79cae055-cf8b-4d4d-abc1-e99ef2b77d83"
                    });
            // BD override, record 186. Unlike the groups above, this group follows its own code
            // order rather than the nineteen-code order.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes =
                        new FacilityCode("BD").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "c1f5cfb8-f971-4702-a663-bcb6db0350ce",
                    FsoiGuid                = "da10d9ca-4ed6-4749-9b48-14857b717cec"
                    });
            // This run holds six Add statements. Each one after the first starts on the same text
            // line as the previous record's closing brace and parenthesis. They run in turn for
            // GN, TK, VL, AT, CP and WT, records 187 to 192 on an empty starting list, and each is
            // a separate Add with its own AsMetaParentKey call.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("GN").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "e8bddfc7-a8d6-4fa1-aa8b-206652b29540",
                    FsoiGuid                = "0957d9c9-42d8-4f02-b95d-2847160332f9"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("TK").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "8fa89a43-c7d3-424d-bc17-eca53ca83867",
                    FsoiGuid                = "509d2fe0-7dee-40e3-ad69-3fec6bb83d1c"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("VL").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "5c958757-b9c2-4847-a9d6-594d4b0d2045",
                    FsoiGuid                = "fccad2fe-d988-4906-851d-3851697470a5"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("AT").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "68fbcfd2-3b47-42c4-953b-95322c9c629d",
                    FsoiGuid                = "0315b980-17f6-49ce-87ca-5258d0821042"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("CP").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "e907501b-1f7a-4e21-9dd4-43ce884cc7d2",
                    FsoiGuid                = "bcf5c69a-c4c7-45ca-be51-ecc3a64bfe2c"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("WT").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "07a9a769-0c21-4274-95e6-80d39a4ec362",
                    FsoiGuid                = "7c6634ee-1fc2-414b-abae-111ff6aa14e8"
                });
            // Seven more Add statements, again chained after each closing brace on the same text
            // line, for PB, IH, PR, RV, PL, XG and LS. They complete the sixteen overrides and
            // leave 199 records on an empty starting list.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("PB").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "f61106f2-0e68-4d2e-bf22-1e194d565488",
                    FsoiGuid                = "d9725b72-8759-4a9e-be5c-3c348d85243b"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("IH").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "ed397045-8479-4a2b-9e90-e68e02dfe4ae",
                    FsoiGuid                = "0a7fed53-453a-4f0e-89ce-d85f00b2125f"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("PR").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "f1fc639f-f135-489a-a1cb-029cfd9ed03b",
                    FsoiGuid                = "5bd973cb-a616-4253-9ac0-3944b269cd7a"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("RV").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "bd30cf9c-3edb-4833-a895-71ba8be1e5a1",
                    FsoiGuid                = "ee9460ea-69aa-4c8f-90bb-f8019ca1ff76"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("PL").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "7d2b08f0-cf52-4558-a08c-50a74c305bc9",
                    FsoiGuid                = "5de0d0a5-0b75-4ef7-b892-f56cfdf484df"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("XG").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "81a72627-158e-4a37-9635-c4867d61743f",
                    FsoiGuid                = "77264711-cbf6-431a-8975-aa57e1a645c7"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SchedulingTypesFacilityLevelOverrides,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("LS").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey(),
                    FsoGuid                 = "08b9b0f8-0c90-419d-98b5-237eefc72316",
                    FsoiGuid                = "9493b247-0b4b-4f2d-806b-d81ebe4c767e"
                });
            // Fifteen InspectionToMaintenanceLinks records start here, all on WritableTable, each
            // with a key from Wkmk.FacilityInspection_FacilityMaintenance.AsMetaParentKey(). The
            // codes are TP, RT, BD, GN, TK, VL, AT, CP, WT, PB, IH, PR, RV, LS, PI.
            // MaintenanceToInspectionLinks below uses the same key and the same fifteen codes in
            // the same order, so the two groups differ only in OutputClassType and GUID strings.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "b642394a-91aa-48cf-bb98-2facb1076a3a",
                    FsoiGuid            = "632ca66b-4e96-4914-9fb0-dbcd6a604748"
                });
            // RT inspection-to-maintenance link, record 201 on an empty starting list. Its
            // MaintenanceToInspectionLinks counterpart is fifteen records later, at 216.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "39b6262e-de63-4227-98be-4f237009d02b",
                    FsoiGuid            = "0a52d52b-f7f1-4620-904b-59ef87a9ce13"
                });
            // BD link, record 202. Up to this point the code order matches the scheduling
            // overrides.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("BD").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "5326ec74-a1e7-4a24-81b6-fcb842dc4904",
                    FsoiGuid            = "b77ee743-00d1-4ba9-a92e-81540c0887bb"
                });
            // GN link, record 203.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("GN").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "e743e9ac-5f10-4faa-8d95-8669aa6b7469",
                    FsoiGuid            = "520e12fe-b11c-4080-b771-affa268c36ec"
                });
            // TK link, record 204.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TK").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "b22b69b5-e2d8-4c11-9171-2c681d65189e",
                    FsoiGuid            = "29fb6096-27b3-4472-8064-12effc468e88"
                });
            // VL link, record 205. Each record here builds its own FacilityCode; none reuses the
            // instances from the Inspection or Maintenance records for the same code.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VL").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "3a57ce78-daf4-4858-9010-a68db197bbcf",
                    FsoiGuid            = "405966f7-d90a-4565-bcd7-05769de17402"
                });
            // AT link, record 206.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AT").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "9960d271-d229-4553-b56c-6989b188c603",
                    FsoiGuid            = "acb6170e-37d2-4901-ba18-4c4cc84e3915"
                });
            // CP link, record 207.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CP").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "f220cbc3-9cb3-4d64-85bf-b16e4b4c9439",
                    FsoiGuid            = "457cabe2-65fe-43e1-bf05-6fba207601bf"
                });
            // Link record for the literal code "WT", record 208. Its Medium is WritableTable, as
            // for all link records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("WT").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "a5e623d0-3d5a-422e-ba73-85e74c925783",
                    FsoiGuid            = "8ff856b8-b2cf-4ad9-aa6a-bd7bb9773a49"
                });
            // PB link, record 209.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PB").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "d5452ba0-a923-48f1-995f-0aab6c6382e8",
                    FsoiGuid            = "651257e9-d045-41ae-9401-769fd1443839"
                });
            // IH link, record 210.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IH").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "6ecbd9fe-dab5-4c16-87d6-17fdc88f7ed7",
                    FsoiGuid            = "7ae27fca-36c7-47da-a7df-acdc4ccfadc2"
                });
            // PR link, record 211.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PR").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "9e2c1886-f2f2-4be5-98c8-e7a3832cbc56",
                    FsoiGuid            = "acabffb0-36b9-44b7-8189-6ecc7c21bd16"
                });
            // RV link, record 212. After RV the order leaves the scheduling-override order, which
            // has PL and XG next; this group goes on to LS and PI.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RV").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "811dc285-9f41-44d8-b8ee-0034d6288900",
                    FsoiGuid            = "e0b6074e-4a7e-4c37-b054-c1036f9531aa"
                });
            // LS link, record 213.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("LS").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "8268b6c1-036e-437a-8d57-2d62d60e0007",
                    FsoiGuid            = "b57814d0-ec7c-4950-a872-8ad7fde37aa0"
                });
            // PI link, record 214 and the last InspectionToMaintenanceLinks record. PI has link
            // records but no scheduling override.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.InspectionToMaintenanceLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PI").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "b932035c-3594-44bb-bbff-ea0242554773",
                    FsoiGuid            = "5a4c2bf4-1331-489e-954c-f78383309200"
                });
            // Fifteen MaintenanceToInspectionLinks records begin here, positions 215 to 229 on an
            // empty starting list. They use the same Wkmk.FacilityInspection_FacilityMaintenance
            // key source and the same fifteen codes in the same order as the group above, so each
            // code has exactly one record in each link direction.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "6ed32dfd-1cb1-4043-b25d-6514a22f25d3",
                    FsoiGuid            = "b875425e-7a93-450f-a8f8-bfb19aaba585"
                });
            // RT maintenance-to-inspection link, record 216, fifteen after its
            // InspectionToMaintenanceLinks counterpart.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "7db2c5c3-df2c-4f5e-8dc7-3a0bed9b9cd3",
                    FsoiGuid            = "85c528b9-a2ee-47bf-8a7e-dede57e78118"
                });
            // BD link, record 217.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("BD").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "9657af9a-b81f-4f75-96a4-961f77d583f0",
                    FsoiGuid            = "b7386b72-316c-49d6-9066-1d65c96d7ff4"
                });
            // GN link, record 218.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("GN").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "914b4852-4a5d-4073-8a16-5525a66b759c",
                    FsoiGuid            = "b8c16613-abfe-4a2a-9341-19d383d1443c"
                });
            // TK link, record 219.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TK").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "be276cde-7570-425c-904a-5738a7528bca",
                    FsoiGuid            = "3bd41abd-b59b-4135-8de9-23198ccef9bf"
                });
            // VL link, record 220.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("VL").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "a8746087-75e3-4e4a-916d-ec735b8474f9",
                    FsoiGuid            = "2adb5751-600b-4cbe-bf4c-e6bf93394ff1"
                });
            // AT link, record 221.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("AT").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "61465690-28aa-4cd5-b212-15ac9603296a",
                    FsoiGuid            = "452c211a-a2df-411e-a049-caee5b0c3c9b"
                });
            // CP link, record 222.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("CP").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "8e33746a-1055-48f2-a2ad-04849ed49a61",
                    FsoiGuid            = "260b01cd-1bb7-45f4-902b-ec24af2baa85"
                });
            // Link record for the literal code "WT", record 223.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("WT").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "743247d2-85d3-477e-a8fd-7937ad8f2e51",
                    FsoiGuid            = "59cf1924-a7c5-4c90-8b05-67f3083739cd"
                });
            // PB link, record 224.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PB").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "b7dc43f7-d082-4635-8b23-a1a5e5ca7890",
                    FsoiGuid            = "f9cef727-5256-4bf8-ab99-0a04b11e8c8d"
                });
            // IH link, record 225.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("IH").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "ee574107-091b-4810-9b0d-0b63537c162c",
                    FsoiGuid            = "6eb9ace0-abb0-48fb-ac71-879d96225e9a"
                });
            // PR link, record 226.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("PR").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "e3585865-075d-47ee-b2e7-efb72dfb86af",
                    FsoiGuid            = "05840544-2ab8-42fb-a56e-86ea1ccf18a7"
                });
            // This run holds three Add statements, the last two chained after the closing brace on
            // the same text line, for RV, LS and PI. They are records 227 to 229 on an empty
            // starting list and close the MaintenanceToInspectionLinks group.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RV").WrapInEnumerable(),
                        MiniGridMetaParentKey               =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "64a0a6c6-2fb2-4694-b474-86412f615900",
                    FsoiGuid            = "15a309d4-43f1-4b88-a8ca-8ed6acb8027f"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("LS").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "bc81c7fe-088d-4e9d-ac8e-798ff7812503",
                    FsoiGuid            = "66682844-811d-4631-ba61-95bfc154f1b5"
                }); scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType     = OutputClassType.MaintenanceToInspectionLinks,
                    Medium              = OutputMedium.WritableTable,
                    FacilityTypesListDescription = FacilitySpecificOutputTypeMode.SingleFacilityType,
                    FacilityCodes =
                        new FacilityCode("PI").WrapInEnumerable(),
                    MiniGridMetaParentKey =
                        Wkmk
                            .FacilityInspection_FacilityMaintenance.AsMetaParentKey(),
                    FsoGuid             = "833e1414-d425-4f1b-aa8b-fcc933cd93a9",
                    FsoiGuid            = "a02c84ae-acab-485d-ace0-ce7178040763"
                });
            // The only RightOfWayLinks record: RT on WritableTable, with a key from
            // Wkmk.Facility_Pipeline.AsMetaParentKey() and no Output twin. Its initializer assigns
            // MiniGridMetaParentKey after the GUIDs, the reverse of the groups above. Initializer
            // assignments run in written order, and each property gets its value either way.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.RightOfWayLinks,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "5b1f01b3-4ddd-44dc-89f9-dde0a144fe6e",
                    FsoiGuid                = "064c1ad1-a9dd-4bba-b91a-2c15fe1cdb42",
                    MiniGridMetaParentKey =
                        Wkmk
                            .Facility_Pipeline.AsMetaParentKey()
                    });
            // RightOfWayInformation on WritableTable for code "ZZ", record 231 on an empty
            // starting list. Both right-of-way classes are added on WritableTable first and then
            // on Output, the opposite of the Output-first order of the earlier paired groups.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.RightOfWayInformation,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("ZZ").WrapInEnumerable(),
                    FsoGuid                 = "52563C43-B47F-4755-A926-9DD485D42BFC",
                    FsoiGuid                = "565F7A17-DCD4-42E4-93D4-F3BE944F7340"
                    });
            // RightOfWayMaintenance on WritableTable for "ZZ", placed between the two
            // RightOfWayInformation records rather than next to its own Output record.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.RightOfWayMaintenance,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("ZZ").WrapInEnumerable(),
                    FsoGuid                 = "79d0a816-8455-4169-aac0-27526f90557a",
                    FsoiGuid                = "69a61911-4ba3-4351-8f0a-5c58e4319964"
                    });
            // RightOfWayInformation on Output for "ZZ", record 233. With the WritableTable record
            // above, RightOfWayInformation has exactly two records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.RightOfWayInformation,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("ZZ").WrapInEnumerable(),
                    FsoGuid                 = "24c717fb-ed29-452b-9606-0f3c06345ce5",
                    FsoiGuid                = "b56fa327-ad19-4405-b4cd-e6d0e9e6d7c6"
                    });
            // RightOfWayMaintenance on Output for "ZZ", record 234. Together with the record two
            // places up, it completes the four right-of-way records that name "ZZ".
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.RightOfWayMaintenance,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("ZZ").WrapInEnumerable(),
                    FsoGuid                 = "3b546b90-a6ec-4507-a797-cf73718327bc",
                    FsoiGuid                = "34e3a535-48c3-47a0-a7e6-11a6d11679f8"
                    });
            // LocationFormats on WritableTable for "ZZ", the only record of this class, keyed by
            // Wkmk.FacilityTypeLocationIDOverride.AsMetaParentKey(). It is the sixth and last
            // record naming "ZZ".
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.LocationFormats,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("ZZ").WrapInEnumerable(),
                    FsoGuid                 = "8631f17d-eb77-483f-8dc3-e879df85a919",
                    FsoiGuid                = "33240a88-70fa-4948-b45a-4a4a447da91c",
                    MiniGridMetaParentKey =
                        Wkmk
                            .FacilityTypeLocationIDOverride.AsMetaParentKey()
                });
            // The first of twelve sub-records, eight for RT and four for TP, all in
            // SingleFacilityType mode and each with a MiniGridMetaParentKey. This one is
            // SubInformation on WritableTable keyed by RectifierAnodeInformation. Several
            // sub-records share class, medium and code, so only the key separates them.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInformation,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "82d1a641-ecda-4d23-b57a-67b3f0570041",
                    FsoiGuid                = "fadabe33-a7eb-4b37-bad4-036263c27ae4",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierAnodeInformation.AsMetaParentKey()
                });
            // SubInformation on Output for RT, with the same RectifierAnodeInformation key as the
            // record above. The two differ only in Medium and GUID strings.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInformation,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "2ee97be8-a16b-43ef-b0b2-804415820fdc",
                    FsoiGuid                = "21d48907-abfb-41da-9953-0d982f335e95",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierAnodeInformation.AsMetaParentKey()
                });
            // SubInspection on WritableTable for RT, keyed by RectifierAnodeInspection. The
            // RectifierNegativeInspection record below has the same class, medium, mode and code,
            // so MiniGridMetaParentKey is the only field besides the GUIDs that tells these two
            // apart.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "2872ba37-9ee1-40d4-89e2-5b131f37a19d",
                    FsoiGuid                = "15e44204-40b8-4af7-8112-83d708f6bd24",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierAnodeInspection.AsMetaParentKey()
                });
            // SubInspection on Output for RT with the RectifierAnodeInspection key, completing the
            // anode inspection pair.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "b06619be-e8b8-447f-a671-fb8144fca737",
                    FsoiGuid                = "ec1a5908-8931-4c04-80d2-6e4d1c686255",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierAnodeInspection.AsMetaParentKey()
                });
            // SubInspection on WritableTable for RT, keyed by RectifierNegativeInspection. Its
            // Output twin does not follow directly; it comes after the two
            // RectifierNegativeInformation records.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "d71dd8d3-e233-4fb8-8043-252c73c586ef",
                    FsoiGuid                = "6e0c61ad-0c04-406f-9387-d5fd42917cae",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierNegativeInspection.AsMetaParentKey()
                });
            // SubInformation on WritableTable for RT, keyed by RectifierNegativeInformation. RT on
            // WritableTable in SubInformation now has two records, anode and negative, separated
            // only by their keys.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInformation,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "e75a510e-940c-40e1-8e83-fc6c84716735",
                    FsoiGuid                = "1e9c428a-2999-449a-8e4a-c35827d3a632",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierNegativeInformation.AsMetaParentKey()
                });
            // SubInformation on Output for RT with the RectifierNegativeInformation key. Four RT
            // SubInformation records exist in all: two keys, each on two media.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInformation,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "7100028e-da7c-4410-b5ba-ae5f8b569164",
                    FsoiGuid                = "cd893dd3-e870-448a-9114-6af36e926a4f",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierNegativeInformation.AsMetaParentKey()
                });
            // SubInspection on Output for RT with the RectifierNegativeInspection key. It is the
            // last RT record in the method and brings RT's literal count to nineteen.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("RT").WrapInEnumerable(),
                    FsoGuid                 = "cf7948fb-91a9-40a3-bbf5-c8560975369a",
                    FsoiGuid                = "8e9a0ae1-5ef1-406a-9414-722c7acf1126",
                    MiniGridMetaParentKey =
                        Wkmk
                            .RectifierNegativeInspection.AsMetaParentKey()
                });
            // SubInformation on Output for TP, keyed by TestPointDetailInformation. The TP
            // sub-records add both Output records first, then both WritableTable records, so the
            // twins are not adjacent.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInformation,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "cd884329-9572-47f1-b9c1-e622ff6fd727",
                    FsoiGuid                = "72b1e258-175b-46e6-8360-bdb3b890f26e",
                    MiniGridMetaParentKey =
                        Wkmk
                            .TestPointDetailInformation.AsMetaParentKey()
                });
            // SubInspection on Output for TP, keyed by TestPointDetailInspection.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInspection,
                    Medium          = OutputMedium.Output,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "e965df09-c638-4b56-8b29-b63d07bfce00",
                    FsoiGuid                = "9bd63669-aff9-4ff6-8e6d-3fe2df915e4d",
                    MiniGridMetaParentKey =
                        Wkmk
                            .TestPointDetailInspection.AsMetaParentKey()
                });
            // SubInformation on WritableTable for TP with the TestPointDetailInformation key. It
            // is the WritableTable twin of the SubInformation Output record two places earlier.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInformation,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "E13F2D87-77FD-48C5-B5E0-91CC1586446F",
                    FsoiGuid                = "CAC755CE-CCB6-4F19-AE94-3E745D20081D",
                    MiniGridMetaParentKey =
                        Wkmk
                            .TestPointDetailInformation.AsMetaParentKey()
                });
            // SubInspection on WritableTable for TP with the TestPointDetailInspection key. This
            // is the final Add, record 247 on an empty starting list, and the fourteenth record
            // naming TP.
            scenarioWithGuids.Add(
                new
                    ScenarioWithGuid
                {
                    OutputClassType = OutputClassType.SubInspection,
                    Medium          = OutputMedium.WritableTable,
                    FacilityTypesListDescription =
                        FacilitySpecificOutputTypeMode.SingleFacilityType,
                        FacilityCodes                       = new FacilityCode("TP").WrapInEnumerable(),
                    FsoGuid                 = "A1ADA299-55B9-486B-B7C2-D4DD6D497CFD",
                    FsoiGuid                = "C94D6F55-18EF-4E62-A355-D377C64F33C4",
                    MiniGridMetaParentKey =
                        Wkmk
                            .TestPointDetailInspection.AsMetaParentKey()
                });
        }
    }
}
