namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    using System.Collections.Generic;
    using Meldemex.Core;

    /// <summary>
    /// Provides foreign key definitions usually for code based MetaProperties
    /// </summary>
    public interface IForeignKeyProvider
    {
        /// <summary>
        /// Provides foreign key definitions for the table
        /// </summary>
        /// <param name="tableName">The table name</param>
        /// <returns>Foreign key definitions</returns>
        IEnumerable<ForeignKeyDefinition> GetByTableName(string tableName);

        /// <summary>
        /// Provides foreign key references for the table
        /// </summary>
        /// <param name="tableName">The table name, the foreign key refers to</param>
        /// <returns>Foreign key references</returns>
        IEnumerable<ForeignKeyReference> GetReferencesByTableName(string tableName);
    }
}
