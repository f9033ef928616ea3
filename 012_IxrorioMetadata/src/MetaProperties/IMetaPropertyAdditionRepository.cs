/*
 * Repository for stored meta property additions, matched by parent name, property name, attribute
 * name or attribute value. Beyond the shared entity, write, delete and bulk query contracts, it
 * adds lookups, existence checks and removals.
 */
using Ixrorio.Core.Domain;


namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetaPropertyAdditionRepository : IEntityRepository<Additions.MetaPropertyAddition>,
        IIdQueryableRepository<Additions.MetaPropertyAddition>,
        IWriteableRepository<Additions.MetaPropertyAddition>, IDeleteRepository,
        IBulkQueryableEntityRepository<Additions.MetaPropertyAddition>
    {
        Additions.MetaPropertyAddition[] GetByParentNameAndPropertyName(string parentName, string propertyName);

        /// <summary>
        /// ignorePropertyName is optional and defaults to null.
        /// </summary>
        void RemoveByParentNameAndPropertyNameStart(
            string parentName,
            string propertyName,
            string ignorePropertyName = null);

        void DeleteByParentNameAndPropertyName(string parentName, string propertyName);
        void DeleteByParentNameAndPropertyNameStart(string parentName, string propertyName);
        Additions.MetaPropertyAddition[] GetByParentName(string parentName);

        /// <summary>
        /// These are parent-scoped lookups, by property and attribute name or by attribute name and
        /// value.
        /// </summary>
        Additions.MetaPropertyAddition[] GetByParentNameAndPropertyNameAndAttributeName(
            string parentName,
            string propertyName,
            string attributeName);

        Additions.MetaPropertyAddition[] GetByParentNameAndAttributeNameAndAttributeValue(
            string parentName,
            string attributeName,
            string attributeValue);

        /// <summary>
        /// Takes no parent or property name, just an attribute name and value.
        /// </summary>
        bool CheckAttributeValueExistsByAttributeName(string attributeName, string attributeValue);

        void RemoveAll();
        Additions.MetaPropertyAddition[] GetAll(bool isDeleted);

        bool CheckExistsByParentNameAndPropertyNameAndAttributeName(
            string parentName,
            string propertyName,
            string attributeName);

        Additions.MetaPropertyAddition[] GetByAttributeName(string attributeName);
    }
}
