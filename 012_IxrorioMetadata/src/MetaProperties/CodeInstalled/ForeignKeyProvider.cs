/*
 * Answers foreign key questions for a table from two caches, falling back to inference from
 * property metadata. A lookup first returns any cached entries whose table matches exactly.
 * Otherwise it infers entries from the "Id" naming convention and a uniqueidentifier SQL type,
 * adds them to the cache and returns them. The constructor seeds two join table definitions, so
 * those are served from the cache and never inferred.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaPropertyAttributes;
using Ixrorio.Metadata.MetaProperties.Installed;
using System.Linq.Expressions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class ForeignKeyProvider : IForeignKeyProvider
    {
        /// <summary>
        /// Filled lazily by GetReferencesByTableName.
        /// </summary>
        readonly ISet<ForeignKeyReference> _foreignKeyRefs;
        /// <summary>
        /// Seeded by MapJoinTables, then filled lazily by GetByTableName; ForeignKeyDefinition
        /// value equality stops a repeated definition from being added twice.
        /// </summary>
        readonly ISet<ForeignKeyDefinition> _foreignKeys;
        readonly IMetaPropertyProvider _metaPropertyProvider;
        readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

        public ForeignKeyProvider(IMetaPropertyProvider metaPropertyProvider, IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            _metaPropertyProvider = metaPropertyProvider;
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _foreignKeyRefs = new HashSet<ForeignKeyReference>();
            _foreignKeys = new HashSet<ForeignKeyDefinition>();
            MapJoinTables();
        }

        public IEnumerable<ForeignKeyReference> GetReferencesByTableName(string tableName)
        {
            var exactMatch = _foreignKeyRefs.Where(x => x.Table == tableName).ToArray();
            // An empty inference adds nothing to the cache, so a table with no matches is inferred
            // again on every call.
            if (exactMatch.Any()) return exactMatch;

            var inferList = InferForeignKeyRefs(tableName);

            foreach (var item in inferList)
            {
                _foreignKeyRefs.Add(item);
            }

            return inferList;
        }

        /// <summary>
        /// Searches all properties for database fields named after the table plus "Id" with a
        /// uniqueidentifier type. For table "Pipeline", a property "PipelineId" whose parent is
        /// "Facility" yields ForeignKeyReference("Pipeline", "PipelineId", "Facility").
        /// </summary>
        ForeignKeyReference[] InferForeignKeyRefs(string tableName)
        {
            return _metaPropertyProviderModel
                .GetAllProperties()
                .Where(mpk =>
                    mpk.MetaPropertyKey.PropertyName == ForeignKeyRefByNamingConvention(tableName)
                    && mpk.FieldType.GetValueOrDefault() == Installed.FieldType.Database
                    && IsUniqueIdentifierSqlType(mpk.MetaPropertyKey)
                )
                .Select(mpk => new ForeignKeyReference(tableName, ForeignKeyRefByNamingConvention(tableName), mpk.MetaPropertyKey.ParentKey.ParentName))
                .ToArray();
        }

        static string ForeignKeyRefByNamingConvention(string tableName)
        {
            return "{0}Id".FormatWith(tableName);
        }

        public IEnumerable<ForeignKeyDefinition> GetByTableName(string tableName)
        {
            var exactMatch = _foreignKeys.Where(x => x.Table == tableName).ToArray();
            if (exactMatch.Any()) return exactMatch;

            var inferList = InferForeignKeys(tableName);

            foreach (var item in inferList)
            {
                _foreignKeys.Add(item);
            }

            return inferList;
        }

        ForeignKeyDefinition[] InferForeignKeys(string tableName)
        {
            // Scans only the table's own properties; each one ending in "Id" with a
            // uniqueidentifier type becomes a definition.
            return _metaPropertyProvider.GetMetaPropertyKeysByParent(new MetaParentKey(tableName))
                .Where(x => IsForeignKeyByNamingConvention(x) && IsUniqueIdentifierSqlType(x))
                .Select(metaPropertyKey => CreateForeignKeyDefinition(tableName, metaPropertyKey))
                .ToArray();
        }

        string ForeignKeyTableByNamingConvention(MetaPropertyKey x)
        {
            // A ForeignTargetOverride attribute takes precedence; otherwise the trailing "Id" is
            // cut off, so "PipelineId" targets "Pipeline".
            return _metaPropertyProvider.GetAttributeValue<String>(x, y=>y.ForeignTargetOverride) ?? x.PropertyName.Substring(0, x.PropertyName.Length - "Id".Length);
        }

        bool IsForeignKeyByNamingConvention(MetaPropertyKey x)
        {
            // A bare "Id" is excluded, since cutting off its suffix would leave no table name.
            return x.PropertyName.EndsWith("Id") && x.PropertyName != "Id";
        }

        bool IsUniqueIdentifierSqlType(MetaPropertyKey x)
        {
            return (_metaPropertyProviderModel.GetProperty(x).SqlDataType == SqlDataType.uniqueidentifier);
        }

        ForeignKeyDefinition CreateForeignKeyDefinition(string tableName, MetaPropertyKey metaPropertyKey)
        {
            return new ForeignKeyDefinition(
                tableName,
                metaPropertyKey.PropertyName,
                ForeignKeyTableByNamingConvention(metaPropertyKey));
        }

        void MapJoinTables()
        {
            // Join table entries are set by hand; because GetByTableName returns exact matches
            // first, "Facility_Pipeline" is never inferred.
            _foreignKeys.Add(Def("Facility_Pipeline", "PipelineId", "Pipeline"));
            _foreignKeys.Add(Def("Facility_Pipeline", "FacilityId", "Facility"));
        }

        static ForeignKeyDefinition Def(string table, string fkField, string fkTable)
        {
            return new ForeignKeyDefinition(table, fkField, fkTable);
        }
    }
}
