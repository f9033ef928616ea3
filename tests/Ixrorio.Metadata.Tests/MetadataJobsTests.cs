using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Linq;
using Ixrorio.Contracts.Domain.Facilities.FacilityTypeTheme;
using Ixrorio.Contracts.Domain.Security.Primitives;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Contracts.Metadata.Dsl;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Query.Bridging.Primitives;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.Reports;
using Ixrorio.Core;
using Ixrorio.Core.Collections;
using Ixrorio.Core.Excel;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Core.Metadata.MetaModules.Installed;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Scope;
using Ixrorio.Core.Security;
using Ixrorio.Core.SystemOptions;
using Ixrorio.Metadata.Bridging;
using Ixrorio.Metadata.Dsl;
using Ixrorio.Metadata.Dsl.DslVariableStrategies;
using Ixrorio.Metadata.Dsl.Imp;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Metadata.MetaModules.Installed;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Metadata.MetaProperties.DerivedFields;
using Ixrorio.Metadata.MetaPropertyAttributes.Installed;
using Ixrorio.Metadata.MetaScheduling;
using Ixrorio.Metadata.MetaScheduling.Installed;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.Rules;
using Ixrorio.Metadata.Rules.RepairDate;
using Ixrorio.Metadata.Security;
using Ixrorio.Metadata.Reports;
using Ixrorio.Metadata.Security.Menu;
using Ixrorio.Metadata.SystemOptions.Options.Criteria;
using Ixrorio.Metadata.SystemOptions.Options.Editing;
using Ixrorio.Metadata.SystemOptions.Options.General;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Xunit;

namespace Ixrorio.Metadata.Tests
{
    public class MetadataJobsTests
    {
        [Fact]
        public void Installed_metadata_carries_modules_attributes_and_scheduling_types()
        {
            var c = MetadataChain.Connect(new ScriptedDb());
            var modules = c.Get<IInstalledMetaModuleProvider>();
            Assert.Equal(new[] { "CPDM", "ISM", "VM", "ACM", "ICM", "LSM" }, modules.GetModulesData().Select(m => m.ModuleCode));
            Assert.All(modules.GetModulesData(), m => Assert.True(m.IsInstalled));
            Assert.Equal(10, c.Get<IInstalledMetaModuleCodeProvider>().GetNonVirtualModuleCodes().Count());

            var attributes = c.Get<IInstalledMetaPropertyAttributesDataLoader>();
            Assert.Equal("true", attributes.GetItem("UserEnabledExpression").DefaultAttributeValue);
            Assert.True(attributes.GetItem("CaptionExpression").ValueIsExpression);
            Assert.False(attributes.HasItem("userEnabledExpression"));

            var schedulingTypes = c.Get<IInstalledMetaSchedulingTypeItemDataLoader>().GetMetaSchedulingTypeItems();
            Assert.Equal(26, schedulingTypes.Length);
            Assert.Equal(new[] { "Annual Bond", "Periodic Bond - Critical", "Periodic Bond - Non-Critical" },
                schedulingTypes.Where(x => x.BaseFacilityCode == "BD").Select(x => x.SchedulingTypeName).OrderBy(x => x));
        }

        [Fact]
        public void Modules_merge_the_installed_ones_with_additions_read_from_ModuleAddition()
        {
            var db = new ScriptedDb().With("ModuleAddition", "Color,Id,IsUserDefined,ModuleCode,Name,SortOrder",
                new object[] { "#FF0000", Guid.NewGuid(), true, "CUS", "Custom Readings", 1 });
            var modules = MetadataChain.Connect(db).Get<IMetaModuleProvider>();

            Assert.Equal(new[] { "CPDM", "ISM", "VM", "ACM", "ICM", "LSM", "CUS" }, modules.GetModuleCodes().Select(x => x.Code));
            Assert.Equal(new[] { "CPDM", "ISM", "VM", "ACM", "ICM", "LSM" }, modules.GetInstalledModuleCodes().Select(x => x.Code));
            Assert.True(modules.IsUserDefined(new ModuleCode("CUS")));
            Assert.Equal("Custom Readings", modules.GetModuleAttribute<string>(new ModuleCode("CUS"), x => x.Name));
            Assert.Contains("ORDER BY SortOrder", db.Last("FROM ModuleAddition").CommandText);
        }

        [Fact]
        public void Derived_field_meta_info_names_the_computed_field_and_what_invalidates_it()
        {
            var derived = MetadataChain.Connect(new ScriptedDb()).GetAll<IDerivedFieldMetaInfo>();
            var daysUntilDelinquent = derived.Single(x => x.MetaPropertyKey == Wkmk.Facility.DaysUntilDelinquent);
            Assert.Equal(new[] { "Invalidate within the Facility if FacilityDelinquentDateTime is changed" },
                daysUntilDelinquent.GetInvalidationDependencies().Select(x => x.ToString()));

            var nativeDate = derived.Single(x => x.MetaPropertyKey == Wkmk.TestPointInspection.EffectiveNativeDateTime);
            Assert.Contains(nativeDate.GetInvalidationDependencies(), d => d.DependsOn == Wkmk.TestPointInspection.TestPointInspectionNativePs);
            Assert.Contains(derived, x => x.MetaPropertyKey == Wkmk.Facility.FacilityDueDates && x.GetType().IsDefined(typeof(InvalidateOnStfloChangeAttribute), true));
        }

