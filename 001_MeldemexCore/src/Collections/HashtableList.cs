/*
 * Groups items under a key in insertion order, creating a key's list on its first Add; a key
 * appears only once it has an item, and Remove drops the key with its whole list.
 */
using System.Collections.Generic;

namespace Meldemex.Core.Collections
{
    public class HashtableList<TKey, TItem>
    {
        private readonly Dictionary<TKey, List<TItem>> _keyToListItems = new Dictionary<TKey, List<TItem>>();

        public void Add(TKey key, TItem item)
        {
            if (!_keyToListItems.TryGetValue(key, out var items))
            {
                items = new List<TItem>();
                _keyToListItems[key] = items;
            }

            items.Add(item);
        }

        public IEnumerable<TItem> this[TKey key] => _keyToListItems[key];
        /// <summary>
        /// Returns a new empty list for an unknown key, where the indexer throws
        /// KeyNotFoundException; known keys give the stored list itself.
        /// </summary>
        public IEnumerable<TItem> GetItems(TKey key)
            => _keyToListItems.TryGetValue(key, out var items) ? items : new List<TItem>();

        public IEnumerable<TKey> Keys => _keyToListItems.Keys;

        public bool ContainsKey(TKey key) => _keyToListItems.ContainsKey(key);

        public void Remove(TKey key)
        {
            _keyToListItems.Remove(key);
        }

        public bool TryGetValue(TKey key, out IEnumerable<TItem> items)
        {
            var exists = _keyToListItems.TryGetValue(key, out var listItems);
            items = listItems;
            return exists;
        }
    }
}
