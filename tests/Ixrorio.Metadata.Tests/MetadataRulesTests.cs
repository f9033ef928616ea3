using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.SystemOptions;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Metadata.MetaModules.Additions;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.Rules;
using Ixrorio.Metadata.SystemOptions;
using Ixrorio.Metadata.SystemOptions.Options.Editing;
using Ixrorio.Metadata.SystemOptions.Options.General;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Localization;
using Meldemex.Core.Tests;
using Xunit;

namespace Ixrorio.Metadata.Tests
{
    public class MetadataRulesTests
    {
        [Fact]
        public void Repositories_send_values_as_parameters_and_many_ids_as_one_table_valued_parameter_inside_one_transaction()
        {
            var db = new ScriptedDb();
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            var connection = MetadataChain.Connect(db);
            var committed = OpenConnection.Committed;
            var created = connection.Get<ITransactionBoundary>().Execute((c, t) =>
            {
                var modules = c.Get<IModuleAdditionRepository>();
                modules.Delete(ids);
                c.Get<ISystemOptionsSettingRepository>().GetByUserProfileId(ids[0], null, Guid.Empty);
                return modules.Create(new ModuleAddition { ModuleCode = "CUS", Name = "Custom", Order = 3 });
            });

            Assert.Equal(db.Scalar, created.Id);
            var insert = (SqlParameterCollection)db.Last("INSERT INTO ModuleAddition").Parameters;
            Assert.Equal(DBNull.Value, insert["@color"].Value);
            Assert.Equal("CUS", insert["@moduleCode"].Value);
            foreach (var sql in new[] { "DELETE t FROM ModuleAddition", "FROM SystemOptions t" })
            {
                var table = ((SqlParameterCollection)db.Last(sql).Parameters)["idTable"];
                Assert.Equal("GuidList", table.TypeName);
                Assert.Equal(ids[0].ToString(), ((DataTable)table.Value).Rows[0][0].ToString());
                Assert.Equal(2, ((DataTable)table.Value).Rows.Count);
            }
            Assert.Equal(committed + 1, OpenConnection.Committed);
            Assert.All(db.Sent, x => Assert.NotNull(x.Transaction));
        }

        [Fact]
        public void Form_theme_overrides_merged_together_keep_their_content_as_written()
        {
            var db = new ScriptedDb();
            const string content = "{\"Caption\":\"a[b]]>c &amp; d\"}";
            MetadataChain.Connect(db).Get<ITransactionBoundary>().Execute((c, t) => c.Get<IFormThemeOverrideRepository>().Merge(
                Enumerable.Range(0, 2).Select(i => { var o = new FormThemeOverride { Id = Guid.NewGuid() }; o.SetSerializedContent(content); return o; }).ToArray()));

            var xml = (string)((SqlParameterCollection)db.Last("MERGE FormThemeOverride").Parameters)["@entityXml"].Value;
            var read = XElement.Parse("<r>" + xml + "</r>").Elements().Select(x => x.Element("SerializedContent").Value);
            Assert.Equal(new[] { content, content }, read);
        }

        [Fact]
        public void Summary_theme_additions_merged_together_are_inserted_with_their_ids_as_one_is()
        {
            var db = new ScriptedDb();
            Func<int, string> insertedColumns = n =>
            {
                MetadataChain.Connect(db).Get<ITransactionBoundary>().Execute((c, t) => c.Get<ISummaryThemeAdditionRepository>()
                    .Merge(Enumerable.Range(0, n).Select(i => new SummaryThemeAddition { Id = Guid.NewGuid() }).ToArray()));
                return Regex.Match(db.Last("MERGE SummaryThemeAddition").CommandText, @"NOT MATCHED BY TARGET THEN\s+INSERT \(([^)]*)\)").Groups[1].Value;
            };

            Assert.Contains("Id,", insertedColumns(1));
            Assert.Equal(Regex.Replace(insertedColumns(1), @"\s+", ""), Regex.Replace(insertedColumns(2), @"\s+", ""));
        }

