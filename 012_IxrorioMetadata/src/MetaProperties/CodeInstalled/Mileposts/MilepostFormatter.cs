/*
 * Chooses a milepost format helper by location identifier code and runs it to turn milepost text,
 * or a point with alpha, into a MilepostBucket. Both public methods first map a relative "SP"
 * request to "SF" and look the helper up through GetFor. Text input is validated, formatted,
 * clamped and upper-cased before being parsed to a point. A point input is formatted first and is
 * re-parsed only if clamping changed the text.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Extensions;
using Ixrorio.Core.SystemOptions;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    public class MilepostFormatter : IMilepostFormatter
    {
        private readonly Dictionary<string, IMilepostFormat> _milepostFormatHelpers;

        public MilepostFormatter(ISystemOptionsProvider systemOptionsProvider)
        {
            // Each key equals the Format of the helper stored under it, which GetFor checks on
            // every lookup, and keys are matched case-sensitively.
            _milepostFormatHelpers = new Dictionary<string, IMilepostFormat> {
                {"MM", new MetricMilepostFormat(systemOptionsProvider)},
                {"SF", new FourDecimalMilepostFormat()},
                {"SI", new LocationIdMilepostFormat()},
                {"SM", new ThreeDecimalMilepostFormat()},
                {"SP", new PhillipsMilepostFormat()},
                {"SR", new ReadingNumberMilepostFormat()},
                {"SS", new StationNumberMilepostFormat()},
                {"SW", new WilliamsMilepostFormat()},
                {"M6", new MetricSixMilepostFormat(systemOptionsProvider)}
            };
        }

        /// <summary>
        /// Creates a milepost bucket of data from an already formatted milepost, either unmanaged or managed depending on "locationIdentifierCode".
        /// </summary>
        public MilepostBucket FromMilepost(string milepost, string locationIdentifierCode, bool isRelativeMilepost = false)
        {
            // Resolution happens before any lookup, so a relative "SP" milepost is formatted and
            // parsed entirely by the "SF" helper.
            ResolveLocationIdentifierCode(ref locationIdentifierCode, isRelativeMilepost);

            //If all spaces remove format
            var formattedMilepost = FormatMilepost(milepost, locationIdentifierCode);

            var milepostFormatHelper = GetFor(locationIdentifierCode);

            // A blank formatted milepost yields the helper's empty milepost with a null point and
            // an empty alpha instead of a parse.
            return !formattedMilepost.Trim().IsEmpty() 
                ? milepostFormatHelper.ManagedMilepostToPoint(formattedMilepost) 
                : new MilepostBucket(milepostFormatHelper.GetEmptyMilepost(), null, "", milepostFormatHelper.Format);
        }

        /// <summary>
        /// Creates a managed milepost bucket of data from a point and alpha.
        /// </summary>
        public MilepostBucket FromPointAndAlpha(long? point, string alpha, string locationIdentifierCode, bool isRelativeMilepost = false)
        {
            ResolveLocationIdentifierCode(ref locationIdentifierCode, isRelativeMilepost);

            var milepostFormatHelper = GetFor(locationIdentifierCode);

            // For "SI" a non-blank alpha is required and the point is ignored. For other codes,
            // point.ToString() is empty only when the point is null, so any point value, including
            // 0, is converted.
            var bucket =
                ((locationIdentifierCode == "SI" && !alpha.IsNull() && !alpha.Trim().IsEmpty()) ||
                  (locationIdentifierCode != "SI" && !point.ToString().Trim().IsEmpty())) 
                  ? milepostFormatHelper.ManagedPointToMilepost(point, alpha) 
                  : new MilepostBucket(milepostFormatHelper.GetEmptyMilepost(), null, alpha, milepostFormatHelper.Format);

            var limitedToMaxMilepost = bucket.Milepost.Trim().Length > 0
                ? milepostFormatHelper.LimitManagedMilepostToMaxRange(bucket.Milepost)
                : bucket.Milepost;

            // Because this is a string comparison, any change made by
            // LimitManagedMilepostToMaxRange re-parses the clamped text, so the point follows the
            // limit rather than the original point.
            return limitedToMaxMilepost == bucket.Milepost 
                ? bucket : milepostFormatHelper.ManagedMilepostToPoint(limitedToMaxMilepost);
        }

        private static void ResolveLocationIdentifierCode(ref string locationIdentifierCode, bool isRelativeMilepost)
        {
            // The code is passed by ref, so the caller continues with the substituted code.
            if (isRelativeMilepost && locationIdentifierCode == "SP")
            {
                locationIdentifierCode = "SF";
            }
        }

        private string FormatMilepost(string milepost, string locationIdentifierCode)
        {
            var milepostFormatHelper = GetFor(locationIdentifierCode);

            // Null or blank input becomes the empty milepost. Otherwise the pre-format check,
            // formatting, range limit and upper-casing run in that order, each on the previous
            // result.
            return !(milepost ?? "").Trim().IsEmpty()
                ? milepostFormatHelper.LimitManagedMilepostToMaxRange(
                    milepostFormatHelper.FormatMilepost(
                        milepostFormatHelper.ValidateMilepostBeforeFormat(milepost, locationIdentifierCode))).ToUpper()
                : milepostFormatHelper.GetEmptyMilepost();
        }

        private MilepostFormatBase GetFor(string locationIdentifierCode)
        {
            MilepostFormatBase milepostFormatHelper;

            IMilepostFormat milepostFormatHelperInterface;
            // An unknown code throws ArgumentException naming the upper-cased code, and a null
            // code makes the dictionary lookup itself throw.
            if (_milepostFormatHelpers.TryGetValue(locationIdentifierCode, out milepostFormatHelperInterface))
            {
                milepostFormatHelper = milepostFormatHelperInterface as MilepostFormatBase;
            }
            else
            {
                throw new ArgumentException("A milepost format helper does not exist for location identifier code: {0}".FormatWith(locationIdentifierCode.ToUpper()));
            }

            // This check stops a helper registered under the wrong key from formatting mileposts
            // for another code.
            if (milepostFormatHelper != null && milepostFormatHelper.Format != locationIdentifierCode)
            {
                throw new InvalidOperationException("Milepost formatting helper's format does not match the requested format.");
            }

            return milepostFormatHelper;
        }
    }
}
