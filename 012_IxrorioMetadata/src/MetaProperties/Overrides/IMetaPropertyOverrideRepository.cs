namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    using Core.Domain;

    /// <summary>
    /// Persists MetaPropertyOverride entities. Methods ending in "Start" match property names by
    /// prefix, so they can remove overrides for several properties sharing a name start; the others
    /// need an exact name match. Property names never include the role part of the qualified name.
    /// </summary>
    public interface IMetaPropertyOverrideRepository : IEntityRepository<MetaPropertyOverride>
    {
        /// <summary>
        /// Delete all MetaPropertyOverride entities which start with the given Parent name and Property name
        /// </summary>
        /// <param name="parentName">The MetaProperty's Parent Name</param>
        /// <param name="propertyName">The MetaProperty's Property Name, but only the Name part, i.e. without the Role in the Qualified Name</param>
        void DeleteByParentNameAndPropertyNameStart(string parentName, string propertyName);

        /// <summary>
        /// Delete all MetaPropertyOverride entities that match both the given Parent name and Property name
        /// </summary>
        /// <param name="parentName">The MetaProperty's Parent Name</param>
        /// <param name="propertyName">The MetaProperty's Property Name, but only the Name part, i.e. without the Role in the Qualified Name</param>
        void DeleteByParentNameAndPropertyName(string parentName, string propertyName);

        /// <summary>
        /// Delete all MetaPropertyOverride entities which start with the given Parent name and Property name and also match the given Attribute name
        /// </summary>
        /// <param name="parentName">The MetaProperty's Parent Name</param>
        /// <param name="propertyName">The MetaProperty's Property Name, but only the Name part, i.e. without the Role in the Qualified Name</param>
        /// <param name="attributeName">The name of the Attribute being overridden</param>
        void DeleteByParentNameAndPropertyNameStartAndAttributeName(string parentName, string propertyName, string attributeName);

        /// <summary>
        /// Get all MetaPropertyOverride entities that match the given parameters
        /// </summary>
        /// <param name="parentName">The MetaProperty's Parent Name</param>
        /// <param name="propertyName">The MetaProperty's Property Name, but only the Name part, i.e. without the Role in the Qualified Name</param>
        /// <param name="attributeName">The name of the Attribute being overridden</param>
        /// <returns>All MetaPropertyOverride entities that match the given parameters</returns>
        MetaPropertyOverride[] GetByParentNameAndPropertyNameAndAttributeName(string parentName, string propertyName, string attributeName);

        /// <summary>
        /// Delete all MetaPropertyOverride entities that match the given parameters
        /// </summary>
        /// <param name="parentName">The MetaProperty's Parent Name</param>
        /// <param name="propertyName">The MetaProperty's Property Name, but only the Name part, i.e. without the Role in the Qualified Name</param>
        /// <param name="attributeName">The name of the Attribute being overridden</param>
        /// <param name="attributeValue">The (string encoded) value of the Attribute being overridden</param>
        void DeleteByParentNameAndPropertyNameAndAttributeNameAndAttributeValue(string parentName, string propertyName, string attributeName, string attributeValue);

        /// <summary>
        /// Get all MetaPropertyOverride entities that match the given parameters
        /// </summary>
        /// <param name="parentName">The MetaProperty's Parent Name</param>
        /// <param name="propertyName">The MetaProperty's Property Name, but only the Name part, i.e. without the Role in the Qualified Name</param>
        /// <returns>All MetaPropertyOverride entities that match the given parameters</returns>
        MetaPropertyOverride[] GetByParentNameAndPropertyName(string parentName, string propertyName);

        /// <summary>
        /// Get all MetaPropertyOverride entities for the given Attribute name
        /// </summary>
        /// <param name="attributeName">The name of the Attribute</param>
        /// <returns>All MetaPropertyOverride entities that match the given parameters</returns>
        MetaPropertyOverride[] GetByAttributeName(string attributeName);
    }
}
