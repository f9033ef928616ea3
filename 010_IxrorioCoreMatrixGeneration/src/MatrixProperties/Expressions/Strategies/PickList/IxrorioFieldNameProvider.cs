/*
 * Collects every property that sits on a detail-inspection column and is not hidden, and maps its
 * MetaPropertyKey to its detail-inspection on/off pair string. The map is built on the first
 * GetKeys call and kept in _keys for later calls.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class IxrorioFieldNameProvider : IIxrorioFieldNameProvider
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
        private IDictionary<MetaPropertyKey, string> _keys;

        public IxrorioFieldNameProvider(IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public IDictionary<MetaPropertyKey, string> GetKeys()
        {
            if(_keys != null)
            {
                return _keys;
            }

            IPropertyModel[] eligibleProperties =
                _metaPropertyProviderModel
                .GetAllProperties()
                .Where(x => x.IsDetailInspectionOnColumn
                            && !x.Hide)
                .ToArray();

            _keys = BuildDictionary(eligibleProperties);

            return new Dictionary<MetaPropertyKey, string>(_keys);
        }

        private static IDictionary<MetaPropertyKey, string> BuildDictionary(
            IEnumerable<IPropertyModel> mpks)
        {
            IDictionary<MetaPropertyKey, string> dic =
                new Dictionary<MetaPropertyKey, string>();

            foreach(IPropertyModel mpk in mpks)
            {
                // Dictionary.Add throws ArgumentException if two eligible properties share a
                // MetaPropertyKey, so GetKeys fails instead of keeping one of them.
                dic.Add(mpk.MetaPropertyKey, mpk.DetailInspectionOnOffPair);
            }

            return dic;
        }
    }
}