        [Fact]
        public void Code_installed_configuration_shows_telluric_fields_only_with_the_licence_and_off_the_handheld()
        {
            var c = MetadataChain.Connect(new ScriptedDb());
            var models = c.GetAll<ICodeInstalledPropertyConfiguration>().SelectMany(x => x.GetMetaPropertyConfigModels()).ToArray();
            Func<string, string, MetaPropertyConfigModel> model = (p, f) => models.Single(m => m.ParentName == p && m.PropertyName == f);
            var telluric = model("PipelineInformation", "TelluricCompensationRequired").AvailableInDataEntryUiThemes;
            var scopes = c.Get<IPropertyTemplateContextExpressionScopeFactory>();
            Func<OutputMedium, object> shown = m => telluric(scopes.Build(PropertyTemplateContext.PipelineInformation, new FacilityCode[0], m));

            TestLimiter.Telluric = true;
            Assert.Equal(true, shown(OutputMedium.Screen));
            Assert.Equal(false, shown(OutputMedium.Gemini));
            TestLimiter.Telluric = false;
            Assert.Equal(false, shown(OutputMedium.Screen));

            var effectiveDate = model("PipelineInformation", "PipelineInformationEffectiveDate").DefaultValueExpression;
            Assert.Equal(DateTime.Today, effectiveDate(scopes.Build(PropertyTemplateContext.PipelineInformation, new FacilityCode[0], OutputMedium.Screen)));
        }

        [Fact]
        public void Milepost_formatter_turns_mileposts_into_points_and_back_by_location_format()
        {
            var formatter = MetadataChain.Connect(new ScriptedDb()).Get<IMilepostFormatter>();
            var sf = formatter.FromMilepost("1.5a", "SF");
            Assert.Equal("       1.5000A ", sf.Milepost);
            Assert.Equal(24140160000L, sf.Point);
            Assert.Equal("       1.5000A ", formatter.FromPointAndAlpha(sf.Point, "A", "SF").Milepost);

            Assert.Equal("   18939.3937  ", formatter.FromMilepost("99999", "SF").Milepost);
            Assert.Equal("SF", formatter.FromMilepost("12+3", "SP", isRelativeMilepost: true).Format);
            Assert.Throws<ArgumentException>(() => formatter.FromMilepost("1", "XX"));
        }

        [Fact]
        public void Casing_isolation_rule_flags_a_structure_and_casing_reading_too_close_together()
        {
            var rule = MetadataChain.Connect(new ScriptedDb()).Get<ICasingIsolationCriteriaValidator>();
            Func<object, decimal?, CasingCriteriaResult> check = (edited, casing) => rule.CheckCriteria(edited, new CasingCriteriaViolatedParameters
            {
                MetaPropertyKey = Wkmk.TestPointInspection.TestPointInspectionStructurePs, IsCasingPSActive = true, CasingPSValue = casing,
                StructurePsFieldCaption = "Structure P/S", CasingPSFieldCaption = "Casing P/S", CasingCriteriaMinimumDifferenceBetweenPSAndCS = 0.1m
            });

            var violated = check("-0.90", -0.85m);
            Assert.True(violated.CriteriaViolated);
            Assert.Equal("Structure P/S", violated.CriteriaViolation.FieldName);
            Assert.False(check("-0.95", -0.85m).CriteriaViolated);
            Assert.False(check("-0.90", null).CriteriaViolated);
            Assert.False(check("n/a", -0.85m).CriteriaViolated);
        }

