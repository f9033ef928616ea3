using System;
using System.Collections.Generic;
using System.Data;
using Meldemex.Core.Data;

namespace Ixrorio.Metadata.Persistance
{
    /// <summary>
    /// Maps columns by name, not position, like the other DTO readers of this part: a result set
    /// may hold any subset of the known columns in any order, a column it lacks leaves the property
    /// at its default, and a NULL gives the default of the property's type. Init must be called
    /// before Read.
    /// </summary>
    public abstract class DtoDataReaderBase<T> : IDtoDataReader<T> where T : class, new()
    {
        private IDataReader _dataReader;
        private readonly Dictionary<string, int> _ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public void Init(IDataReader reader)
        {
            _dataReader = reader;
            _ordinals.Clear();
            for (var index = 0; index < reader.FieldCount; index++)
            {
                // If two columns differ only by case, the later one wins.
                _ordinals[reader.GetName(index)] = index;
            }
        }

        /// <summary>
        /// Null means no more rows, or Init was never called.
        /// </summary>
        public T Read()
        {
            if (_dataReader == null || !_dataReader.Read()) return null;
            var dataToReturn = new T();
            Fill(dataToReturn);
            return dataToReturn;
        }

        public IEnumerable<T> ReadAll()
        {
            if (_dataReader == null) return null;
            var results = new List<T>();
            for (var dataToReturn = Read(); dataToReturn != null; dataToReturn = Read())
            {
                results.Add(dataToReturn);
            }
            return results;
        }

        /// <summary>
        /// Copies the current row's columns into the new item through Get.
        /// </summary>
        protected abstract void Fill(T item);

        /// <summary>
        /// The value of the named column in the current row; the default of TValue when the column
        /// is absent or NULL.
        /// </summary>
        protected TValue Get<TValue>(string column)
        {
            int ordinal;
            if (!_ordinals.TryGetValue(column, out ordinal)) return default(TValue);
            var value = _dataReader.GetValue(ordinal);
            if (value == null || value == DBNull.Value) return default(TValue);
            var type = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
            // An enum column may hold the member's number or its name.
            if (type.IsEnum) return (TValue)(value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value));
            return (TValue)(type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
        }
    }
}
