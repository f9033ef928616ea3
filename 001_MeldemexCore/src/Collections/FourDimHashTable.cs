/*
 * Maps four keys to a value through four nested dictionaries, one per key level. The four-key
 * indexer setter builds any missing inner dictionaries on the way down, and reads, ContainsKeys
 * and Remove walk the same chain, stopping at the first missing level. Shorter key prefixes
 * address whole subtrees: TryGet and the indexers flatten them into lists, and Remove drops them.
 * The guard-bypass flag set at construction turns missing-key exceptions in the indexers and
 * Remove into a quiet default or no-op.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Collections
{
    public class FourDimHashtable<TKey1, TKey2, TKey3, TKey4, TValue>
    {
        /// <summary>
        /// When true, a missing key makes an indexer return null (or default(TValue) for four keys)
        /// and makes Remove do nothing, instead of throwing.
        /// </summary>
        private readonly bool _byPassGuardsForPerformance;

        private readonly Dictionary<TKey1, Dictionary<TKey2, Dictionary<TKey3, Dictionary<TKey4, TValue>>>>
            _lookup =
                new Dictionary<TKey1, Dictionary<TKey2, Dictionary<TKey3, Dictionary<TKey4, TValue>>>>();

        public FourDimHashtable() : this(false)
        {
        }

        public FourDimHashtable(bool byPassGuardsForPerformance)
        {
            _byPassGuardsForPerformance = byPassGuardsForPerformance;
        }

        //Most basic
        public bool TryGet(TKey1 key1, TKey2 key2, TKey3 key3, TKey4 key4, out TValue value)
        {
            value = default(TValue);

            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            if (!item1.TryGetValue(key2, out var item2)) return false;
            if (!item2.TryGetValue(key3, out var item3)) return false;
            return item3.TryGetValue(key4, out value);
        }

        //Bulk retrieval
        public bool TryGet(TKey1 key1, TKey2 key2, TKey3 key3, out IEnumerable<TValue> values)
        {
            values = null;

            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            if (!item1.TryGetValue(key2, out var item2)) return false;
            if (!item2.TryGetValue(key3, out var item3)) return false;

            // ToList takes a snapshot, so later writes to the table don't show in the returned
            // values; a key path that exists but whose innermost dictionary is empty gives true
            // with an empty list.
            values = item3.Values.ToList();
            return true;
        }

        public bool TryGet(TKey1 key1, TKey2 key2, out IEnumerable<TValue> values)
        {
            values = null;

            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            if (!item1.TryGetValue(key2, out var item2)) return false;

            // Flattens the values of every fourth-level dictionary under key1 and key2, e.g. key3
            // entries x→{a:1} and y→{b:2, c:3} give the three values 1, 2 and 3.
            values = item2.Values.SelectMany(x => x.Values).ToList();
            return true;
        }

        public bool TryGet(TKey1 key1, out IEnumerable<TValue> values)
        {
            values = null;

            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            values = item1.Values.SelectMany(x => x.Values.SelectMany(y => y.Values)).ToList();
            return true;
        }


        public IEnumerable<TValue> this[TKey1 key1] {
            get {
                // TryGet leaves value null on a miss, which is what the bypass case returns; the
                // fallback can only report the primary key, as that is the only key this overload
                // takes.
                if (TryGet(key1, out var value) || _byPassGuardsForPerformance) return value;
                throw new Exception(key1 + " not found as a primary key.");
            }
        }

        public IEnumerable<TValue> this[TKey1 key1, TKey2 key2] {
            get {
                if (TryGet(key1, key2, out var value) || _byPassGuardsForPerformance) return value;
                // On a miss the levels are checked again from the top to name the first absent key
                // in the exception message.
                if (!_lookup.ContainsKey(key1))
                {
                    throw new Exception(key1 + " not found as a primary key.");
                }
                throw new Exception(key2 + " not found as a secondary key.");
            }
        }

        public IEnumerable<TValue> this[TKey1 key1, TKey2 key2, TKey3 key3] {
            get {
                if (TryGet(key1, key2, key3, out var value) || _byPassGuardsForPerformance) return value;
                if (!_lookup.TryGetValue(key1, out var item1))
                {
                    throw new Exception(key1 + " not found as a primary key.");
                }
                if (!item1.ContainsKey(key2))
                {
                    throw new Exception(key2 + " not found as a secondary key.");
                }
                throw new Exception(key3 + " not found as a third key.");
            }
        }

        public TValue this[TKey1 key1, TKey2 key2, TKey3 key3, TKey4 key4] {
            get {
                // With bypass on, a miss returns default(TValue), which looks the same as a stored
                // default value; use TryGet or ContainsKeys to tell them apart.
                if (TryGet(key1, key2, key3, key4, out var value) || _byPassGuardsForPerformance) return value;
                if (!_lookup.TryGetValue(key1, out var item1))
                {
                    throw new Exception(key1 + " not found as a primary key.");
                }

                if (!item1.TryGetValue(key2, out var item2))
                {
                    throw new Exception(key2 + " not found as a secondary key.");
                }
                if (!item2.ContainsKey(key3))
                {
                    throw new Exception(key3 + " not found as a third key.");
                }
                throw new Exception(key4 + " not found as a fourth key.");
            }

            set {
                // Creates each missing level on the way down, so assigning one value can add up to
                // three new inner dictionaries; an existing value for the same four keys is
                // overwritten.
                if (!_lookup.TryGetValue(key1, out var item1))
                {
                    item1 = new Dictionary<TKey2, Dictionary<TKey3, Dictionary<TKey4, TValue>>>();
                    _lookup[key1] = item1;
                }
                if (!item1.TryGetValue(key2, out var item2))
                {
                    item2 = new Dictionary<TKey3, Dictionary<TKey4, TValue>>();
                    item1[key2] = item2;
                }
                if (!item2.TryGetValue(key3, out var item3))
                {
                    item3 = new Dictionary<TKey4, TValue>();
                    item2[key3] = item3;
                }
                item3[key4] = value;
            }
        }

        public bool ContainsKeys(TKey1 key1, TKey2 key2, TKey3 key3, TKey4 key4)
        {
            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            if (!item1.TryGetValue(key2, out var item2)) return false;
            if (!item2.TryGetValue(key3, out var item3)) return false;
            return item3.ContainsKey(key4);
        }

        /// <summary>
        /// True even when the third-level dictionary exists but is empty, for instance after
        /// removing its last fourth key, because Remove never prunes emptied parents.
        /// </summary>
        public bool ContainsKeys(TKey1 key1, TKey2 key2, TKey3 key3)
        {
            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            if (!item1.TryGetValue(key2, out var item2)) return false;
            return item2.ContainsKey(key3);
        }

        public bool ContainsKeys(TKey1 key1, TKey2 key2)
        {
            if (!_lookup.TryGetValue(key1, out var item1)) return false;
            return item1.ContainsKey(key2);
        }

        public bool ContainsKey(TKey1 keyA) => _lookup.ContainsKey(keyA);

        public IEnumerable<TKey1> GetFirstLevelKeys() => _lookup.Keys;
        /// <summary>
        /// Unlike the guarded indexers, these index the dictionaries directly, so a missing key
        /// throws KeyNotFoundException whatever the bypass flag says; the Keys collection returned
        /// is live.
        /// </summary>
        public IEnumerable<TKey2> GetSecondLevelKeys(TKey1 key1) => _lookup[key1].Keys;
        public IEnumerable<TKey3> GetThirdLevelKeys(TKey1 key1, TKey2 key2) => _lookup[key1][key2].Keys;
        public IEnumerable<TKey4> GetFourthLevelKeys(TKey1 key1, TKey2 key2, TKey3 key3) => _lookup[key1][key2][key3].Keys;

        /// <summary>
        /// Lazy: nothing is copied, so each enumeration sees the current contents, and modifying
        /// the table while enumerating fails as Dictionary enumeration does.
        /// </summary>
        public IEnumerable<TValue> GetAllValues() => _lookup.Values.SelectMany(x => x.Values.SelectMany(v => v.Values.SelectMany(z => z.Values)));


        public void Remove(TKey1 key1) {
            // Dictionary.Remove returns false for an absent key, which is the only path that
            // reaches the guard check.
            if (_lookup.Remove(key1)) return;
            if (_byPassGuardsForPerformance) return;
            throw new Exception(key1 + " not found as a primary key.");
        }

        public void Remove(TKey1 key1, TKey2 key2)
        {
            // Only the named subtree goes; key1 keeps its second-level dictionary even if it is
            // now empty, so ContainsKey(key1) stays true.
            if (!_lookup.TryGetValue(key1, out var item1))
            {
                if (_byPassGuardsForPerformance) return;
                throw new Exception(key1 + " not found as a primary key.");
            }
            if (item1.Remove(key2)) return;
            if (_byPassGuardsForPerformance) return;
            throw new Exception(key2 + " not found as a secondary key.");
        }

        public void Remove(TKey1 key1, TKey2 key2, TKey3 key3) {
            if (!_lookup.TryGetValue(key1, out var item1))
            {
                if (_byPassGuardsForPerformance) return;
                throw new Exception(key1 + " not found as a primary key.");
            }
            if (!item1.TryGetValue(key2, out var item2))
            {
                if (_byPassGuardsForPerformance) return;
                throw new Exception(key2 + " not found as a secondary key.");
            }
            if (item2.Remove(key3)) return;
            if (_byPassGuardsForPerformance) return;
            throw new Exception(key3 + " not found as a third key.");
        }

        public void Remove(TKey1 key1, TKey2 key2, TKey3 key3, TKey4 key4)
        {
            // Walks the levels like the getter, so the exception names the first absent key; with
            // bypass on, any absent level ends the call quietly.
            if (!_lookup.TryGetValue(key1, out var item1))
            {
                if (_byPassGuardsForPerformance) return;
                throw new Exception(key1 + " not found as a primary key.");
            }
            if (!item1.TryGetValue(key2, out var item2))
            {
                if (_byPassGuardsForPerformance) return;
                throw new Exception(key2 + " not found as a secondary key.");
            }
            if (!item2.TryGetValue(key3, out var item3))
            {
                if (_byPassGuardsForPerformance) return;
                throw new Exception(key3 + " not found as a third key.");
            }
            if (item3.Remove(key4)) return;
            if (_byPassGuardsForPerformance) return;
            throw new Exception(key4 + " not found as a fourth key.");
        }
    }
}
