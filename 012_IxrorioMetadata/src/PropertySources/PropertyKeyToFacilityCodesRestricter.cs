/*
 * Filters matrix properties down to those whose parent has no facility type, or whose facility
 * type equals the token of one of the given facility codes.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.PropertySources
{
	public class PropertyKeyToFacilityCodesRestricter
		: IPropertyKeyToFacilityCodesRestricter
	{
		private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

		public PropertyKeyToFacilityCodesRestricter(IMetaPropertyProviderModel metaPropertyProviderModel)
		{
			_metaPropertyProviderModel = metaPropertyProviderModel;
		}

		public IEnumerable<MatrixProperty> Restrict(IEnumerable<MatrixProperty> propertyKeys, FacilityCode[] facilityCodes)
		{
			var parentModels = _metaPropertyProviderModel.GetAllParents().ToArray();
			return propertyKeys
				.Select(key => new {key, parentModel = parentModels.Single(x => x.MetaParentKey.ParentName == key.Parent)})
				.Where(t => string.IsNullOrEmpty(t.parentModel.FacilityType) || 
					(!string.IsNullOrEmpty(t.parentModel.FacilityType) && 
							facilityCodes.Select(x => x.Token).Contains(t.parentModel.FacilityType)))
				.Select(t => t.key)
				.ToArray();
		}
	}
}
