using System;
using System.Data;
using System.Linq;
using Ixrorio.Contracts.Domain.ContinuousSurveys;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Contracts.Query.Facilities.Results;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.OutputSpecification.Queries;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.Tests;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Queries;
using Xunit;

namespace Ixrorio.Core.MatrixGeneration.Tests
{
    /// <summary>The server's side of a query (not in the repository): answers with what the test gives it and keeps the query.</summary>
    public class Server<TQuery, TResult> : IQueryHandler<TQuery, TResult>
    {
        private readonly Func<TQuery, TResult> answer;
        public TQuery Asked;
        public Server(Func<TQuery, TResult> answer) { this.answer = answer; }
        public TResult HandleQuery(TQuery query) { Asked = query; return answer(query); }
    }

    public class MatrixJobsTests
    {
        internal static readonly FacilityCode TP = new FacilityCode("TP");
        internal static MetaPropertyKey Key(string property) { return new MetaPropertyKey(new MetaParentKey("TestPoint"), property); }
        internal static readonly MetaPropertyKey Id = Key("Id"), Name = Key("Name"), Reading = Key("Reading"), Station = Key("Station"), StationPoint = Key("StationPoint"), StationAlpha = Key("StationAlpha");

        /// <summary>The customer's metadata as SQL Server holds it: facility type TP, its table TestPoint and the table's fields.</summary>
        internal static ScriptedDb Survey()
        {
            Func<string, string, string, object[]> attribute = (p, a, v) => new object[] { Guid.NewGuid(), "TestPoint", p, a, v };
            return new ScriptedDb()
                .With("FacilityAddition", "Id,FacilityCode,Name,Module,SortOrder,IsSchedulable,IsDeleted", new object[] { Guid.NewGuid(), "TP", "Test Point", "CPDM", 1, true, false })
                .With("MetaParentAddition", "Id,Name,Parent,FacilityType,Caption,DataLevel", new object[] { Guid.NewGuid(), "TestPoint", "Facility", "TP", "Test point", "facility" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    attribute("Id", "SqlDataType", "uniqueidentifier"), attribute("Name", "SqlDataType", "nvarchar"),
                    attribute("Reading", "SqlDataType", "numeric"), attribute("Reading", "Size", "6"), attribute("Reading", "Decimals", "2"),
                    attribute("Station", "SqlDataType", "nvarchar"), attribute("Station", "FieldEditorType", "MilePost"), attribute("Station", "MilepostFormat", "SF"),
                    attribute("Station", "MilepostPointColumn", "StationPoint"), attribute("Station", "MilepostAlphaColumn", "StationAlpha"),
                    attribute("StationPoint", "SqlDataType", "bigint"), attribute("StationAlpha", "SqlDataType", "nvarchar"));
        }

        internal static IContainer Connect(ScriptedDb db, Func<GetFacilityMatrixQuery, FacilityMatrixResult> rows, IMatrixSpecificationWrapper spec)
        {
            return Host.Connect(db, x => x.Set<IQueryHandler<GetFacilityMatrixQuery, FacilityMatrixResult>>(new Server<GetFacilityMatrixQuery, FacilityMatrixResult>(rows))
                .Set<IRenderedDataContext>((IRenderedDataContext)spec));
        }

        internal static MatrixSpecification Spec(params MetaPropertyKey[] keys)
        {
            return new MatrixSpecification { PropertyKeys = keys, FacilityCodes = new[] { TP }, LayoutFacilityCodes = new FacilityCode[0], OutputClassType = OutputClassType.ChangeLog };
        }

        /// <summary>Property configuration, then the matrix the grid's coordinator factory makes, filled by the hydrator.</summary>
        internal static HydrateMatricesResults Hydrate(IContainer c, MatrixSpecification spec, FilterData filter = null)
        {
            var configuration = c.Get<IMatrixConductorMatrixPropertyConfigurationFactory>().Create(spec.PropertyKeys, spec.FacilityCodes);
            return c.Get<IDynaGridMatrixHydrator>().HydrateMatrices(c.Get<IReadOnlyMatrixCoordinatorMatrixFactory>(), configuration, spec, filter ?? new FilterData());
        }

        /// <summary>One property attribute row, as PropertyAddition holds it.</summary>
        internal static object[] Attribute(string parent, string property, string attribute, string value) { return new object[] { Guid.NewGuid(), parent, property, attribute, value }; }

        internal static object Trait<T>(IMatrixRow row, MetaPropertyKey key) { return row[new MatrixProperty(key.ParentKey.ParentName, key.PropertyName, typeof(T).Name)]; }

        [Fact]
        public void Specification_for_an_output_instance_resolves_the_family_and_takes_the_selected_survey()
        {
            Guid fso = Guid.NewGuid(), survey = Guid.NewGuid();
            var parent = new MatrixSpecResult
            {
                OutputClassType = OutputClassType.ChangeLog, PropertyKeys = new[] { Name, Reading }, FacilityCodes = new[] { TP }, SelectedLayoutThemeName = "Readings",
                SortItem = new SortListItem { Name = "By name", Content = new[] { new SortItem { MetaPropertyKey = Name } } },
                BasedOnSpecification = new BasedOnSpecification(), OutputOptionSpecification = new OutputOptionSpecification()
            };
            var child = new MatrixSpecResult { PropertyTemplateContext = PropertyTemplateContext.FacilityInformationFtf, MiniGridMetaParentKey = new MetaParentKey("TestPoint"), FacilityCodes = new FacilityCode[0], SortItem = new SortListItem() };
            var server = new Server<GetDynaContentSpecQuery, DynaContentSpecFamilyResult>(q => new DynaContentSpecFamilyResult { Parent = parent, Children = new[] { child } });
            var cache = new MatrixGridCache();
            cache.Set(new SelectedContinuousSurveyData { Id = survey });

            var family = Host.Connect(Survey(), x => x.Set<IQueryHandler<GetDynaContentSpecQuery, DynaContentSpecFamilyResult>>(server))
                .Get<IMatrixSpecificationProvider>().GetSpecificationFor(fso, OutputClassType.ChangeLog, cache);

            Assert.Equal(fso, server.Asked.FsoInstanceId);
            Assert.Equal(HostRegistry.User.Id, server.Asked.UserId);
            Assert.Equal(new[] { Name, Reading }, family.Parent.PropertyKeys);
            Assert.Equal("By name", family.Parent.SortSpecification.Name);
            Assert.Equal("Readings", family.Parent.SelectedLayoutName);
            Assert.Equal(survey, family.Parent.BasedOnSpecification.SelectedSurveyId);
            Assert.Equal(survey, family.Parent.OutputOptionSpecification.SelectedContinuousSurveyId);
            Assert.Equal(new[] { TP }, family.Children.Single().FacilityCodes);
        }

        [Fact]
        public void Hydrating_fills_the_matrix_and_the_previous_inspections_from_the_rows_and_sorts_returned()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            var sorts = new TwoDimHashtable<string, Guid, int>();
            sorts.Add("sort0", a, 2);
            sorts.Add("sort0", b, 1);
            var spec = Spec(Id, Name, Reading);
            var server = new Server<GetFacilityMatrixQuery, FacilityMatrixResult>(q => new FacilityMatrixResult
            {
                Columns = new[] { Id, Name, Reading }, Rows = new[] { new object[] { a, "North", 1.5m }, new object[] { b, "", 2.25m } }, Sorts = sorts,
                PreviousInspectionRows = new[] { new object[] { a, "North", 1.25m } }
            });
            var c = Host.Connect(Survey(), x => x.Set<IQueryHandler<GetFacilityMatrixQuery, FacilityMatrixResult>>(server).Set<IRenderedDataContext>(spec));

            var result = Hydrate(c, spec);

            Assert.Equal(new[] { Id, Name, Reading }, server.Asked.PropertyKeys.OrderBy(k => k.PropertyName == "Id" ? 0 : k.PropertyName == "Name" ? 1 : 2));
            Assert.Equal(new[] { TP }, server.Asked.FacilityCodes);
            Assert.Equal(HostRegistry.User.Id, server.Asked.UserProfileId);
            var rows = result.Matrix.GetRows().ToDictionary(r => r.RowKey.GetOwnerKeyFor("TestPoint").Id.SystemId.Value);
            Assert.Equal("North", Trait<TraitType.Value>(rows[a], Name));
            Assert.Null(Trait<TraitType.Value>(rows[b], Name));
            Assert.Equal(2.25m, Trait<TraitType.Value>(rows[b], Reading));
            Assert.Equal(new[] { 2, 1 }, new[] { rows[a], rows[b] }.Select(r => r.GetRowState<MatrixRowKeySort>().Sort0));
            Assert.Equal(1.25m, Trait<TraitType.Value>(result.PreviousInspectionMatrix.GetRows().Single(), Reading));
        }

