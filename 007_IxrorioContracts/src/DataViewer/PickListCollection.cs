/*
 * Dictionary of pick list definitions keyed by string, which Json.NET writes and reads as a JSON
 * array because of the JsonArray attribute.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Ixrorio.Contracts.Metadata.MetaProperties.Types;

namespace Ixrorio.Contracts.DataViewer
{
    [JsonArray]
    public class PickListCollection : Dictionary<string, PickListDefinitionData>
    {
        public PickListCollection()
        { }

        public PickListCollection(IEnumerable<KeyValuePair<string, PickListDefinitionData>> pickLists)
        {
            if (pickLists == null) return;
            foreach (var pickList in pickLists)
            {
                // Duplicate keys are skipped, so the first wins: keys A, B, A keep A's first value
                // and B. Null input leaves the collection empty.
                if (!ContainsKey(pickList.Key))
                {
                    Add(pickList.Key, pickList.Value);
                }
            }
        }
    }
}
