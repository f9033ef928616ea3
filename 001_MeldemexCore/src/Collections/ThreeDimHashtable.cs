/*
 * Stores values under three keys as nested dictionaries, X to Y to Z to value. The indexer setter
 * builds missing inner levels on demand. TryGet and the Contains methods report a missing key
 * through their result, while the getters and Remove throw an Exception naming the first missing
 * level. When the bypass flag is set those throws are skipped: missing keys yield default or null
 * and removals become no-ops.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Collections
{
    public class ThreeDimHashtable<TKeyX, TKeyY, TKeyZ, TValue>
    {
        #region Fields

        /// <summary>
        /// Chosen once at construction; read by Remove and the getters to decide between throwing
        /// and returning quietly.
        /// </summary>
        private readonly bool _byPassGuardsForPerformance;

        private readonly Dictionary<TKeyX, Dictionary<TKeyY, Dictionary<TKeyZ, TValue>>> _lookup
            = new Dictionary<TKeyX, Dictionary<TKeyY, Dictionary<TKeyZ, TValue>>>();

        #endregion

        #region Constructors

        /// <summary>
        /// The default keeps guards on, so misses throw.
        /// </summary>
        public ThreeDimHashtable()
            : this(false)
        {
        }

        public ThreeDimHashtable(bool byPassGuardsForPerformance)
        {
            _byPassGuardsForPerformance = byPassGuardsForPerformance;
        }

        #endregion

        #region Public Methods

        public bool TryGet(TKeyX keyX, TKeyY keyY, TKeyZ keyZ, out TValue value)
        {
            // Set before any return so callers get default(TValue) whenever a level is missing.
            value = default(TValue);

            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            Dictionary<TKeyZ, TValue> dim3;
            if (!dim2.TryGetValue(keyY, out dim3))
            {
                return false;
            }

            return dim3.TryGetValue(keyZ, out value);
        }

        /// <summary>
        /// Returns true with an empty list when keyY exists but holds no Z entries.
        /// </summary>
        public bool TryGet(TKeyX keyX, TKeyY keyY, out IEnumerable<TValue> values)
        {
            values = null;

            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            Dictionary<TKeyZ, TValue> dim3;
            if (!dim2.TryGetValue(keyY, out dim3))
            {
                return false;
            }

            // ToList hands out a snapshot, so later changes to the table do not show in the
            // returned sequence.
            values = dim3.Values.ToList();
            return true;
        }

        public bool TryGet(TKeyX keyX, out IEnumerable<TValue> values)
        {
            values = null;

            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            // Flattens every Z-level value under keyX across all its Y keys; X=a holding b:{1,2}
            // and c:{3} yields 1, 2, 3 in dictionary enumeration order.
            values = dim2.Values.SelectMany(x => x.Values).ToList();
            return true;
        }

        /// <summary>
        /// True even when keyX's inner dictionaries are empty, since removals at lower levels leave
        /// the emptied parents in place.
        /// </summary>
        public bool ContainsKey(TKeyX keyX)
        {
            return _lookup.ContainsKey(keyX);
        }

        public bool ContainsKeys(TKeyX keyX, TKeyY keyY)
        {
            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            return dim2.ContainsKey(keyY);
        }

        public bool ContainsKeys(TKeyX keyX, TKeyY keyY, TKeyZ keyZ)
        {
            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                return false;
            }

            Dictionary<TKeyZ, TValue> dim3;
            if (!dim2.TryGetValue(keyY, out dim3))
            {
                return false;
            }

            return dim3.ContainsKey(keyZ);
        }

        public IEnumerable<TKeyX> GetFirstLevelKeys()
        {
            // Returns the live key collection, not a copy; changing the table while enumerating it
            // makes the enumeration throw.
            return _lookup.Keys;
        }

        public IEnumerable<TKeyY> GetSecondLevelKeys(TKeyX keyX)
        {
            // Plain indexing: an unknown key throws KeyNotFoundException whether or not guards are
            // bypassed.
            return _lookup[keyX].Keys;
        }

        public IEnumerable<TKeyZ> GetThirdLevelKeys(TKeyX keyX, TKeyY keyY)
        {
            return _lookup[keyX][keyY].Keys;
        }

        public IEnumerable<TValue> GetAllValues()
        {
            // Deferred query: nothing is read until enumeration, which then reflects the table's
            // current contents.
            return _lookup.Values.SelectMany(x => x.Values.SelectMany(v => v.Values));
        }

        public void Remove(TKeyX keyX)
        {
            // Removes keyX with every Y and Z entry beneath it.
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
            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                if (!_byPassGuardsForPerformance)
                {
                    throw new Exception(keyX + " not found as a primary key.");
                }

                return;
            }

            // Drops keyY with all its Z entries; keyX stays even if it ends up with no Y keys.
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

        public void Remove(TKeyX keyX, TKeyY keyY, TKeyZ keyZ)
        {
            Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
            if (!_lookup.TryGetValue(keyX, out dim2))
            {
                if (!_byPassGuardsForPerformance)
                {
                    throw new Exception(keyX + " not found as a primary key.");
                }

                return;
            }

            Dictionary<TKeyZ, TValue> dim3;
            if (!dim2.TryGetValue(keyY, out dim3))
            {
                if (!_byPassGuardsForPerformance)
                {
                    throw new Exception(keyY + " not found as a secondary key.");
                }

                return;
            }

            // Only the innermost entry goes; an emptied Z or Y level remains, so
            // ContainsKeys(keyX, keyY) stays true afterwards.
            if (dim3.Remove(keyZ))
            {
                return;
            }

            if (_byPassGuardsForPerformance)
            {
                return;
            }

            throw new Exception(keyZ + " not found as a third key.");
        }

        #endregion

        #region Indexers

        public IEnumerable<TValue> this[TKeyX keyX]
        {
            get
            {
                IEnumerable<TValue> value;
                // With guards bypassed, a missing keyX returns null rather than throwing.
                if (TryGet(keyX, out value) || _byPassGuardsForPerformance)
                {
                    return value;
                }

                throw new Exception(keyX + " not found as a primary key.");
            }
        }

        public IEnumerable<TValue> this[TKeyX keyX, TKeyY keyY]
        {
            get
            {
                IEnumerable<TValue> value;
                if (TryGet(keyX, keyY, out value) || _byPassGuardsForPerformance)
                {
                    return value;
                }

                // Reached only when guarded; the second lookup finds which level is missing so the
                // message names it.
                if (!_lookup.ContainsKey(keyX))
                {
                    throw new Exception(keyX + " not found as a primary key.");
                }

                throw new Exception(keyY + " not found as a secondary key.");
            }
        }

        public TValue this[TKeyX keyX, TKeyY keyY, TKeyZ keyZ]
        {
            get
            {
                TValue value;
                // With guards bypassed, a miss at any level returns default(TValue).
                if (TryGet(keyX, keyY, keyZ, out value) || _byPassGuardsForPerformance)
                {
                    return value;
                }

                // Probes level by level so the exception names the first missing key; an existing
                // keyX with an unknown keyY reports the secondary-key message.
                Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
                if (!_lookup.TryGetValue(keyX, out dim2))
                {
                    throw new Exception(keyX + " not found as a primary key.");
                }

                if (!dim2.ContainsKey(keyY))
                {
                    throw new Exception(keyY + " not found as a secondary key.");
                }

                throw new Exception(keyZ + " not found as a third key.");
            }
            set
            {
                // Creates any missing X or Y level before storing, and replaces an existing value
                // for the same three keys instead of rejecting it.
                Dictionary<TKeyY, Dictionary<TKeyZ, TValue>> dim2;
                if (!_lookup.TryGetValue(keyX, out dim2))
                {
                    dim2 = new Dictionary<TKeyY, Dictionary<TKeyZ, TValue>>();
                    _lookup[keyX] = dim2;
                }

                Dictionary<TKeyZ, TValue> dim3;
                if (!dim2.TryGetValue(keyY, out dim3))
                {
                    dim3 = new Dictionary<TKeyZ, TValue>();
                    dim2[keyY] = dim3;
                }

                dim3[keyZ] = value;
            }
        }

        #endregion
    }
}
