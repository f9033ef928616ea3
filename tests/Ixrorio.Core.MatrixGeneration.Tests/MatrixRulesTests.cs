using System;
using System.Data;
using System.Linq;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Contracts.Query.Facilities.Results;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Query.Reports.Queries;
using Ixrorio.Contracts.Query.Reports.Results;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.Tests;
using Meldemex.Core.Queries;
using Xunit;
using static Ixrorio.Core.MatrixGeneration.Tests.MatrixJobsTests;

namespace Ixrorio.Core.MatrixGeneration.Tests
{
    public class MatrixRulesTests
    {
        [Fact]
        public void Report_specifications_sort_last_by_date_and_change_time_and_the_report_medium_needs_the_report_call()
        {
            var activeFso = new ActiveFso(Guid.NewGuid(), Guid.NewGuid());
            var server = new Server<GetReportSpecQuery, GetReportSpecQueryResult>(q => new GetReportSpecQueryResult
            {
                OutputClassType = OutputClassType.ChangeLog, FacilityCodes = new[] { TP }, ProfileName = "Weekly",
                OutputOptionSpecification = new OutputOptionSpecification { OutputType = OutputClassType.Inspection }, BasedOnSpecification = new BasedOnSpecification(),
                SortItem = new SortListItem { Content = new[] { new SortItem { MetaPropertyKey = Name, SortOrder = OrderBy.Descending } } },
                Filter = new FilterData { Groups = new FilterGroupData[0] }
            });
            var c = Host.Connect(Survey(), x => x.Set<IQueryHandler<GetReportSpecQuery, GetReportSpecQueryResult>>(server));
            var provider = c.Get<IMatrixSpecificationProvider>();
            var cache = new MatrixGridCache();

            var report = provider.GetSpecificationForReports(activeFso, cache);

            Assert.Equal(activeFso, server.Asked.ActiveFso);
            Assert.Equal(HostRegistry.User.Id, server.Asked.UserProfileId);
            Assert.Equal("Weekly", report.ProfileName);
            Assert.Equal(new[] { Name, Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.ChangeLog.ChangedDatetimeOffset },
                report.MatrixSpecification.SortSpecification.Content.Select(x => x.MetaPropertyKey));
            Assert.Equal(OrderBy.Descending, report.MatrixSpecification.SortSpecification.Content.Last().SortOrder);
            Assert.NotSame(report.MatrixSpecification.Filter, cache.Get<FilterData>());
            Assert.Throws<IxrorioException>(() => provider.GetSpecificationFor(activeFso, new ModuleCode("CPDM"), OutputClassType.ChangeLog, OutputMedium.Report, cache));

            var copy = provider.Copy(report.MatrixSpecification);
            Assert.NotSame(report.MatrixSpecification.SortSpecification.Content[0], copy.SortSpecification.Content[0]);
            Assert.Equal(Name, copy.SortSpecification.Content[0].MetaPropertyKey);
        }

        [Fact]
        public void Hydrating_sends_only_the_selected_criteria_of_the_cached_filter_before_the_specification_filter()
        {
            Func<string, bool, FilterCriterionData> criterion = (caption, selected) => new FilterCriterionData { FilterCaption = caption, IsSelected = selected, FilterProperty = Name.ToToken() };
            var spec = Spec(Id, Name);
            spec.Filter = new FilterData { Groups = new[] { new FilterGroupData { Criteria = new[] { criterion("from spec", true) } } } };
            var server = new Server<GetFacilityMatrixQuery, FacilityMatrixResult>(q => null);
            var c = Host.Connect(Survey(), x => x.Set<IQueryHandler<GetFacilityMatrixQuery, FacilityMatrixResult>>(server).Set<IRenderedDataContext>(spec));
            var configuration = c.Get<IMatrixConductorMatrixPropertyConfigurationFactory>().Create(spec.PropertyKeys, spec.FacilityCodes);
            var hydrator = c.Get<IDynaGridMatrixHydrator>();
            var cache = new MatrixGridCache();
            cache.Set(new FilterData { Groups = new[] { new FilterGroupData { Header = "cached", Criteria = new[] { criterion("on", true), criterion("off", false) } } } });

            var matrix = hydrator.Hydrate(c.Get<IReadOnlyMatrixCoordinatorMatrixFactory>(), cache, configuration, spec);

            Assert.Empty(matrix.GetRows());
            Assert.Equal(new[] { "on" }, server.Asked.Filter.Groups.Single().Criteria.Select(x => x.FilterCaption));
            Assert.Equal(2, cache.Get<FilterData>().Groups.Single().Criteria.Length);

            cache.Set(new FilterData { Groups = new[] { new FilterGroupData { Criteria = new[] { criterion("off", false) } } } });
            hydrator.Hydrate(c.Get<IReadOnlyMatrixCoordinatorMatrixFactory>(), cache, configuration, spec);
            Assert.Null(server.Asked.Filter.Groups);
        }

        [Fact]
        public void Trait_names_come_from_the_rule_language_attribute_names_and_masks_from_size_and_decimals()
        {
            Assert.Equal("IsRequired", "EntryRequiredExpression".TranslateAttributeFromDslToTraitType());
            Assert.Equal("Value", "PriorityInheritedOutputExpression".TranslateAttributeFromDslToTraitType());
            Assert.Equal("Caption", "Caption".TranslateAttributeFromDslToTraitType());
            Assert.Throws<IxrorioException>(() => "Colour".TranslateAttributeFromDslToTraitType());

            var mask = Host.Connect(new ScriptedDb()).Get<IDecimalMask>();
            Assert.Equal("##0", mask.Mask(3, 0));
            Assert.Equal("0.000", mask.Mask(4, 3));
            Assert.Equal("", mask.Mask(2, 2));
            Assert.Equal("", mask.Mask(null, null));
        }

        [Fact]
        public void Location_formats_other_than_SI_exclude_SI_and_a_pipeline_with_nothing_on_it_takes_any_format()
        {
            var pipeline = Guid.NewGuid();
            Func<ScriptedDb, PickListDefinition> pickList = db => Host.Connect(db.With("MetaParentAddition", "Id,Name,DataLevel", new object[] { Guid.NewGuid(), "Pipeline", "pipeline" }),
                    x => x.Set(new PipelineContext { PipelineId = pipeline }).Set<IRenderedDataContext>(Spec()))
                .Get<IPickListDefinitionProvider>().GetPickListDefinition(Wkmk.Pipeline.DefaultLocationFormat);

            var sf = pickList(new ScriptedDb().With("pipeline", "DefaultLocationFormat", new object[] { "SF" }));
            Assert.Equal(new[] { "M6", "MM", "SF", "SM", "SP", "SR", "SS", "SW" }, sf.GetPickListItems().Select(i => i.Key));

            var empty = new ScriptedDb { Scalar = 0 };
            Assert.Equal(9, pickList(empty).GetPickListItems().Count());
            var count = empty.Last("COUNT(fp.id)");
            Assert.Equal(1, count.Parameters.Count);
            Assert.Equal(pipeline, ((IDataParameter)count.Parameters["@PipelineId"]).Value);
            Assert.DoesNotContain(empty.Sent, x => x.CommandText.Contains("SELECT DefaultLocationFormat"));
        }
    }
}
