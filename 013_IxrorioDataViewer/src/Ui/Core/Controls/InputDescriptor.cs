/*
 * Describes how an editor should accept a column's value. Mask, MaskType and
 * MaskUseAsDisplayFormat map onto DevExpress editor mask settings, and Min and Max bound integer
 * input. Every value derives from the .NET type and the size and decimals captured at
 * construction. Decimal masks come from IDecimalMask and date masks from IDateTimeMask.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    using System;
    using System.ComponentModel;
    using DevExpress.Xpf.Editors;

    public class InputDescriptor : IInputDescriptor, INotifyPropertyChanged
    {
        private readonly IDateTimeMask _dateTimeMask;
        private readonly IDecimalMask _decimalMask;
        private readonly Type _type;
        private readonly decimal? _size;
        private readonly decimal? _decimals;

        public InputDescriptor(IDecimalMask decimalMask, IDateTimeMask dateTimeMask, Type type, DecimalPrecision precision)
        {
            _decimalMask = decimalMask;
            _dateTimeMask = dateTimeMask;
            _type = type;
            _size = precision.Size;
            _decimals = precision.Decimals;
        }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        public Type Type => _type;

        public decimal? Length => _size;

        public string Mask
        {
            get
            {
                // Only the non-nullable decimal type gets a numeric mask here; e.g. size 5 with
                // decimals 2 yields "##0.00".
                if (_type == typeof(decimal))
                {
                    return _decimalMask.Mask(_size, _decimals);
                }

                // Both plain and nullable DateTime share the date mask, which
                // MaskUseAsDisplayFormat also shows as the display format.
                if (_type == typeof(DateTime) || _type == typeof(DateTime?))
                {
                    return _dateTimeMask.Mask();
                }

                return null;
            }
        }

        public MaskType MaskType
        {
            get
            {
                if (_type == typeof(DateTime) || _type == typeof(DateTime?))
                {
                    return MaskType.DateTime;
                }

                if (_type == typeof(decimal))
                {
                    return MaskType.Numeric;
                }

                return MaskType.None;
            }
        }

        public bool MaskUseAsDisplayFormat => _type == typeof(DateTime) || _type == typeof(DateTime?);

        public decimal? Max
        {
            get
            {
                // A positive size caps the range at that many nines; e.g. an int with size 3 gives
                // Max 999 and Min -999, while a null or zero size falls back to the type's full
                // range.
                var isWidthAvailable = _size.HasValue && _size.Value > 0;
                if (_type == typeof(int))
                {
                    return isWidthAvailable
                        ? FixedWidthMaximum()
                        : int.MaxValue;
                }

                if (_type == typeof(long))
                {
                    return isWidthAvailable
                        ? FixedWidthMaximum()
                        : long.MaxValue;
                }

                return null;
            }
        }

        public decimal? Min
        {
            get
            {
                var isWidthAvailable = _size.HasValue && _size.Value > 0;
                if (_type == typeof(int))
                {
                    return isWidthAvailable
                        ? -1 * FixedWidthMaximum()
                        : int.MinValue;
                }

                if (_type == typeof(long))
                {
                    return isWidthAvailable
                        ? -1 * FixedWidthMaximum()
                        : long.MinValue;
                }

                return null;
            }
        }

        /// <summary>
        /// Builds the largest number with _size digits by parsing a string of nines; callers call
        /// it only after checking that _size is positive.
        /// </summary>
        private decimal FixedWidthMaximum()
        {
            return Decimal.Parse(new string('9', (int) _size.Value));
        }
    }
}