        [Fact]
        public void Property_configuration_gives_each_field_its_trait_columns_and_their_values()
        {
            var spec = Spec(Id, Name, Reading);
            var c = Connect(Survey(), q => new FacilityMatrixResult { Columns = new[] { Id, Name, Reading }, Rows = new[] { new object[] { Guid.NewGuid(), "North", 1.5m } } }, spec);

            var configuration = c.Get<IMatrixConductorMatrixPropertyConfigurationFactory>().Create(spec.PropertyKeys, spec.FacilityCodes);
            var row = Hydrate(c, spec).Matrix.GetRows().Single();

            var traits = configuration.GetMatrixProperties().Where(p => p.Property == "Reading").Select(p => p.Trait).ToArray();
            Assert.Contains("Value", traits);
            Assert.Contains("DecimalMask", traits);
            Assert.Contains("Background", traits);
            Assert.Equal(traits.Length, configuration.GetMatrixProperties().Count(p => p.Property == "Name"));
            Assert.Equal("###0.00", Trait<TraitType.DecimalMask>(row, Reading));
            Assert.Equal("", Trait<TraitType.DecimalMask>(row, Name));
            Assert.Equal(6m, Trait<TraitType.Size>(row, Reading));
            Assert.Equal(1.5m, Trait<TraitType.DisplayValue>(row, Reading));
            Assert.Equal(false, Trait<TraitType.IsMissing>(row, Reading));
            Assert.Equal(false, Trait<TraitType.IsPickList>(row, Reading));
        }

