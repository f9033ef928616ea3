/*
 * Builds facility-specific output instances from stored addition records and serves them by output
 * id, by instance id, or as a list of email report ids. Nothing is read until the first of the
 * three lookups runs Initialize through the lazy index. Initialize reads every addition in one
 * read-uncommitted transaction and sorts the records by name. It converts each record into an
 * instance and files it under both its own id and its output id. The index is never rebuilt
 * afterwards, so this object does not see later repository changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Castle.Components.DictionaryAdapter;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    [ExcludeFromScan]
    public class AdditionsFacilitySpecificOutputInstancesProvider : IAdditionsFacilitySpecificOutputInstancesProvider
    {
        private readonly Lazy<Index> _index;
        private readonly IObjectSerializer _objectSerializer;
        private readonly IFactory<ITransactionBoundary> _transactionFactory;

        public AdditionsFacilitySpecificOutputInstancesProvider(IObjectSerializer objectSerializer, IFactory<ITransactionBoundary> transactionFactory)
        {
            _objectSerializer = objectSerializer;
            // Lazy's default thread-safe mode runs Initialize once even when the first lookups
            // happen at the same time. If Initialize throws, that exception is cached and rethrown
            // on every later access.
            _index = new Lazy<Index>(Initialize);
            _transactionFactory = transactionFactory;
        }

        public IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso)
        {
            // An output with no additions gets an empty sequence, not null, so callers can
            // concatenate the result directly.
            if (!_index.Value.ByFsoId.TryGetValue(fso.Id, out var additions))
            {
                return Enumerable.Empty<IFacilitySpecificOutputInstance>();
            }
            
            return additions;
        }

        public IFacilitySpecificOutputInstance GetForFsoiId(Guid fsoiId)
        {
            // When the id is missing, TryGetValue leaves the out variable at its default, so an
            // unknown instance id returns null.
            _index.Value.ByFsoiId.TryGetValue(fsoiId, out var fso);
            return fso;
        }

        public IEnumerable<Guid> GetEmailFsois()
        {
            return _index.Value.EmailFsois;
        }

        private Index Initialize()
        {
            var index = new Index();
            var fsois = _transactionFactory
                .Create()
                .Execute((c, a) => c.Get<IFacilitySpecificOutputInstanceAdditionRepository>().GetAll(), IsolationLevel.ReadUncommitted)
                .OrderBy(x => x.Name)
                .ToArray();

            // Email ids are collected after sorting, so they come out in name order, for example
            // names "B", "A" give the id of "A" first.
            index.EmailFsois.AddRange(fsois.Where(x => x.IsEmailReport).Select(x => x.Id));

            // Instances are created in name order, so entries for one output are added
            // alphabetically.
            foreach (var fsoi in fsois.Select(CreateFsoi).ToArray())
            {
                // Dictionary.Add throws on a repeated instance id, which fails the whole lazy
                // load.
                index.ByFsoiId.Add(fsoi.Id, fsoi);
                index.ByFsoId.Add(fsoi.FacilitySpecificOutputId, fsoi);
            }

            return index;
        }

        private FacilitySpecificOutputInstance CreateFsoi(FacilitySpecificOutputInstanceAddition addition)
        {
            return new FacilitySpecificOutputInstance(addition.Name)
            {
                Id = addition.Id,
                Description = addition.Description,
                FacilitySpecificOutputId = addition.FacilitySpecificOutputId,
                UserProfileId = addition.UserProfileId,
                Filter = GetFilterData(addition),
                ThemeAccessLevel = addition.ThemeAccessLevel,
                IsEmail = addition.IsEmailReport
            };
        }

        private FilterData GetFilterData(FacilitySpecificOutputInstanceAddition addition)
        {
            // A record without a stored definition gets an empty filter instead of going through
            // the deserializer.
            if (addition.SerializedFilterDefinition == null)
            {
                return new FilterData();
            }

            return _objectSerializer.Deserialize<FilterData>(addition.SerializedFilterDefinition);
        }

        public class Index
        {
            public readonly HashtableList<Guid, FacilitySpecificOutputInstance> ByFsoId = new HashtableList<Guid, FacilitySpecificOutputInstance>();
            public readonly Dictionary<Guid, FacilitySpecificOutputInstance> ByFsoiId = new Dictionary<Guid, FacilitySpecificOutputInstance>();
            public readonly List<Guid> EmailFsois = new EditableList<Guid>();
        }
    }
}
