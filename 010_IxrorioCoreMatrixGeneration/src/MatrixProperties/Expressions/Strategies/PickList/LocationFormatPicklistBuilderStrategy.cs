/*
 * Supplies the pick list of milepost location formats for the pipeline default location format
 * property and for the facility-type location format override. CanBuild records in
 * _isDefaultLocationFormatKey whether the key was the pipeline default, and BuildDefinition reads
 * that flag to make entry required. The two must therefore be called in that order, on the same
 * instance, for the same key. BuildDefinition takes the pipeline id from the scope. If the
 * database shows the pipeline has all four end-point columns set or at least one non-deleted
 * facility, the formats narrow to the valid targets of the pipeline's stored default format;
 * otherwise every known format is offered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Contracts;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class LocationFormatPicklistBuilderStrategy : ILocationFormatPicklistBuilderStrategy
    {
        private const bool ALLOW_MULTISELECT = false;

        private readonly ILocalizedStrings _localizedStrings;
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;
        private readonly IValidMilepostFormatsProvider _validMilepostFormatsProvider;

        /// <summary>
        /// State shared between CanBuild and BuildDefinition; every CanBuild call overwrites it,
        /// including calls that return false.
        /// </summary>
        private bool _isDefaultLocationFormatKey;

        public LocationFormatPicklistBuilderStrategy(
            ILocalizedStrings localizedStrings,
            IFactory<ITransactionBoundary> transactionBoundaryFactory,
            IValidMilepostFormatsProvider validMilepostFormatsProvider)
        {
            _localizedStrings = localizedStrings;
            _transactionBoundaryFactory = transactionBoundaryFactory;
            _validMilepostFormatsProvider = validMilepostFormatsProvider;
        }

        public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
        {
            _isDefaultLocationFormatKey = key == Pipeline.DefaultLocationFormat;
            var isDefaultLocationFormatOverride =
                key == FacilityTypeLocationIDOverride.FacilityLocationFormat;

            return _isDefaultLocationFormatKey || isDefaultLocationFormatOverride;
        }

        public PickListDefinition BuildDefinition(
            MetaPropertyKey key,
            IFactory<IPicklistBuilderScope> scope)
        {
            // A null scope factory, or a scope with no pipeline id, leaves pipelineId null, and
            // GetMilePostFormats then returns the full format list.
            Guid? pipelineId = scope?.Create().GetPipelineId();

            // The format's ToString text is both the item value and the key into the localized
            // strings.
            IEnumerable<PickListItem> items =
                GetMilePostFormats(pipelineId)
                .Select(
                    format =>
                    new PickListItem(format.ToString(), _localizedStrings[format.ToString()]));

            // The true in the AllowOther position lets entries outside the list be accepted, and
            // items sort by value rather than by description.
            var pld = new PickListDefinition(
                typeof(string),
                PickListItemDisplayStyle.ShowValueAndDescription,
                PickListItemDisplayStyle.ShowValueAndDescription,
                false,
                ALLOW_MULTISELECT,
                true,
                PickListSortOrder.Value,
                items);

            // Only the pipeline default format is required; the facility override may be left
            // empty.
            if (_isDefaultLocationFormatKey)
            {
                pld.FlagAsEntryRequired();
            }

            return pld;
        }

        private IEnumerable<MilepostFormat> GetMilePostFormats(Guid? pipelineId)
        {
            // The && keeps HasAny from running without an id. For example, a pipeline with no end
            // points and no facilities gets the full list, while one with a single non-deleted
            // facility gets the targets of its default format.
            if (pipelineId.HasValue && HasAny(pipelineId.Value))
            {
                string defaultLocationFormat = GetDefaultLocationFormat(pipelineId.Value);
                return _validMilepostFormatsProvider.GetValidTargetFormats(defaultLocationFormat);
            }
            else
            {
                return _validMilepostFormatsProvider.Formats;
            }
        }

        private bool HasAny(Guid pipelineId)
        {
            // Both checks run on one command inside one transaction boundary. The facility query
            // runs only when the first query returns no row, so a pipeline with all four end-point
            // columns set never reaches it.
            return _transactionBoundaryFactory.Create().Execute(
                (c, a) =>
                {
                    using(IDbCommand command = c.Get<IDbCommandFactory>().CreateNew())
                    {
                        command.CommandText =
                                                   @"
                                           SELECT 1 
                                            FROM pipeline 
                                                WHERE id = @PipelineId 
                                                    AND PipelinePoint IS NOT NULL
                                                    AND PipelinePointAlpha IS NOT NULL
                                                    AND PipelineEndPoint IS NOT NULL
                                                    AND PipelineEndPointAlpha IS NOT NULL
                                        ";
                        command.AddParameter("@PipelineId", pipelineId, DbType.Guid);
                        bool result;
                        using(IDataReader reader = command.ExecuteReader())
                        {
                            result = reader.Read();
                        }

                        if(!result)
                        {
                            // The command object is reused, so its parameters are cleared before
                            // @PipelineId is added again; without this the second query would
                            // carry the parameter twice.
                            command.Parameters.Clear();
                            command.CommandText =
                                            @"
                                            SELECT COUNT(fp.id) FROM facility_pipeline fp
	                                            INNER JOIN pipeline p ON p.id = fp.pipelineid
	                                            INNER JOIN facility f ON f.id = fp.facilityid
                                            WHERE f.IsDeleted = 0
	                                            AND p.id = @PipelineId
                                        ";
                            command.AddParameter("@PipelineId", pipelineId, DbType.Guid);
                            // The COUNT scalar is cast to int, so a count of 0 gives false and any
                            // positive count gives true. Facilities whose IsDeleted is not 0 are
                            // not counted.
                            result = ((int)command.ExecuteScalar()) > 0;
                        }

                        return result;
                    }
                });
        }

        private string GetDefaultLocationFormat(Guid pipelineId)
        {
            return _transactionBoundaryFactory.Create().Execute(
                (c, a) =>
                {
                    using(IDbCommand command = c.Get<IDbCommandFactory>().CreateNew())
                    {
                        command.CommandText =
                            @"
                                            SELECT DefaultLocationFormat FROM pipeline 
                                            WHERE id = @PipelineId
                                        ";

                        IDbDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@PipelineId";
                        parameter.Value = pipelineId;
                        parameter.DbType = DbType.Guid;
                        command.Parameters.Add(parameter);

                        string defaultLocationFormat;
                        using(IDataReader reader = command.ExecuteReader())
                        {
                            // A missing pipeline row and a null DefaultLocationFormat both throw
                            // IxrorioException, which propagates out of BuildDefinition. So a
                            // pipeline that passes HasAny but has no stored default format makes
                            // the whole build fail.
                            if(!reader.Read())
                            {
                                throw new IxrorioException(
                                    string.Format(
                                        "No Record found for pipeline id '{0}'",
                                        pipelineId));
                            }
                            else
                            {
                                object value = reader[0];
                                if(value == null || value == DBNull.Value)
                                {
                                    throw new IxrorioException(
                                        string.Format(
                                            "No DefaultLocationFormat specified for pipeline id '{0}'",
                                            pipelineId));
                                }
                                else
                                {
                                    // Only the first column of the first row is read, and it is
                                    // cast directly, so the column must hold a string.
                                    defaultLocationFormat = (string)value;
                                }
                            }
                        }

                        return defaultLocationFormat;
                    }
                });
        }

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListItem GetDefaultValuePicklistItem(
            MetaPropertyKey key,
            object inheritedValue)
        {
            // A null inherited value means no default item is offered.
            if(inheritedValue == null)
            {
                return null;
            }

            var defaultValueToken = inheritedValue.ToString();

            // The item's value is empty, and only its description carries the inherited format.
            // For example, a token whose localized string is "Station" shows as "(Station)".
            var pickListItem = new PickListItem(
                string.Empty,
                "({0})".FormatWith(_localizedStrings[defaultValueToken]));
            return pickListItem;
        }
    }
}