        [Fact]
        public void A_reading_over_its_field_maximum_is_flagged_where_the_decimal_separator_is_a_comma()
        {
            string detail = Wkmk.TestPointDetailInspection.OnReading.ParentKey.ParentName, info = Wkmk.TestPointDetailInformation.IxrorioFieldName.ParentKey.ParentName;
            var db = new ScriptedDb()
                .With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), detail, "subinsp" }, new object[] { Guid.NewGuid(), info, "subinfo" }, new object[] { Guid.NewGuid(), "TestPointInspection", "insp" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    Attribute(detail, "Id", "SqlDataType", "uniqueidentifier"), Attribute(info, "Id", "SqlDataType", "uniqueidentifier"), Attribute(detail, "OnReading", "SqlDataType", "numeric"), Attribute(info, "IxrorioFieldName", "SqlDataType", "nvarchar"),
                    Attribute("TestPointInspection", "PipeToSoil", "SqlDataType", "numeric"), Attribute("TestPointInspection", "PipeToSoil", "Size", "5"), Attribute("TestPointInspection", "PipeToSoil", "Decimals", "2"));
            var keys = new[] { Wkmk.TestPointDetailInspection.Id, Wkmk.TestPointDetailInformation.Id, Wkmk.TestPointDetailInspection.OnReading, Wkmk.TestPointDetailInformation.IxrorioFieldName };
            var spec = Spec(keys);
            var c = Connect(db, q => new FacilityMatrixResult { Columns = keys, Rows = new[] { new object[] { Guid.NewGuid(), Guid.NewGuid(), 1000m, "PipeToSoil" } } }, spec);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var row = Hydrate(c, spec).Matrix.GetRows().Single();

