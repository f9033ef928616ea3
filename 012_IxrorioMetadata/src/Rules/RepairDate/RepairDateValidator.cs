/*
 * Supplies the shared date tests and localized warning texts used by the repair and inspection
 * date validators. Comparisons against another date apply ToDate to both sides and are false when
 * the other date is null. The future and minimum checks compare the full value against the
 * injected current time and minimum date. Messages are built from captions resolved for each
 * property key.
 */
using System;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class RepairDateValidator : IRepairDateValidator
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly ICurrentDateTime _currentDateTime;
        private readonly IDataEntryMinimumDate _dataEntryMinimumDate;
        private readonly IPropertyCaptionResolver _captionResolver;


        public RepairDateValidator(ILocalizedStrings localizedStrings, ICurrentDateTime currentDateTime, IDataEntryMinimumDate dataEntryMinimumDate, IPropertyCaptionResolver captionResolver)
        {
            _localizedStrings = localizedStrings;
            _currentDateTime = currentDateTime;
            _dataEntryMinimumDate = dataEntryMinimumDate;
            _captionResolver = captionResolver;
        }

        /// <summary>
        /// Picks the localized key by direction: isAfter false gives xxx_comes_before_yyy and true
        /// gives xxx_comes_after_yyy. The first caption is passed before the second.
        /// </summary>
        public string GetWarningMessage(MetaPropertyKey first, MetaPropertyKey second, bool isAfter = false)
        {
            var firstCaption = GetCaptionFor(first);
            var secondCaption = GetCaptionFor(second);
            var messageKey = "xxx_comes_{0}_yyy".FormatWith(isAfter ? "after" : "before");
            return _localizedStrings.GetWithArgsAsLiterals(messageKey, firstCaption, secondCaption);
        }

        public string GetFutureDateWarningMessage(MetaPropertyKey propertyKey)
        {
            var caption = GetCaptionFor(propertyKey);
            return _localizedStrings.GetWithArgsAsLiterals("date_entered_is_later_than_today", caption);
        }

        public bool IsEditedDateComesBefore(DateTime editedDate, DateTime? otherDate)
        {
            return otherDate.HasValue && (editedDate.ToDate() < otherDate.Value.ToDate());
        }

        public bool IsEditedDateComesAfter(DateTime editedDate, DateTime? otherDate)
        {
            return otherDate.HasValue && (editedDate.ToDate() > otherDate.Value.ToDate());
        }

        /// <summary>
        /// The comparison is strict, so a date equal to Now is not in the future. Unlike the two
        /// comparisons above, no ToDate is applied here.
        /// </summary>
        public bool IsFutureDate(DateTime editedDate)
        {
            return editedDate > _currentDateTime.Now();
        }

        /// <summary>
        /// Also strict, so the minimum date itself is accepted.
        /// </summary>
        public bool IsBeforeMinimumDate(DateTime editedDate)
        {
            return editedDate < _dataEntryMinimumDate.Get();
        }

        private string GetCaptionFor(MetaPropertyKey propertyKey)
        {
            return _captionResolver.GetCaptionFor(propertyKey);
        }

        /// <summary>
        /// Uses the localized key date_entered_is_potentially_earlier_than_intended with the
        /// property's caption.
        /// </summary>
        public string GetBeforeMinimumDateWarningMessage(MetaPropertyKey propertyKey)
        {
            var caption = GetCaptionFor(propertyKey);
            return _localizedStrings.GetWithArgsAsLiterals("date_entered_is_potentially_earlier_than_intended", caption);
        }
    }
}
