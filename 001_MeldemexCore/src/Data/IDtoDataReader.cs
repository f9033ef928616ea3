using System.Collections.Generic;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Maps IDataReader records to POCOs
    /// This IDtoDataReader is designed to be used in a child container thus simulating a new object in the IOC container
    ///  (see ToList() extension method)
    /// </summary>
    public interface IDtoDataReader
    {
        /// <summary>
        /// Init must be called before Read or ReadAll.
        /// </summary>
        void Init(IDataReader reader);
    }

    /// <summary>
    /// Maps IDataReader records to POCOs
    /// This IDtoDataReader is designed to be used in a child container thus simulating a new object in the IOC container
    /// (see ToList() extension method)
    /// </summary>
    public interface IDtoDataReader<out T> : IDtoDataReader
    {
        /// <summary>
        /// Reads all records, for reach record builds a DTO and then returns a list of DTOs
        /// </summary>
        T Read();

        /// <summary>
        /// Reads the remaining records, building one DTO per record.
        /// </summary>
        IEnumerable<T> ReadAll();
    }
}