                Assert.Equal(true, Trait<TraitType.HasError>(row, Wkmk.TestPointDetailInspection.OnReading));
                Assert.Equal("1000 exceeds maximum value of 999,99", Trait<TraitType.ErrorMessage>(row, Wkmk.TestPointDetailInspection.OnReading));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void A_sub_table_keeps_accented_names_from_its_stored_xml()
        {
            var layers = Key("Layers");
            var db = Survey();
            db.Tables["PropertyAddition"].Rows.Add(Guid.NewGuid(), "TestPoint", "Layers", "SqlDataType", "nvarchar");
            var spec = Spec(Id, layers);
            var c = Connect(db, q => new FacilityMatrixResult { Columns = new[] { Id, layers }, Rows = new[] { new object[] { Guid.NewGuid(), "<Table><Layout Name=\"10\" /><Item Name=\"Café\" /></Table>" } } }, spec);

            var table = (Ixrorio.Core.SubTables.SubTableDefinition)Trait<TraitType.SubTableDefinition>(Hydrate(c, spec).Matrix.GetRows().Single(), layers);

            Assert.Equal("Café", table.GridItemsSource[0]["Name"]);
        }

        /// <summary>Pipeline facility rows (point, and whether the row is on the pipeline's series, which runs from 0 to 1000 feet) hydrated through the grid's chain.</summary>
        internal static IMatrixRow[] PipelineRows(params Tuple<long, bool>[] points)
        {
            Guid pipeline = Guid.NewGuid(), series = Guid.NewGuid();
            Func<string, string, string, string, object[]> attribute = (t, p, a, v) => new object[] { Guid.NewGuid(), t, p, a, v };
            var db = new ScriptedDb()
                .With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), "Facility_Pipeline", "facilitypipeline" }, new object[] { Guid.NewGuid(), "Pipeline", "pipeline" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    attribute("Facility_Pipeline", "Id", "SqlDataType", "uniqueidentifier"), attribute("Pipeline", "Id", "SqlDataType", "uniqueidentifier"),
                    attribute("Facility_Pipeline", "SeriesId", "SqlDataType", "uniqueidentifier"), attribute("Facility_Pipeline", "Facility_PipelinePoint", "SqlDataType", "bigint"),
                    attribute("Facility_Pipeline", "Facility_PipelineMilepost", "SqlDataType", "nvarchar"), attribute("Facility_Pipeline", "Facility_PipelineMilepost", "MilepostPointColumn", "Facility_PipelinePoint"));
            var keys = new[] { Wkmk.Facility_Pipeline.Id, Wkmk.Pipeline.Id, Wkmk.Facility_Pipeline.SeriesId, Wkmk.Facility_Pipeline.Facility_PipelinePoint, Wkmk.Facility_Pipeline.Facility_PipelineMilepost };
            var spec = Spec(keys);
            var rows = points.Select(x => new object[] { Guid.NewGuid(), pipeline, x.Item2 ? series : (Guid?)null, x.Item1, "" }).ToArray();
            var c = Host.Connect(db, x => x
                .Set<IQueryHandler<GetFacilityMatrixQuery, FacilityMatrixResult>>(new Server<GetFacilityMatrixQuery, FacilityMatrixResult>(q => new FacilityMatrixResult { Columns = keys, Rows = rows }))
                .Set<IQueryHandler<GetSeriesQuery, GetSeriesQueryResult>>(new Server<GetSeriesQuery, GetSeriesQueryResult>(q => new GetSeriesQueryResult(new[] { new SeriesDto(series, 0, null, pipeline, "Main", 1000, null, 0, null) })))
                .Set<IRenderedDataContext>(spec).Set(PropertyTemplateContext.FacilityPipeline));
            return Hydrate(c, spec).Matrix.GetRows().ToArray();
        }

        [Fact]
        public void Formatting_colours_a_pipeline_milepost_by_its_series_range_and_other_cells_by_their_state()
        {
            var rows = PipelineRows(Tuple.Create(500L, true), Tuple.Create(60000L, true), Tuple.Create(500L, false))
                .OrderBy(r => (long)r[Wkmk.Facility_Pipeline.Facility_PipelinePoint.ToMatrixProperty()]).ThenBy(r => r[Wkmk.Facility_Pipeline.SeriesId.ToMatrixProperty()] == null).ToArray();

            var milepost = Wkmk.Facility_Pipeline.Facility_PipelineMilepost;
            Assert.Equal(new[] { "#FFFFFF", "Red", "Red" }, rows.Select(r => Trait<TraitType.Background>(r, milepost)));
            Assert.Equal(new[] { "Green", "Green", "Red" }, rows.Select(r => Trait<TraitType.Foreground>(r, milepost)));
            Assert.Equal("Black", Trait<TraitType.Foreground>(rows[0], Wkmk.Facility_Pipeline.SeriesId));
        }

        [Fact]
        public void Late_resolving_gives_a_user_defined_milepost_its_output_from_the_point_and_alpha_columns()
        {
            var spec = Spec(Id, Station, StationPoint, StationAlpha);
            var c = Connect(Survey(), q => new FacilityMatrixResult { Columns = new[] { Id, Station, StationPoint, StationAlpha }, Rows = new[] { new object[] { Guid.NewGuid(), "typed", 24140160000L, "A" } } }, spec);

            c.Get<IExpressionLateResolver>().Resolve(new[] { Station, Name }, new[] { "OutputExpression" });

            Assert.True(c.Get<IMetaPropertyProviderModel>().GetProperty(Station).HasOutputExpression);
            Assert.False(c.Get<IMetaPropertyProviderModel>().GetProperty(Name).HasOutputExpression);
            Assert.Equal("       1.5000A", Trait<TraitType.Value>(Hydrate(c, spec).Matrix.GetRows().Single(), Station));
        }

        [Fact]
        public void A_stationary_survey_row_with_no_pipeline_shows_an_empty_milepost()
        {
            var survey = Wkmk.StationarySurvey.Milepost.ParentKey.ParentName;
            var db = new ScriptedDb()
                .With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), survey, "info" }, new object[] { Guid.NewGuid(), "Pipeline", "pipeline" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    Attribute(survey, "Id", "SqlDataType", "uniqueidentifier"), Attribute("Pipeline", "Id", "SqlDataType", "uniqueidentifier"),
                    Attribute(survey, "Point", "SqlDataType", "bigint"), Attribute(survey, "Alpha", "SqlDataType", "nvarchar"),
                    Attribute(survey, "Milepost", "SqlDataType", "nvarchar"), Attribute(survey, "RelativeMilepost", "SqlDataType", "nvarchar"));
            var keys = new[] { Wkmk.StationarySurvey.Id, Wkmk.Pipeline.Id, Wkmk.StationarySurvey.Point, Wkmk.StationarySurvey.Alpha, Wkmk.StationarySurvey.Milepost, Wkmk.StationarySurvey.RelativeMilepost };
            var spec = Spec(keys);
            var c = Connect(db, q => new FacilityMatrixResult { Columns = keys, Rows = new[] { new object[] { Guid.NewGuid(), null, 500L, "", "", "" } } }, spec);

            c.Get<IExpressionLateResolver>().Resolve(new[] { Wkmk.StationarySurvey.Milepost, Wkmk.StationarySurvey.RelativeMilepost }, new[] { "OutputExpression" });

            var row = Hydrate(c, spec).Matrix.GetRows().Single();
            Assert.Equal("", Trait<TraitType.Value>(row, Wkmk.StationarySurvey.Milepost));
            Assert.Equal("", Trait<TraitType.Value>(row, Wkmk.StationarySurvey.RelativeMilepost));
        }

        [Fact]
        public void Location_format_pick_list_reads_the_pipeline_default_and_offers_only_formats_it_converts_to()
        {
            var pipeline = Guid.NewGuid();
            var db = new ScriptedDb().With("pipeline", "DefaultLocationFormat", new object[] { "SI" })
                .With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), "Pipeline", "pipeline" });

            var list = Host.Connect(db, x => x.Set(new PipelineContext { PipelineId = pipeline }).Set<IRenderedDataContext>(Spec()))
                .Get<IPickListDefinitionProvider>().GetPickListDefinition(Wkmk.Pipeline.DefaultLocationFormat);

            Assert.Equal(new[] { "SI" }, list.GetPickListItems().Select(i => i.Key));
            Assert.True(list.IsDynamicallyBuilt);
            var endpoints = db.Last("PipelinePoint IS NOT NULL");
            Assert.Contains("FROM pipeline", endpoints.CommandText);
            Assert.Equal(pipeline, ((IDataParameter)endpoints.Parameters["@PipelineId"]).Value);
            var format = db.Last("SELECT DefaultLocationFormat");
            Assert.Equal(pipeline, ((IDataParameter)format.Parameters["@PipelineId"]).Value);
        }

        [Fact]
        public void Changing_a_pipeline_milepost_reaches_the_derived_feet_that_it_invalidates()
        {
            var db = new ScriptedDb()
                .With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), "Facility", "facility" }, new object[] { Guid.NewGuid(), "Facility_Pipeline", "facilitypipeline" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    Attribute("Facility", "Id", "SqlDataType", "uniqueidentifier"), Attribute("Facility", "Feet", "SqlDataType", "numeric"), Attribute("Facility", "Feet", "DerivedField", "Feet"),
                    Attribute("Facility_Pipeline", "Id", "SqlDataType", "uniqueidentifier"), Attribute("Facility_Pipeline", "Facility_PipelineMilepost", "SqlDataType", "nvarchar"));
            var keys = new[] { Wkmk.Facility.Id, Wkmk.Facility.Feet, Wkmk.Facility_Pipeline.Id, Wkmk.Facility_Pipeline.Facility_PipelineMilepost };

            var configuration = Host.Connect(db).Get<IMatrixConductorMatrixPropertyConfigurationFactory>().Create(keys, new[] { TP });

            Assert.Contains(Wkmk.Facility.Feet.ToMatrixProperty(), configuration.GetPropertiesThatDependOnMeRecursive(Wkmk.Facility_Pipeline.Facility_PipelineMilepost.ToMatrixProperty()));
        }

        [Fact]
        public void Editing_a_pipeline_milepost_or_its_series_notifies_the_other_on_the_row()
        {
            var row = PipelineRows(Tuple.Create(500L, true)).Single();
            MatrixProperty milepost = Wkmk.Facility_Pipeline.Facility_PipelineMilepost.ToMatrixProperty(), series = Wkmk.Facility_Pipeline.SeriesId.ToMatrixProperty();
            var changed = new System.Collections.Generic.List<MatrixProperty>();
            row.MatrixPropertyChanged += (sender, e) => changed.Add(e.MatrixProperty);

            row[milepost] = "0.1";
            Assert.Contains(series, changed);
            changed.Clear();
            row[series] = null;
            Assert.Contains(milepost, changed);
            changed.Clear();
            row[Wkmk.Facility_Pipeline.Facility_PipelinePoint.ToMatrixProperty()] = 700L;
            Assert.DoesNotContain(series, changed);
        }
    }
}
