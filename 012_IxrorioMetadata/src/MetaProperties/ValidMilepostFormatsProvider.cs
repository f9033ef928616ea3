/*
 * Lists the supported milepost formats and narrows them to valid targets based on a default
 * location format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties
{
    public class ValidMilepostFormatsProvider : IValidMilepostFormatsProvider
    {
        /// <summary>
        /// A new nine-element array is built on every get, so callers may change it without
        /// affecting later calls.
        /// </summary>
        public MilepostFormat[] Formats
        {
            get
            {
                return new[] { MilepostFormat.SR, MilepostFormat.SI, MilepostFormat.MM, MilepostFormat.SM, MilepostFormat.SF, MilepostFormat.SS, MilepostFormat.SW, MilepostFormat.SP, MilepostFormat.M6 };
            }
        }

        public IEnumerable<MilepostFormat> GetValidTargetFormats(String defaultLocationFormat)
        {
            if (defaultLocationFormat == null)
            {
                return Formats;
            }
            // The comparison is case-sensitive against SI's ToString text. For example, "SI"
            // yields only SI, while "SR" or "si" yield the other eight formats.
            return !defaultLocationFormat.Equals(MilepostFormat.SI.ToString()) ? Formats.Where(x => !x.Equals(MilepostFormat.SI)).ToArray() : new[] { MilepostFormat.SI };
        }
    }
}
