using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Metadata.Bridging
{
    /// <summary>
    /// Checks a bridge definition of this system (Model: its data items and their maps from
    /// external columns to properties) or one going out of it (ExternalModel: its external data
    /// items). Every finding is returned, none stops the check: a data item without a file or
    /// destination (InvalidFile), a map missing its external column or its property (UnMapped), a
    /// property that more than one map targets (NonUniqueMap), and, when the definition matches
    /// facilities by key, a data item without a facility key column (RequiredKey).
    /// </summary>
    public class BridgeDefinitionValidator : IBridgeDefinitionValidator
    {
        public class Model
        {
            public BridgeDefinitionData BridgeDefinition { get; set; }
        }

        public class ExternalModel
        {
            public ExternalDataItemData[] DataItems { get; set; }
        }

        public BridgeValidationResult[] Validate(Model model)
        {
            if (model == null || model.BridgeDefinition == null)
            {
                return new[] { new BridgeValidationResult(BridgeValidationType.General, null, null, "There is no bridge definition.") };
            }

            var results = new List<BridgeValidationResult>();
            foreach (var item in model.BridgeDefinition.DataItems ?? new BridgeDataItemData[0])
            {
                if (string.IsNullOrWhiteSpace(item.ToIXRORIOFilename) && string.IsNullOrWhiteSpace(item.FromIXRORIOFilename))
                {
                    results.Add(new BridgeValidationResult(BridgeValidationType.InvalidFile, item.Id, null, "The data item names no file."));
                }
                var maps = item.Maps ?? new BridgeMapData[0];
                results.AddRange(CheckMaps(item.Id, maps.Select(x => Tuple.Create(x.ExternalColumn, x.InternalColumn == null ? null : x.InternalColumn.ToString()))));
                if (model.BridgeDefinition.UseFacilityKey && !maps.Any(x => x.IsFacilityKey))
                {
                    results.Add(new BridgeValidationResult(BridgeValidationType.RequiredKey, item.Id, null, "The data item has no facility key column."));
                }
            }
            return results.ToArray();
        }

        public BridgeValidationResult[] Validate(ExternalModel model)
        {
            if (model == null || model.DataItems == null)
            {
                return new[] { new BridgeValidationResult(BridgeValidationType.General, null, null, "There is no bridge definition.") };
            }

            var results = new List<BridgeValidationResult>();
            foreach (var item in model.DataItems)
            {
                if (string.IsNullOrWhiteSpace(item.ExternalDestination))
                {
                    results.Add(new BridgeValidationResult(BridgeValidationType.InvalidFile, item.Id, null, "The data item names no destination."));
                }
                var maps = item.Maps ?? new ExternalSystemMapData[0];
                results.AddRange(CheckMaps(item.Id, maps.Select(x => Tuple.Create(x.ExternalColumn, x.InternalColumn == null ? null : x.InternalColumn.ToString()))));
            }
            return results.ToArray();
        }

        /// <summary>
        /// Each map is a pair of external column and property (as text).
        /// </summary>
        private static IEnumerable<BridgeValidationResult> CheckMaps(Guid dataItemId, IEnumerable<Tuple<string, string>> maps)
        {
            var list = maps.ToArray();
            foreach (var map in list.Where(x => string.IsNullOrWhiteSpace(x.Item1) || string.IsNullOrWhiteSpace(x.Item2)))
            {
                yield return new BridgeValidationResult(BridgeValidationType.UnMapped, dataItemId, map.Item1 ?? map.Item2, "The map lacks its external column or its property.");
            }
            foreach (var target in list.Where(x => !string.IsNullOrWhiteSpace(x.Item2)).GroupBy(x => x.Item2).Where(x => x.Count() > 1))
            {
                yield return new BridgeValidationResult(BridgeValidationType.NonUniqueMap, dataItemId, target.Key, "More than one column maps to " + target.Key + ".");
            }
        }
    }
}