        [Fact]
        public void A_subinfo_parent_is_a_sub_level_and_what_the_repository_writes_for_it_reads_back()
        {
            Assert.True(Ixrorio.Metadata.MetaParents.DataLevelExtensions.IsSubDataLevel(DataLevel.subinfo));
            var db = new ScriptedDb();
            var read = MetadataChain.Connect(db).Get<ITransactionBoundary>().Execute((c, t) =>
            {
                var parents = c.Get<Ixrorio.Metadata.MetaParents.Additions.IMetaParentAdditionRepository>();
                parents.Create(new Ixrorio.Metadata.MetaParents.Additions.MetaParentAddition { Name = "AnodeBed", Parent = "Rectifier", DataLevel = DataLevel.subinfo });
                var written = ((SqlParameterCollection)db.Last("INSERT INTO MetaParentAddition").Parameters)["@DataLevel"].Value;
                db.With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), "AnodeBed", written });
                return parents.GetAll().Single();
            });
            Assert.Equal(DataLevel.subinfo, read.DataLevel);
        }

        [Fact]
        public void A_facility_code_gets_its_own_parent_at_a_data_level_and_another_code_the_generic_one()
        {
            var db = new ScriptedDb()
                .With("FacilityAddition", "Id,FacilityCode,Name,Module,IsDeleted", new object[] { Guid.NewGuid(), "UV", "Utility Valve", "VM", false }, new object[] { Guid.NewGuid(), "RG", "Regulator", "VM", false })
                .With("MetaParentAddition", "Id,Name,Parent,DataLevel,FacilityType", new object[] { Guid.NewGuid(), "ValveInspection", "VM", "facinsp", null },
                    new object[] { Guid.NewGuid(), "UtilityValveInspection", "VM", "facinsp", "UV" });
            var parents = MetadataChain.Connect(db).Get<Ixrorio.Metadata.MetaParents.IMetaParentKeyForDataLevelAndFacilityCode>();

            Assert.Equal(new MetaParentKey("UtilityValveInspection"), parents.GetMetaParentForDataLevelAndFacilityCode(DataLevel.facinsp, new FacilityCode("UV")));
            Assert.Equal(new MetaParentKey("ValveInspection"), parents.GetMetaParentForDataLevelAndFacilityCode(DataLevel.facinsp, new FacilityCode("RG")));
        }

        [Fact]
        public void A_user_gets_only_the_modules_the_module_licence_activates_in_their_order()
        {
            var available = MetadataChain.Connect(new ScriptedDb()).Get<IAvailableUserModulesProvider>().GetAvailableModulesForUser(Guid.NewGuid());
            Assert.Equal(new[] { "CPDM", "VM" }, available.Select(x => x.Code));
        }

        [Fact]
        public void Module_codes_are_unique_across_installed_and_added_modules()
        {
            var clash = new ScriptedDb().With("ModuleAddition", "Id,ModuleCode,Name,SortOrder", new object[] { Guid.NewGuid(), "VM", "My Valves", 1 });
            Assert.Contains(Assert.Throws<AggregateException>(() => MetadataChain.Connect(clash)).Flatten().InnerExceptions, x => x is ArgumentException);

            var modules = MetadataChain.Connect(new ScriptedDb()).Get<IMetaModuleProvider>();
            Assert.Contains(new ModuleCode("SYS"), modules.GetAllModuleCodes());
            Assert.DoesNotContain(new ModuleCode("SYS"), modules.GetModuleCodes());
            Assert.Throws<IxrorioException>(() => modules.GetModuleAttribute<string>(new ModuleCode("XYZ"), x => x.Name));
        }

        [Fact]
        public void System_options_take_user_values_only_for_private_options_fail_on_unknown_names_and_follow_the_telluric_licence()
        {
            var user = Guid.NewGuid();
            var serializer = MetadataChain.Root.Value.Get<Meldemex.Core.Serialization.IObjectSerializer>();
            var userRow = serializer.Serialize(typeof(SystemOptionEdit[]), new[]
            {
                new SystemOptionEdit { Id = new ShowGridTooltipsOption().Id, Value = "False" },
                new SystemOptionEdit { Id = new CompanyName().Id, Value = "My Company" }
            });
            Func<ISystemOptionsProvider> connect = () => MetadataChain.Connect(new ScriptedDb().With("SystemOptions", "Id,UserProfileId,Content",
                new object[] { Guid.NewGuid(), user, userRow })).Get<ISystemOptionsProvider>();

            var options = connect();
            Assert.False(options.GetUserOption<ShowGridTooltipsOption>(user).Value);
            Assert.Equal("Company Name", options.GetOption(nameof(CompanyName), user).Value);
            Assert.Throws<IxrorioException>(() => options.GetOption("NoSuchOption", null));

            TestLimiter.Telluric = true;
            Assert.True(connect().GetUserOption<ShowDetailInspectionEntryGrid>(user).Value);
            TestLimiter.Telluric = false;
            Assert.False(connect().GetUserOption<ShowDetailInspectionEntryGrid>(user).Value);
        }

        [Fact]
        public void Irf_protection_rule_flags_only_a_structure_irf_above_its_target()
        {
            var strings = MetadataChain.Connect(new ScriptedDb()).Get<ILocalizedStrings>();
            Func<MetaPropertyKey, object, decimal?, bool> violated = (key, value, target) =>
            {
                EditValueResult<IrfProtectionCriteriaResult> result = null;
                new IrfProtectionCriteriaEditValueProcess(() => true, r => result = r, value, strings,
                    new IrfProtectionCriteriaViolatedParameters { MetaPropertyKey = key, TargetIRFValue = target, StructureIrfFieldCaption = "Structure IRF" }).Process();
                Assert.Equal(result.OutsideOfTheRules, result.Result.AnyCriteriaViolated);
                return result.OutsideOfTheRules;
            };
            var irf = Wkmk.TestPointInspection.TestPointInspectionStructureIRF;

            Assert.True(violated(irf, "0.101", 0.1m));
            Assert.False(violated(irf, "0.1", 0.1m));
            Assert.False(violated(irf, "0.5", null));
            Assert.False(violated(Wkmk.TestPointInspection.TestPointInspectionStructurePs, "0.5", 0.1m));
            Assert.False(violated(irf, "high", 0.1m));
        }

        [Fact]
        public void Protection_and_casing_rule_flags_nothing_when_the_structure_reading_is_cleared()
        {
            var strings = MetadataChain.Connect(new ScriptedDb()).Get<ILocalizedStrings>();
            EditValueResult<ProtectionAndCasingCriteriaResult> result = null;
            new ProtectionAndCasingCriteriaEditValueProcess(() => true, r => result = r, null, strings, new ProtectionAndCasingCriteriaViolatedParameters
                { MetaPropertyKey = Wkmk.TestPointInspection.TestPointInspectionStructurePs, TargetStructurePS = -0.85m, IsCasingPSActive = true, CasingPSValue = -0.5m }).Process();

            Assert.False(result.OutsideOfTheRules);
        }

        [Fact]
        public void Output_expressions_that_depend_on_each_other_are_reported_as_circular()
        {
            var db = new ScriptedDb().With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                new object[] { Guid.NewGuid(), "Pipe", "A", "OutputExpression", "${Pipe.B} + 1" },
                new object[] { Guid.NewGuid(), "Pipe", "B", "OutputExpression", "${Pipe.A} + 1" },
                new object[] { Guid.NewGuid(), "Pipe", "C", "OutputExpression", "${Pipe.B} * 2" });
            var properties = MetadataChain.Connect(db).Get<IFlattenMetaPropertiesProvider>();

            Assert.Equal(new[] { "Pipe.B.Value" }, properties.GetDirectDependencies("Pipe", "C", "OutputExpression").Select(x => x.Parent + "." + x.Property + "." + x.Attribute));
            var error = Assert.Throws<IxrorioException>(() => properties.GetDependenciesRecursive("Pipe", "A", "OutputExpression").ToArray());
            Assert.StartsWith("Circular", error.Message);
        }
    }
}