        [Fact]
        public void Scheduling_merges_time_between_surveys_and_schedule_definitions_with_their_overrides()
        {
            Guid monthly = Guid.NewGuid(), north = Guid.NewGuid(), south = Guid.NewGuid(), annual = Guid.NewGuid(), rectifier = Guid.NewGuid();
            var db = new ScriptedDb()
                .With("TimeBetweenSurveysSettingAddition", "Id,TimeBetweenSurveys,TimeBetweenSurveysUnit,TargetMonth,GracePeriod,GracePeriodUnit",
                    new object[] { monthly, 12, (int)TimeUnit.Month, 3, 1.5m, (int)TimeUnit.Month })
                .With("TimeBetweenSurveysSettingOverride", "Id,TimeBetweenSurveysId,TargetMonth,GracePeriod,GracePeriodUnit,Hide",
                    new object[] { Guid.NewGuid(), monthly, 6, 2m, (int)TimeUnit.Week, true })
                .With("ScheduleDefinition", "Id,ScheduleName,ScheduleByRightOfWay,ScheduleTypeSettingIdList",
                    new object[] { north, "North", false, "{\"IdList\":[\"" + annual + "\"]}" }, new object[] { south, "South", true, null })
                .With("ScheduleDefinitionOverride", "Id,ScheduleDefinitionId,ScheduleName,ScheduleByRightOfWay,ScheduleTypeSettingIdList",
                    new object[] { Guid.NewGuid(), north, "North (2025)", true, "{\"IdList\":[\"" + annual + "\",\"" + rectifier + "\"]}" });
            var c = MetadataChain.Connect(db);
            var context = new ObjectContext();
            foreach (var key in new[] { CacheKey.MetaScheduling, CacheKey.MetaSchedulingDefinitions })
                c.GetAll<IMetaContextInitializer>().Single(x => x.CacheKey == key).Initialize(context);

            var times = context.Get<IMetaTimeBetweenSurveysProvider>();
            Assert.Equal(6, times.GetFor(monthly).TargetMonth);
            Assert.True(times.GetFor(monthly).Hide);
            Assert.Equal(3, times.GetTimeBetweenSurveysRaw().Single().TargetMonth);
            Assert.Equal("12 Month", times.GetDisplayFor(monthly));
            Assert.Equal(new[] { Tuple.Create((decimal?)2m, (int?)(int)TimeUnit.Week) }, times.GetGracePeriods());

            var schedules = context.Get<IScheduleDefinitionProvider>();
            Assert.Equal(new[] { "North (2025)", "South" }, schedules.GetScheduleDefinitions().Select(x => x.ScheduleName));
            Assert.True(schedules.GetFor(north).IsOverride);
            Assert.Equal(new[] { annual, rectifier }, schedules.GetFor(north).ScheduleTypeSettingIdList);
            Assert.Empty(schedules.GetFor(south).ScheduleTypeSettingIdList);
        }

        [Fact]
        public void Providers_come_from_the_meta_context_so_an_expired_key_or_a_saved_theme_shows_at_once()
        {
            var db = new ScriptedDb();
            var c = MetadataChain.Connect(db);
            Assert.Equal(26, c.Get<IMetaSchedulingTypeProvider>().GetSchedulingTypes().Count());
            db.With("ScheduleTypeSettingAddition", "Id,SchedulingTypeName,BaseFacilityCode", new object[] { Guid.NewGuid(), "Quarterly Valve", "UV" });
            c.Get<IMetaContextProvider>().ExpireMetaContext(CacheKey.MetaProperties);
            Assert.Contains("Quarterly Valve", c.Get<IMetaSchedulingTypeProvider>().GetSchedulingTypes().Select(x => x.SchedulingTypeName));

            Assert.Empty(c.Get<IFacilityThemesProvider>().GetAllFacilityTypeThemes());
            var theme = new FacilityTypeThemeInfo { Id = Guid.NewGuid(), Name = "Valves", FacilityTypes = new[] { "UV" } };
            var saved = c.Get<ITransactionBoundary>().Execute((t, a) => t.Get<IFacilityThemesUpdateProvider>().SaveOrUpdate(new[] { theme }, Guid.NewGuid()));
            Assert.Null(saved.ErrorMessage);
            db.With("FacilityTypeThemeAddition", "Id,Name,SerializedContent", new object[] { theme.Id, theme.Name, ((SqlParameterCollection)db.Last("MERGE FacilityTypeThemeAddition").Parameters)["@SerializedContent"].Value });
            Assert.Equal("Valves", c.Get<IFacilityThemesProvider>().GetAllFacilityTypeThemes().Single().Name);
        }

        [Fact]
        public void Facility_themes_merge_the_installed_resource_with_additions_and_overrides()
        {
            Guid valves = Guid.NewGuid(), testPoints = Guid.NewGuid();
            var serializer = MetadataChain.Root.Value.Get<IObjectSerializer>();
            Func<Guid, string, string[], object[]> row = (id, name, codes) => new object[] { id, name, serializer.Serialize(typeof(string[]), codes) };
            var db = new ScriptedDb()
                .With("FacilityTypeThemeAddition", "Id,Name,SerializedContent", row(valves, "Valves", new[] { "UV" }), row(testPoints, "Test points", new[] { "TP" }))
                .With("FacilityTypeThemeOverride", "Id,Name,SerializedContent", row(testPoints, "Test points and rectifiers", new[] { "TP", "RE" }));
            var themes = MetadataChain.Connect(db).Get<IFacilityThemesProvider>().GetAllFacilityTypeThemes().ToArray();

            Assert.Equal(new[] { "Valves", "Test points and rectifiers" }, themes.Select(x => x.Name));
            Assert.True(themes[1].IsOverride);
            Assert.Equal(new[] { "TP", "RE" }, themes[1].FacilityTypes);
        }

