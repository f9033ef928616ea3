/*
 * Stores values under two keys as a dictionary of dictionaries. The indexer setter and Add create
 * the inner level on demand and overwrite existing entries. The getters and Remove throw an
 * Exception naming the missing level unless the bypass flag was set, in which case misses return
 * default or null and removals do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Collections
{
    public class TwoDimHashtable<TKeyX, TKeyY, TValue>
    {
        #region Fields

        private readonly bool _byPassGuardsForPerformance;

        private readonly Dictionary<TKeyX, Dictionary<TKeyY, TValue>> _lookup =
            new Dictionary<TKeyX, Dictionary<TKeyY, TValue>>();

        #endregion

        #region Constructors

        /// <summary>
        /// The default keeps guards on and uses the key type's default comparer.
        /// </summary>
        public TwoDimHashtable()
            : this(false)
        {
        }

        public TwoDimHashtable(bool byPassGuardsForPerformance)
        {
            _byPassGuardsForPerformance = byPassGuardsForPerformance;
        }

        /// <summary>
        /// With ignoreCase the X keys, which must then be strings, are compared ignoring case.
        /// </summary>
        public TwoDimHashtable(bool byPassGuardsForPerformance = false, bool ignoreCase = false)
            : this(byPassGuardsForPerformance)
        {
            // Calls with one bool bind to the one-parameter constructor, so this body runs only
            // when ignoreCase is passed. The cast throws InvalidCastException unless TKeyX is
            // string, and only X keys ignore case.
            if (ignoreCase)
                _lookup = new Dictionary<TKeyX, Dictionary<TKeyY, TValue>>((IEqualityComparer<TKeyX>)StringComparer.OrdinalIgnoreCase);
        }

        #endregion

        #region Public Methods

        public bool TryGet(TKeyX keyX, TKeyY keyY, out TValue value)
        {
            // Callers get default(TValue) whenever either level is missing.
            value = default(TValue);

            Dictionary<TKeyY, TValue> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            return dim2.TryGetValue(keyY, out value);
        }

        public bool TryGet(TKeyX keyX, out IEnumerable<TValue> values)
        {
            values = null;

            Dictionary<TKeyY, TValue> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            // ToList hands out a snapshot that later changes do not affect; an existing keyX with
            // no Y entries yields true and an empty list.
            values = dim2.Values.ToList();
            return true;
        }

        public IEnumerable<TKeyX> GetFirstLevelKeys()
        {
            // Live key collection, not a copy; changing the table during enumeration makes it
            // throw.
            return _lookup.Keys;
        }

        public IEnumerable<TKeyY> GetSecondLevelKeys(TKeyX keyX)
        {
            // Plain indexing: an unknown keyX throws KeyNotFoundException even with guards
            // bypassed.
            return _lookup[keyX].Keys;
        }

        public bool ContainsKey(TKeyX keyX)
        {
            return _lookup.ContainsKey(keyX);
        }

        public bool ContainsKeys(TKeyX keyX, TKeyY keyY)
        {
            // Short-circuiting keeps the second lookup, which would throw, from running when keyX
            // is absent.
            return _lookup.ContainsKey(keyX) && _lookup[keyX].ContainsKey(keyY);
        }

        public IEnumerable<TValue> GetAllValues()
        {
            // Deferred: values are read when enumerated, reflecting the table at that time.
            return _lookup.Values.SelectMany(x => x.Values);
        }

        public void Remove(TKeyX keyX)
        {
            // Removes keyX with all its Y entries.
            if (_lookup.Remove(keyX))
            {
                return;
            }

            if (_byPassGuardsForPerformance)
            {
                return;
            }

            throw new Exception(keyX + " not found as a primary key.");
        }

        public void Remove(TKeyX keyX, TKeyY keyY)
        {
            Dictionary<TKeyY, TValue> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                if (!_byPassGuardsForPerformance)
                {
                    throw new Exception(keyX + " not found as a primary key.");
                }

                return;
            }

            // keyX stays even if this empties its inner dictionary.
            if (dim2.Remove(keyY))
            {
                return;
            }

            if (_byPassGuardsForPerformance)
            {
                return;
            }

            throw new Exception(keyY + " not found as a secondary key.");
        }

        #endregion

        #region Indexers

        public IEnumerable<TValue> this[TKeyX keyX]
        {
            get
            {
                IEnumerable<TValue> value;
                // With guards bypassed, a missing keyX returns null.
                if (TryGet(keyX, out value) || _byPassGuardsForPerformance)
                {
                    return value;
                }

                throw new Exception(keyX + " not found as a primary key.");
            }
        }

        public TValue this[TKeyX keyX, TKeyY keyY]
        {
            get
            {
                TValue value;
                if (TryGet(keyX, keyY, out value) || _byPassGuardsForPerformance)
                {
                    return value;
                }

                // On a guarded miss, probing again tells which key to name; a known keyX with an
                // unknown keyY gives the secondary-key message.
                Dictionary<TKeyY, TValue> dim2;
                if (!_lookup.TryGetValue(keyX, out dim2))
                {
                    throw new Exception(keyX + " not found as a primary key.");
                }

                throw new Exception(keyY + " not found as a secondary key.");
            }
            set
            {
                Dictionary<TKeyY, TValue> dim2;
                if (!_lookup.TryGetValue(keyX, out dim2))
                {
                    dim2 = new Dictionary<TKeyY, TValue>();
                    _lookup[keyX] = dim2;
                }

                dim2[keyY] = value;
            }
        }

        public void Add(TKeyX keyX, TKeyY keyY, TValue value)
        {
            Dictionary<TKeyY, TValue> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                dim2 = new Dictionary<TKeyY, TValue>();
                _lookup[keyX] = dim2;
            }

            // Same effect as the indexer setter: a duplicate pair replaces the stored value rather
            // than throwing.
            _lookup[keyX][keyY] = value;
        }

        #endregion
    }
}
