/*
 * Maps a table and field name pair to a Guid, ignoring case: every method lowercases both names
 * with the invariant culture first, so SetKey, GetKey and HasKey agree on which pairs match. A
 * null name throws when it is lowercased.
 */
using Meldemex.Core;
using Meldemex.Core.Collections;
using System;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    public class FrameDataKey
    {
        private readonly TwoDimHashtable<string, string, Guid> _keyHash = new TwoDimHashtable<string, string, Guid>();

        public void SetKey(string table, string field, Guid key)
        {
            var t = table.ToLowerInvariant();
            var f = field.ToLowerInvariant();

            _keyHash[t, f] = key;
        }

        public Guid GetKey(string table, string field)
        {
            var t = table.ToLowerInvariant();
            var f = field.ToLowerInvariant();

            return _keyHash[t, f];
        }

        public bool HasKey(string table, string field)
        {
            var t = table.ToLowerInvariant();
            var f = field.ToLowerInvariant();

            return _keyHash.ContainsKeys(t, f);
        }
    }
}