        [Fact]
        public void System_options_come_from_the_global_and_user_rows_and_fall_back_to_their_defaults()
        {
            Guid user = Guid.NewGuid(), otherUser = Guid.NewGuid();
            var serializer = MetadataChain.Root.Value.Get<IObjectSerializer>();
            Func<SystemOptionEdit[], string> content = edits => serializer.Serialize(typeof(SystemOptionEdit[]), edits);
            var db = new ScriptedDb().With("SystemOptions", "Id,UserProfileId,Content",
                new object[] { Guid.NewGuid(), Guid.Empty, content(new[]
                {
                    new SystemOptionEdit { Id = new CompanyName().Id, Value = "Northern Pipelines" },
                    new SystemOptionEdit { Id = new ShowGridTooltipsOption().Id, Value = "True", IsPrivate = true }
                }) },
                new object[] { Guid.NewGuid(), user, content(new[] { new SystemOptionEdit { Id = new ShowGridTooltipsOption().Id, Value = "False" } }) });
            var options = MetadataChain.Connect(db).Get<ISystemOptionsProvider>();

            Assert.Equal("Northern Pipelines", options.GetGlobalOption<CompanyName>().Value);
            Assert.Equal(0.100m, options.GetGlobalOption<CasingCriteriaMinimumDifferenceBetweenPSAndCS>().Value);
            Assert.False(options.GetUserOption<ShowGridTooltipsOption>(user).Value);
            Assert.True(options.GetUserOption<ShowGridTooltipsOption>(otherUser).Value);
            Assert.Contains("UserProfileId", db.Last("FROM SystemOptions").CommandText);
        }

