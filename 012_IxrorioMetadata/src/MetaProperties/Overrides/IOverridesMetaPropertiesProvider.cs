namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    /// <summary>
    /// The customer's overrides of meta property attributes.
    /// </summary>
    public interface IOverridesMetaPropertiesProvider : IMetaPropertiesProviderBase
    {
    }
}
