namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    /// <summary>
    /// A customized attribute of a meta property: its name and value.
    /// </summary>
    public interface IMetaPropertyCustomizationAttribute
    {
        string AttributeName { get; }
        object AttributeValue { get; }
    }
}