        [Fact]
        public void Facilities_parents_and_properties_merge_additions_and_overrides_read_from_their_tables()
        {
            var db = new ScriptedDb()
                .With("FacilityAddition", "Id,FacilityCode,Name,Module,SortOrder,IsSchedulable,IsDeleted",
                    new object[] { Guid.NewGuid(), "UV", "Utility Valve", "VM", 1, true, false })
                .With("MetaParentAddition", "Id,Name,Parent,Caption,FacilityType,ThreeLetterAlias",
                    new object[] { Guid.NewGuid(), "UtilityValveInspection", "VM", "Utility valve inspection", "UV", "UVI" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    new object[] { Guid.NewGuid(), "TestPointInspection", "UserReading1", "ToolTip", "First user reading" },
                    new object[] { Guid.NewGuid(), "TestPointInspection", "UserReading1", "Hide", "false" })
                .With("PropertyOverride", "Id,ParentName,PropertyName,AttributeName,Value",
                    new object[] { Guid.NewGuid(), "TestPointInspection", "UserReading1", "Hide", "true" });
            var c = MetadataChain.Connect(db);

            var facilities = c.Get<IMetaFacilityProvider>();
            Assert.Equal(new[] { "UV" }, facilities.GetFacilityCodes(new ModuleCode("VM")).Select(x => x.Token));
            Assert.True(facilities.IsFacilityAddition(new FacilityCode("UV")));
            Assert.Equal("Utility Valve", facilities.GetFacilityAttribute<string>(new FacilityCode("UV"), x => x.Name));

            var parents = c.Get<Ixrorio.Metadata.MetaParents.IMetaParentProvider>();
            var inspection = new MetaParentKey("UtilityValveInspection");
            Assert.True(parents.IsParentValid(inspection));
            Assert.Equal("UVI", parents.GetParentAttributeValue(inspection, "ThreeLetterAlias"));
            Assert.Equal(new FacilityCode("UV"), facilities.GetFacilityCodeFromParent(inspection, c.Get<IMetaPropertyProvider>()));

            var properties = c.Get<IFlattenMetaPropertiesProvider>();
            Assert.Equal(new[] { "UserReading1" }, properties.GetProperties("TestPointInspection"));
            Assert.Equal("First user reading", properties.GetAttribute("TestPointInspection", "UserReading1", "ToolTip").Value);
            Assert.Equal(true, properties.GetAttribute("TestPointInspection", "UserReading1", "Hide").Value);
            Assert.Equal("TestPointInspection", properties.GetAttribute("TestPointInspection", "UserReading1", "Parent").Value);
        }

        [Fact]
        public void Descendants_are_found_through_foreign_keys_even_where_two_parents_point_at_each_other()
        {
            var db = new ScriptedDb()
                .With("MetaParentAddition", "Id,Name,Parent", new object[] { Guid.NewGuid(), "Station", "VM" },
                    new object[] { Guid.NewGuid(), "Pump", "VM" }, new object[] { Guid.NewGuid(), "Valve", "VM" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    new object[] { Guid.NewGuid(), "Pump", "StationId", "SqlDataType", "uniqueidentifier" },
                    new object[] { Guid.NewGuid(), "Pump", "ValveId", "SqlDataType", "uniqueidentifier" },
                    new object[] { Guid.NewGuid(), "Valve", "PumpId", "SqlDataType", "uniqueidentifier" });
            AncestralTree<IParentModel, IPropertyModel>[] descendants;
            MetadataChain.Connect(db).Get<IMetaPropertyProviderModel>().GetDescendantsOf(new MetaParentKey("Station"), out descendants);

            Assert.Equal(2, descendants.Length);
        }

        [Fact]
        public void Dsl_runs_in_the_expression_context_translates_captions_checks_cycles_and_sends_its_variables_as_sql_parameters()
        {
            var db = new ScriptedDb().With("FacilityAddition", "Id,FacilityCode,Name,Module,IsDeleted", new object[] { Guid.NewGuid(), "UV", "Utility Valve", "VM", false })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                new object[] { Guid.NewGuid(), "TestPointInspection", "UserReading1", "ToolTip", "First user reading" },
                new object[] { Guid.NewGuid(), "TestPointInspection", "UserReading1", "CaptionExpression", "'First reading'" },
                new object[] { Guid.NewGuid(), "TestPointInspection", "UserReading2", "OutputExpression", "${TestPointInspection.UserReading1} * 2" });
            var c = MetadataChain.Connect(db, x => x.Set(BasedOnMode.Route));
            Func<string, object> run = e => c.Get<IExpressionContextService>().Execute(c.Get<IRuntimeExpressionCompiler>().Compile(e), c, null);

            Assert.Equal("First user reading", run("IIF($BasedOnMode.Route, ${TestPointInspection.UserReading1.ToolTip}, 'none')"));
            Assert.Equal("none", run("IIF($BasedOnMode.Schedule, ${TestPointInspection.UserReading1.ToolTip}, 'none')"));
            Assert.Equal("Utility Valve", run("$FacilityName.UV"));

            var checker = c.Get<ICircularDependencyChecker>();
            Func<string, MetaPropertyKey> key = p => new MetaPropertyKey(new MetaParentKey("TestPointInspection"), p);
            Assert.False(checker.IsValid("${TestPointInspection.UserReading2} + 1", key("UserReading1")));
            Assert.True(checker.IsValid("${TestPointInspection.UserReading2} + 1", key("UserReading3")));

            var translator = c.Get<IUserDslTranslator>();
            Assert.Equal("[First reading] * 2", translator.ToUserExpression("${TestPointInspection.UserReading1} * 2"));
            var translated = translator.ToDsl("[First reading] > 1 AND [Nope] = 2");
            Assert.Equal("${TestPointInspection.UserReading1} > 1 AND [Nope] = 2", translated.TranslatedExpression);
            Assert.Equal(new[] { "[Nope]" }, translated.InvalidCaptions);

            Assert.Equal("case @basedOnMode when 'Route' then cast( 1 as bit ) else cast( 0 as bit ) end",
                c.Get<ISqlExpressionCompiler>().Compile("$BasedOnMode.Route")(new SqlColumns()));
            var command = new SqlCommand();
            var query = new GetFacilityMatrixQuery { BasedOnSpecification = new BasedOnSpecification { BasedOnMode = BasedOnMode.Schedule } };
            foreach (var strategy in c.GetAll<IDslVariableResolverStrategy>())
            {
                string[] found;
                if (strategy is IDslVariableSqlParameterStrategy && strategy.ContainsDslVariables("$BasedOnMode.Route AND $FacilityName.UV = 'Utility Valve'", out found))
                    ((IDslVariableSqlParameterStrategy)strategy).AddSqlParameters(command, query, found);
            }
            Assert.Equal("Utility Valve", command.Parameters["@facilityName_UV"].Value);
            Assert.Equal("Schedule", command.Parameters["@basedOnMode"].Value);
        }

        [Fact]
        public void Two_facility_names_in_one_sql_expression_are_sent_as_two_parameters()
        {
            var db = new ScriptedDb().With("FacilityAddition", "Id,FacilityCode,Name,Module,IsDeleted",
                new object[] { Guid.NewGuid(), "UV", "Utility Valve", "VM", false }, new object[] { Guid.NewGuid(), "RG", "Regulator", "VM", false });
            var c = MetadataChain.Connect(db);
            var resolver = c.GetAll<IDslVariableResolverStrategy>().OfType<FacilityNameResolver>().Single();
            string[] found;
            resolver.ContainsDslVariables("$FacilityName.UV = 'a' OR $FacilityName.RG = 'b'", out found);
            var command = new SqlCommand();
            resolver.AddSqlParameters(command, new GetFacilityMatrixQuery(), found);

            Func<string, object> sent = e => command.Parameters[c.Get<ISqlExpressionCompiler>().Compile(e)(new SqlColumns())].Value;
            Assert.Equal("Utility Valve", sent("$FacilityName.UV"));
            Assert.Equal("Regulator", sent("$FacilityName.RG"));
        }

        [Fact]
        public void A_filter_on_a_text_value_with_a_quote_keeps_the_value_as_one_dsl_string()
        {
            var db = new ScriptedDb().With("MetaParentAddition", "Id,Name,Parent", new object[] { Guid.NewGuid(), "Valve", "VM" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value", new object[] { Guid.NewGuid(), "Valve", "Remarks", "SqlDataType", "nvarchar" });
            var criterion = new FilterCriterionData { FilterOperator = FilterOperator.IsEqualTo, FilterProperty = new MetaPropertyKeyToken { ParentName = "Valve", PropertyName = "Remarks" },
                ArgumentValue1 = new FilterExpressionData { LiteralValue = "O'Brien" } };
            var built = MetadataChain.Connect(db).Get<Ixrorio.Metadata.FilterExpressions.IFilterDslExpressionBuilder>()
                .BuildFilterDslExpression(new FilterData { Groups = new[] { new FilterGroupData { Criteria = new[] { criterion } } } });

            Assert.Equal("(${Valve.Remarks} = 'O''Brien')", built);
        }

        [Fact]
        public void Bridge_definition_validator_reports_files_maps_and_keys()
        {
            var validator = MetadataChain.Connect(new ScriptedDb()).Get<IBridgeDefinitionValidator>();
            Func<string, string, bool, BridgeMapData> map = (column, property, key) => new BridgeMapData
            { ExternalColumn = column, IsFacilityKey = key, InternalColumn = property == null ? null : new MetaPropertyKeyToken { ParentName = "RectifierInspection", PropertyName = property } };
            var good = new BridgeDataItemData { Id = Guid.NewGuid(), ToIXRORIOFilename = "rectifiers.csv", Maps = new[] { map("RT_ID", "Identifier", true), map("VOLTS", "Voltage", false) } };
            var bad = new BridgeDataItemData { Id = Guid.NewGuid(), Maps = new[] { map("VOLTS", "Voltage", false), map("V2", "Voltage", false), map("AMPS", null, false) } };
            Func<BridgeDataItemData[], BridgeValidationResult[]> validate = items =>
                validator.Validate(new BridgeDefinitionValidator.Model { BridgeDefinition = new BridgeDefinitionData { UseFacilityKey = true, DataItems = items } });

            Assert.Empty(validate(new[] { good }));
            var results = validate(new[] { good, bad });
            Assert.Equal(new[] { "InvalidFile", "UnMapped", "NonUniqueMap", "RequiredKey" }, results.Select(x => x.Type.ToString()));
            Assert.All(results, x => Assert.Equal(bad.Id, x.DataItemId));
            Assert.Equal("RectifierInspection.Voltage", results[2].Column);
            Assert.Equal("General", validator.Validate(new BridgeDefinitionValidator.Model()).Single().Type.ToString());
        }

        [Fact]
        public void Output_specifications_map_an_output_to_its_guids_and_themes_come_with_their_stored_content()
        {
            var serializer = MetadataChain.Root.Value.Get<IObjectSerializer>();
            var content = serializer.Serialize(typeof(SummaryThemeSerializedContent), new SummaryThemeSerializedContent
            {
                Summations = new[] { new SummaryLayoutSummation { Caption = "Readings", Operation = default(SummationOperation) } },
                PaperSettings = new Ixrorio.Contracts.Domain.PaperSettings.PaperSettings { Orientation = 2 }
            });
            Guid fso = Guid.NewGuid(), fsoi = Guid.NewGuid();
            var db = new ScriptedDb()
                .With("SummaryThemeOverride", "Id,Name,BasedOnMode,FacilitySpecificOutputId,SerializedContent,ThemeAccessLevel,ThemeType",
                    new object[] { Guid.NewGuid(), "Monthly readings", (int)BasedOnMode.Route, Guid.NewGuid(), content, (int)ThemeAccessLevel.Public, (int)ThemeOutput.Summary })
                .With("FacilityAddition", "Id,FacilityCode,Name,Module,IsDeleted", new object[] { Guid.NewGuid(), "UV", "Utility Valve", "VM", false })
                .With("FacilitySpecificOutputAddition", "Id,OutputClassType,OutputMedium,FacilitySpecificOutputTypeMode,SerializedFacilityCodes,FacilitySpecificOutputId,FacilitySpecificOutputInstanceId",
                    new object[] { Guid.NewGuid(), (int)OutputClassType.Information, (int)OutputMedium.Screen, (int)FacilitySpecificOutputTypeMode.MultipleFacilities,
                        serializer.Serialize(typeof(FacilityCodeToken[]), new[] { new FacilityCodeToken { Token = "UV" } }), fso, fsoi });
            var c = MetadataChain.Connect(db);

            var summary = c.Get<IOverrideSummaryLayoutThemesProvider>().GetLayouts().Single();
            Assert.Equal("Monthly readings", summary.Name);
            Assert.True(summary.IsOverride);
            Assert.Equal(BasedOnMode.Route, summary.BasedOnMode);
            Assert.Equal("Readings", summary.Summations.Single().Caption);
            Assert.Equal(2, summary.PaperSettings.Orientation);

            var guids = c.Get<IScenarioGuidsProvider>();
            Func<OutputClassType, OutputMedium, FacilitySpecificOutputTypeMode, string, ScenarioWithGuid> match = (type, medium, mode, code) =>
                guids.GetMatch(type, medium, mode, null, new[] { new FacilityCode(code) });
            Assert.Equal("9fa11011-6d12-4290-b1cf-7968c8cd64ca", match(OutputClassType.Catalog, OutputMedium.WritableTable, FacilitySpecificOutputTypeMode.SingleFacilityType, "ZZ").FsoGuid);
            Assert.Equal("9D63F0AE-6537-4A80-8CF6-B95144990577", match(OutputClassType.Inspection, OutputMedium.Output, FacilitySpecificOutputTypeMode.NonPOP, "UV").FsoGuid);
            Assert.Equal("0cff7de2-f98b-4e8f-bb9c-8c6361137b13", match(OutputClassType.DataCollectionReport, OutputMedium.Output, FacilitySpecificOutputTypeMode.ModuleFacilityTypes, "UV").FsoGuid);
            Assert.Equal(fsoi.ToString(), match(OutputClassType.Information, OutputMedium.Screen, FacilitySpecificOutputTypeMode.MultipleFacilities, "UV").FsoiGuid);
        }

        [Fact]
        public void An_output_instance_with_two_stored_filter_overrides_still_loads_its_override()
        {
            var serializer = MetadataChain.Root.Value.Get<IObjectSerializer>();
            Guid fsoi = Guid.NewGuid();
            Func<string, object[]> row = header => new object[] { fsoi, Guid.NewGuid(),
                serializer.Serialize(typeof(FilterData), new FilterData { Groups = new[] { new FilterGroupData { Header = header, Criteria = new FilterCriterionData[0] } } }) };
            var db = new ScriptedDb().With("FacilitySpecificOutputInstanceOverride", "FSOInstanceId,Id,SerializedFilterDefinition", row("first"), row("second"));

            var overrides = MetadataChain.Connect(db).Get<IOverridesFacilitySpecificOutputInstancesProvider>();
            Assert.Equal("second", overrides.GetOverride(fsoi).Groups.Single().Header);
        }

        [Fact]
        public void Repair_date_validators_warn_about_dates_out_of_order_in_the_future_or_before_the_minimum()
        {
            var db = new ScriptedDb().With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                new object[] { Guid.NewGuid(), "FacilityMaintenance", "FacilityMaintenanceRepairFoundDateTime", "CaptionExpression", "'Found'" },
                new object[] { Guid.NewGuid(), "FacilityMaintenance", "FacilityMaintenanceRepairCorrectedDateTime", "CaptionExpression", "'Corrected'" });
            var validator = MetadataChain.Connect(db).Get<IAllRepairDatesValidator>();
            MetaPropertyKey found = Wkmk.FacilityMaintenance.FacilityMaintenanceRepairFoundDateTime, corrected = Wkmk.FacilityMaintenance.FacilityMaintenanceRepairCorrectedDateTime;
            Func<DateTime?, DateTime?, DateTime?, RepairDateResult> validate = (f, i, c) => validator.Validate(
                new RepairDateValidatorParameters(found, f, Wkmk.FacilityMaintenance.FacilityMaintenanceRepairInitiatedDateTime, i, corrected, c));

            Assert.False(validate(new DateTime(2024, 5, 1), new DateTime(2024, 5, 2), new DateTime(2024, 5, 3)).IsInvalid);
            var outOfOrder = validate(new DateTime(2024, 5, 2), null, new DateTime(2024, 5, 1));
            Assert.Equal(new[] { found, corrected }, outOfOrder.Errors.Select(x => x.PropertyKey));
            Assert.Equal(found, outOfOrder.PropertyKey);
            Assert.Equal(new[] { "Xxx Comes After Yyy", "Xxx Comes Before Yyy" }, outOfOrder.WarningMessages.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("Date Entered Is Later Than Today", validate(null, null, DateTime.Now.AddDays(2)).WarningMessages.Trim());
            Assert.Equal("Date Entered Is Potentially Earlier Than Intended", validate(null, null, new DateTime(1950, 1, 1)).WarningMessages.Trim());
        }

        [Fact]
        public void Menu_security_builds_the_menu_hierarchy_and_resolves_access_by_role()
        {
            Guid inspector = Guid.NewGuid(), admins = Guid.NewGuid();
            var db = new ScriptedDb()
                .With("UserRole", "Id,Name,UserRoleId", new object[] { inspector, "Inspector", InstalledUserRoleIds.User })
                .With("UserRoleMenuDenial", "Id,UserRoleId,MenuNodeLevel,DenialType,PropertyName",
                    new object[] { Guid.NewGuid(), inspector, (int)MenuNodeLevel.DataEntry, (int)MenuAccessLevel.Field, "TestPointInspection.CasingPs" });
            var c = MetadataChain.Connect(db);

            var roots = c.Get<IMenuNodeHierarchyBuilder>().BuildRootHierarchyNodes().ToArray();
            Assert.All(roots, x => Assert.Null(x.Parent));
            Assert.Contains(roots.Single(x => x.MenuNodeLevel == MenuNodeLevel.File).GetChildren(), x => x.MenuNodeLevel == MenuNodeLevel.File_Exit);
            Assert.Contains(roots, x => x.MenuNodeLevel == MenuNodeLevel.DataEntry);

            var security = c.Get<ISecurityResolver>();
            Assert.False(security.CanAccess(inspector, Wkmk.TestPointInspection.CasingPs));
            Assert.True(security.CanAccess(inspector, Wkmk.TestPointInspection.TestPointInspectionStructurePs));
            Assert.True(security.CanAccess(InstalledUserRoleIds.ReadOnly, Wkmk.TestPointInspection.CasingPs));
            Assert.True(security.CanAccess(inspector, new MenuNodeId(MenuNodeLevel.File_SelectROW, null, null, null, null)));
            Assert.False(security.IsAdministrator(inspector));
            Assert.True(MetadataChain.Connect(new ScriptedDb().With("UserRole", "Id,Name,UserRoleId", new object[] { admins, "Admins", InstalledUserRoleIds.SysAdmin }))
                .Get<ISecurityResolver>().IsAdministrator(admins));
        }

        [Fact]
        public void Menu_model_lists_the_output_instances_the_caller_hands_in_and_grants_them_by_role()
        {
            Guid inspector = Guid.NewGuid();
            var spreadsheet = TestOutputClass.Spreadsheet;
            var fsoi = spreadsheet.FacilitySpecificOutputInstances.Single().Id;
            var db = new ScriptedDb()
                .With("FacilityAddition", "Id,FacilityCode,Name,Module,IsDeleted", new object[] { Guid.NewGuid(), "UV", "Utility Valve", "VM", false })
                .With("UserRole", "Id,Name,UserRoleId", new object[] { inspector, "Inspector", InstalledUserRoleIds.User })
                .With("UserRoleMenuDenial", "Id,UserRoleId,MenuNodeLevel,DenialType,ModuleCode,FacilityCode,FacilitySpecificOutputId,FacilitySpecificOutputInstanceId",
                    new object[] { Guid.NewGuid(), inspector, (int)MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi, (int)MenuAccessLevel.Edit, "VM", "UV", spreadsheet.Id, fsoi });
            var c = MetadataChain.Connect(db);

            var node = c.Get<IMenuModelBuilder>().BuildRootNodes().SelectMany(x => x.FlattenHierarchy(n => n.GetChildren()))
                .Single(x => x.MenuNodeId.MenuNodeLevel == MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi);
            Assert.Equal(new MenuNodeId(MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi, new ModuleCode("VM"), spreadsheet.Id, fsoi, new FacilityCode("UV")), node.MenuNodeId);
            Assert.Equal(OutputClassType.SpreadsheetDataview, c.Get<IMenuModelSpecificationProvider>().GetSpecificationFor(fsoi).OutputClassType);

            var security = c.Get<ISecurityResolver>();
            Assert.False(security.CanEdit(inspector, node.MenuNodeId));
            Assert.True(security.CanEdit(InstalledUserRoleIds.User, node.MenuNodeId));
            Assert.True(security.CanAccess(InstalledUserRoleIds.User, node.MenuNodeId));
        }

        [Fact]
        public void Menu_restrictions_cascade_from_access_to_delete_and_count_the_parent_role()
        {
            Guid inspector = Guid.NewGuid(), trainee = Guid.NewGuid();
            MenuNodeId routes = MenuNodeLevel.DataEntry_DefineRoutes.ToMenuNodeId(), schedules = MenuNodeLevel.DataEntry_DefineSchedules.ToMenuNodeId();
            var db = new ScriptedDb()
                .With("UserRole", "Id,Name,UserRoleId", new object[] { inspector, "Inspector", InstalledUserRoleIds.User }, new object[] { trainee, "Trainee", inspector })
                .With("UserRoleMenuDenial", "Id,UserRoleId,MenuNodeLevel,DenialType",
                    new object[] { Guid.NewGuid(), inspector, (int)routes.MenuNodeLevel, (int)MenuAccessLevel.Access },
                    new object[] { Guid.NewGuid(), trainee, (int)schedules.MenuNodeLevel, (int)MenuAccessLevel.Edit });
            var security = MetadataChain.Connect(db).Get<ISecurityResolver>();

            Assert.False(security.CanAccess(inspector, routes) || security.CanEdit(inspector, routes) || security.CanAccess(trainee, routes));
            Assert.True(security.CanAccess(trainee, schedules) && security.CanAdd(trainee, schedules));
            Assert.False(security.CanEdit(trainee, schedules) || security.CanDelete(trainee, schedules));
            Assert.True(security.CanEdit(trainee, MenuNodeLevel.DataEntry_EditScheduleSettings.ToMenuNodeId()));
        }

        [Fact]
        public void Report_table_is_written_as_xlsx_csv_or_xml_by_its_extension_and_another_format_is_refused()
        {
            var c = MetadataChain.Connect(new ScriptedDb());
            var report = c.Get<IReportRunnerInteractionFactory>().GetReportRunnerInteraction(ReportRunnerMode.Service);
            var table = new DataTable("Readings");
            table.Columns.Add("Facility");
            table.Columns.Add("Reading");
            table.Rows.Add("TP-1", "-0.85");
            table.Rows.Add("TP-2", "-1.10");
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Func<string, string> path = extension => Path.Combine(folder, "report" + extension);

            foreach (var format in new[] { FileFormat.Excel, FileFormat.CSV })
            {
                report.ExportToFile(table, path(format.FilenameExtensions.Single().TrimStart('*')));
                var read = c.Get<IExcelFileService>().Read(path(format.FilenameExtensions.Single().TrimStart('*')), format);
                Assert.Equal(new[] { "TP-1|-0.85", "TP-2|-1.10" }, read.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
            }
            report.ExportToFile(table, path(".xml"));
            Assert.Equal("-1.10", c.Get<IXmlFileService>().Read(path(".xml")).Rows[1]["Reading"].ToString());

            Assert.Contains("not supported", Assert.Throws<IxrorioException>(() => report.ExportToFile(table, path(".pdf"))).Message);
            Directory.Delete(folder, true);
        }
    }
}
