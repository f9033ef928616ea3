using System;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaProperties.Additions
{
    /// <summary>
    /// Repository over the PropertyAddition table; each row is one attribute value of a property
    /// the customer added. The Remove methods mark rows as deleted (IsDeleted), the Delete methods
    /// remove them. Methods ending in "Start" match property names by prefix, so a % or _ in the
    /// name acts as a LIKE wildcard.
    /// </summary>
    public class MetaPropertyAdditionRepository : IMetaPropertyAdditionRepository
    {
        private const string Table = "PropertyAddition";
        private const string SelectAll = " SELECT AttributeName, Id, ParentName, PropertyName, Value FROM PropertyAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<MetaPropertyAddition> _dtoDataReader;

        public MetaPropertyAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<MetaPropertyAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public MetaPropertyAddition Create(MetaPropertyAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { entity.AttributeName, entity.ParentName, entity.PropertyName, Value = entity.AttributeValue, IsDeleted = false });
            return entity;
        }

        public void Update(MetaPropertyAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { entity.AttributeName, entity.ParentName, entity.PropertyName, Value = entity.AttributeValue });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public MetaPropertyAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public bool Exists(Guid guid)
        {
            return Count(" WHERE Id = @guid ", new { guid }) > 0;
        }

        public MetaPropertyAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public MetaPropertyAddition[] GetAll(bool isDeleted)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE IsDeleted = @isDeleted ", new { isDeleted });
        }

        public MetaPropertyAddition[] GetByParentName(string parentName)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE ParentName = @parentName ", new { parentName });
        }

        public MetaPropertyAddition[] GetByParentNameAndPropertyName(string parentName, string propertyName)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE ParentName = @parentName AND PropertyName = @propertyName ", new { parentName, propertyName });
        }

        public MetaPropertyAddition[] GetByParentNameAndPropertyNameAndAttributeName(string parentName, string propertyName, string attributeName)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE ParentName = @parentName AND PropertyName = @propertyName AND AttributeName = @attributeName ",
                new { parentName, propertyName, attributeName });
        }

        public MetaPropertyAddition[] GetByParentNameAndAttributeNameAndAttributeValue(string parentName, string attributeName, string attributeValue)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE ParentName = @parentName AND AttributeName = @attributeName AND Value = @attributeValue ",
                new { parentName, attributeName, attributeValue });
        }

        public MetaPropertyAddition[] GetByAttributeName(string attributeName)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE AttributeName = @attributeName ", new { attributeName });
        }

        public bool CheckAttributeValueExistsByAttributeName(string attributeName, string attributeValue)
        {
            return Count(" WHERE AttributeName = @attributeName AND Value = @attributeValue ", new { attributeName, attributeValue }) > 0;
        }

        public bool CheckExistsByParentNameAndPropertyNameAndAttributeName(string parentName, string propertyName, string attributeName)
        {
            return Count(" WHERE ParentName = @parentName AND PropertyName = @propertyName AND AttributeName = @attributeName ",
                new { parentName, propertyName, attributeName }) > 0;
        }

        /// <summary>
        /// Marks the rows whose property name starts with the given name as deleted, except the
        /// rows of ignorePropertyName when one is given.
        /// </summary>
        public void RemoveByParentNameAndPropertyNameStart(string parentName, string propertyName, string ignorePropertyName = null)
        {
            _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET IsDeleted = 1 WHERE ParentName = @parentName AND PropertyName LIKE @propertyName + '%' " +
                                           " AND (@ignorePropertyName IS NULL OR PropertyName <> @ignorePropertyName) ",
                new { parentName, propertyName, ignorePropertyName });
        }

        public void DeleteByParentNameAndPropertyName(string parentName, string propertyName)
        {
            _commandFactory.ExecuteCommand(" DELETE FROM " + Table + " WHERE ParentName = @parentName AND PropertyName = @propertyName ", new { parentName, propertyName });
        }

        public void DeleteByParentNameAndPropertyNameStart(string parentName, string propertyName)
        {
            _commandFactory.ExecuteCommand(" DELETE FROM " + Table + " WHERE ParentName = @parentName AND PropertyName LIKE @propertyName + '%' ", new { parentName, propertyName });
        }

        public void RemoveAll()
        {
            _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET IsDeleted = 1 ");
        }

        private int Count(string where, object parameters)
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + where, parameters);
        }
    }
}
