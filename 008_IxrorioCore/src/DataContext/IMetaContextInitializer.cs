/*
 * Pairs a CacheKey with an Initialize step that prepares a given IObjectContext.
 */
using Meldemex.Core.Data;
using Ixrorio.Core.Data;
using Meldemex.Core.Container;

namespace Ixrorio.Core.DataContext {
	public interface IMetaContextInitializer {
		Ixrorio.Core.Data.CacheKey CacheKey { get; }

		void Initialize(IObjectContext context);
	}
}
