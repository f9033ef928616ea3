namespace Ixrorio.Metadata.MetaProperties
{
    /// <summary>
    /// The meta properties the customer added.
    /// </summary>
    public interface IAdditionsMetaPropertiesProvider : IMetaPropertiesProviderBase
    {
    }
}
