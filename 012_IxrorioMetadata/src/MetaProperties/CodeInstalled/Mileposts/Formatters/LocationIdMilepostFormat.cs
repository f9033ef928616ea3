/*
 * Handles the "SI" format, where the milepost is free text of up to 50 characters rather than a
 * number. Formatting only upper-cases, trims and left-pads it, no range limit or pre-format check
 * changes it, and no point is ever derived from the text.
 */
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    public class LocationIdMilepostFormat : MilepostFormatBase
    {
        private static int MAX_LOCATION_ID_SIZE = 50;

        public LocationIdMilepostFormat()
        {
            MaxAlphaCount = MAX_LOCATION_ID_SIZE;
        }

        public override string Format => "SI";

        public override string FormatMilepost(string milepost)
        {
            return milepost.ToUpper().Trim().PadLeft(MilepostLength);
        }

        public override bool IsCharacterValid(char character)
        {
            // No character is accepted as an extra valid character in this format.
            return false;
        }

        public override string LimitManagedMilepostToMaxRange(string milepost)
        {
            return milepost;
        }

        public override MilepostBucket ManagedMilepostToPoint(string milepost)
        {
            // The whole milepost doubles as the alpha, and the point is null because the text
            // carries no position.
            return new MilepostBucket(milepost, null, milepost, Format);
        }

        public override MilepostBucket ManagedPointToMilepost(long? point, string alpha)
        {
            alpha = ValidateAlpha(alpha);

            return new MilepostBucket(alpha, point, alpha, Format);
        }

        public override string ValidateMilepostBeforeFormat(string milepost, string locationIdentifierCode)
        {
            return milepost;
        }
    }
}
