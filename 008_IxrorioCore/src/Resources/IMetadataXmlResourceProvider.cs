/*
 * Contract for fetching a typed resource, optionally narrowed by a prefix that defaults to null.
 */
namespace Ixrorio.Core.Resources {
    public interface IMetadataXmlResourceProvider {
        T GetResource<T>(string prefix = null);
    }
}
