using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Data;

namespace Ixrorio.Metadata.MetaProperties.Additions
{
    /// <summary>
    /// The attribute values of the properties the customer added, read once from the
    /// PropertyAddition rows that are not deleted and keyed by parent, property and attribute.
    /// </summary>
    public class AdditionsMetaPropertiesDataLoader : IAdditionsMetaPropertiesDataLoader
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;
        private readonly Lazy<Dictionary<Tuple<string, string, string>, AdditionData>> _items;

        public AdditionsMetaPropertiesDataLoader(IFactory<ITransactionBoundary> transactionBoundaryFactory)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
            _items = new Lazy<Dictionary<Tuple<string, string, string>, AdditionData>>(Initialize);
        }

        public string GetAttributeValue(string parent, string property, string attribute)
        {
            return _items.Value[Key(parent, property, attribute)].AttributeValue;
        }

        public bool TryGetAttributeValue(string parent, string property, string attribute, out string attributeValue)
        {
            AdditionData data;
            var found = _items.Value.TryGetValue(Key(parent, property, attribute), out data);
            attributeValue = found ? data.AttributeValue : null;
            return found;
        }

        public bool HasItem(string parent, string property, string attribute)
        {
            return _items.Value.ContainsKey(Key(parent, property, attribute));
        }

        public IEnumerable<AdditionData> GetItems()
        {
            return _items.Value.Values.ToArray();
        }

        private static Tuple<string, string, string> Key(string parent, string property, string attribute)
        {
            return Tuple.Create(parent, property, attribute);
        }

        /// <summary>
        /// A later row for the same parent, property and attribute replaces an earlier one.
        /// </summary>
        private Dictionary<Tuple<string, string, string>, AdditionData> Initialize()
        {
            MetaPropertyAddition[] additions = null;
            _transactionBoundaryFactory.Create().Execute((c, args) =>
            {
                additions = c.Get<IMetaPropertyAdditionRepository>().GetAll(false);
            }, IsolationLevel.ReadUncommitted);

            var result = new Dictionary<Tuple<string, string, string>, AdditionData>();
            foreach (var addition in additions)
            {
                result[Key(addition.ParentName, addition.PropertyName, addition.AttributeName)] = new AdditionData
                {
                    ParentName = addition.ParentName,
                    PropertyName = addition.PropertyName,
                    AttributeName = addition.AttributeName,
                    AttributeValue = addition.AttributeValue
                };
            }
            return result;
        }

        public class AdditionData
        {
            public string ParentName { get; set; }
            public string PropertyName { get; set; }
            public string AttributeName { get; set; }
            public string AttributeValue { get; set; }
        }
    }
}
