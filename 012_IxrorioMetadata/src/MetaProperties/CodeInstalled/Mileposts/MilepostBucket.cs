/*
 * Holds a milepost string with its numeric point, alpha suffix and format name, all set once by
 * the constructor.
 */
using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    public class MilepostBucket
    {
        public MilepostBucket(string milepost, long? point, string alpha,
            string format)
        {
            Milepost = milepost;
            Point = point;
            // A null or whitespace-only alpha becomes null; any other alpha is kept as given,
            // surrounding spaces included.
            Alpha = (alpha.IsNull() || alpha.Trim().Length == 0) ? null : alpha;
            Format = format;
        }

        public string Alpha { get; private set; }

        public string Format { get; private set; }

        public string Milepost { get; private set; }

        public long? Point { get; private set; }
    }
}
