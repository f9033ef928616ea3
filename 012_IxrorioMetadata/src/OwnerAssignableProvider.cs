/*
 * Answers whether one parent classification is a subclassification of another by handing both keys
 * to the meta-property provider.
 */
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata {
	public class OwnerAssignableProvider : IOwnerAssignableProvider {
		private readonly IMetaPropertyProvider _metaPropertyProvider;

		public OwnerAssignableProvider(IMetaPropertyProvider metaPropertyProvider) {
			_metaPropertyProvider = metaPropertyProvider;
		}

		public bool IsParentSubClassificationOf(MetaParentKey subClassification,
			MetaParentKey parentClassification) {

			// The argument order is kept as received: the candidate subclassification comes first
			// and the parent classification second.
			return _metaPropertyProvider.IsParentSubClassificationOf(subClassification,
				parentClassification);
		}
	}
}
