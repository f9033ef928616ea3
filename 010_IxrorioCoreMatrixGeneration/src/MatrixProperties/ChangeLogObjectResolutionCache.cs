/*
 * Turns raw change-log grid row values into resolved display values and caches one resolved
 * descriptor per change-log id. Resolve reads the row's value for the requested property and
 * returns it unchanged when the property has no entry in the lookup table. For mapped properties
 * it looks up a descriptor by the row's ChangeLogId. On a miss it rebuilds a change-log record
 * from the row's columns, runs the resolver's op-code, caption and object passes over it, and
 * stores the result. Later rows with the same id reuse the stored descriptor.
 */
using Meldemex.Core.Container;
using Ixrorio.Contracts.ChangeTracking;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using static Ixrorio.Metadata.Wkmk.ChangeLog;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    public class ChangeLogObjectResolutionCache : IChangeLogObjectResolutionCache
    {
        private readonly IChangeLogQueryObjectResolver resolver;
        private readonly ConcurrentDictionary<Guid, IChangeLogRecordDescriptor> resolved;
        /// <summary>
        /// Maps each change-log column key to the descriptor member that holds its resolved form,
        /// for example TableName to TableCaption and BeforeValue to BeforeValueResolved.
        /// </summary>
        private readonly Dictionary<MetaPropertyKey, Func<IChangeLogRecordDescriptor, object>> lookup;

        public ChangeLogObjectResolutionCache(IChangeLogQueryObjectResolver resolver)
        {
            this.resolver = resolver;
            resolved = new ConcurrentDictionary<Guid, IChangeLogRecordDescriptor>();
            lookup = new Dictionary<MetaPropertyKey, Func<IChangeLogRecordDescriptor, object>>
            {
                { ChangeLogId, x => x.ChangeLogID },
                { Operation, x => x.OperationDescription },
                { TableName, x => x.TableCaption },
                { ColumnName, x => x.ColumnCaption },
                { Id, x => x.Id },
                { BeforeValue, x => x.BeforeValueResolved },
                { AfterValue, x => x.AfterValueResolved },
                { ChangedByUsername, x => x.ChangedByUsername }
            };
        }
        public object Resolve(IPropertyModel propertyModel, IGridRowExpressionScope scope)
        {
            var value = scope.GetRowValue(propertyModel.MetaPropertyKey);
            if (!this.lookup.TryGetValue(propertyModel.MetaPropertyKey, out var func))
            {
                return value;
            }

            // Only mapped keys reach this point, and for them the row must hold a boxed Guid under
            // ChangeLogId, because the unboxing cast throws on null or on any other type.
            var changeLogId = (Guid)scope.GetRowValue(ChangeLogId);
            if (this.resolved.TryGetValue(changeLogId, out var dto))
            {
                value = func(dto);
                return value;
            }

            // A null flag becomes 'U', true becomes 'I' and false becomes 'D'.
            var op = (bool?)scope.GetRowValue(Operation);
            dto = new GetChangeLogForObjectsQueryDto(new ChangeLogRecord
            {
                ChangeLogID = changeLogId,
                Operation = !op.HasValue ? 'U' : op.Value ? 'I' : 'D',
                TableName = (string)scope.GetRowValue(TableName),
                Id = (Guid)scope.GetRowValue(Id),
                ColumnName = (string)scope.GetRowValue(ColumnName),
                BeforeValue = scope.GetRowValue(BeforeValue),
                AfterValue = scope.GetRowValue(AfterValue),
                ChangedByUsername = (string)scope.GetRowValue(ChangedByUsername),
            }, 0L);
            var values = new IChangeLogRecordDescriptor[] { dto };
            // The three passes work on a one-element array, so the descriptor is resolved in place
            // before it is cached.
            this.resolver.ResolveOpCodes(values);
            this.resolver.ResolveCaptions(values);
            this.resolver.ResolveObjects(values);
            // If another call stored a descriptor for this id first, GetOrAdd returns that one, so
            // concurrent misses may each resolve but all then read the same entry.
            dto = this.resolved.GetOrAdd(changeLogId, dto);
            value = func(dto);

            return value;
        }

    }
}
