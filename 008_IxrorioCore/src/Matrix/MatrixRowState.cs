/*
 * Defines the typed state values a matrix row keeps in its string-keyed dictionary. Most are small
 * wrappers around one value: a move source, a failure code, a row number, or one of several flags.
 * Each implements IMatrixRowStateValue, so the row's string indexer can unwrap it back to the bare
 * value. The wrappers compare equal both to another wrapper and to a bare value of the wrapped
 * type. Because of this, storing an equal value again is recognised as no change. Implicit
 * conversions let callers assign bare values where a wrapper is expected. SkipStatus and
 * RelinkingRequired instead answer dynamic member reads, and PropertyCustomizationRowState carries
 * a key and row data as its own value.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public class MatrixRowState
    {
        /// <summary>
        /// Wraps a MoveSource. Equality, hashing and text all follow the wrapped value, so two
        /// wrappers around equal sources are interchangeable as state.
        /// </summary>
        public class MoveGridSource : IEquatable<MoveGridSource>, IEquatable<MoveSource>, IMatrixRowStateValue
        {
            public MoveGridSource(MoveSource moveSource)
            {
                Value = moveSource;
            }
            
            public MoveSource Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            /// <summary>
            /// The casts to object compare references directly instead of going through the
            /// overloaded == operator.
            /// </summary>
            public bool Equals(MoveGridSource other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return other.Value.Equals(Value);
            }

            /// <summary>
            /// The comparison uses MoveSource's own == operator.
            /// </summary>
            public bool Equals(MoveSource other)
            {
                return Value == other;
            }

            /// <summary>
            /// A bare MoveSource compares equal from the wrapper side only. wrapper.Equals(source)
            /// can be true while source.Equals(wrapper) falls to MoveSource's own Equals.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (
                    ReferenceEquals(this, obj))
                    return true;
                if (obj is MoveGridSource)
                    return ((MoveGridSource)obj).Value.Equals(Value);
                if (obj is MoveSource)
                    return Value == (MoveSource)obj;
                return false;
            }

            /// <summary>
            /// The hash is the wrapped value's hash, so equal wrappers hash alike, as dictionaries
            /// and sets need.
            /// </summary>
            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }



            public override string ToString()
            {
                return Value.ToString();
            }

            /// <summary>
            /// Resolves to the static object.Equals. Two nulls are equal, exactly one null is
            /// unequal, and otherwise the virtual Equals(object) above decides.
            /// </summary>
            public static bool operator ==(MoveGridSource left, MoveGridSource right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(MoveGridSource left, MoveGridSource right)
            {
                return !Equals(left, right);
            }

            /// <summary>
            /// Reads .Value directly, so the wrapper being converted must not be null.
            /// </summary>
            public static implicit operator MoveSource(MoveGridSource property) => property.Value;

            public static implicit operator MoveGridSource(MoveSource moveSource) =>
                new MoveGridSource(moveSource);
        }

        /// <summary>
        /// Wraps a DataModMoveRequestFailureCode. Its equality, hashing, text and conversions
        /// follow the same pattern as MoveGridSource.
        /// </summary>
        public class MoveGridFailureSource : IEquatable<MoveGridFailureSource>, IEquatable<DataModMoveRequestFailureCode>, IMatrixRowStateValue
        {
            public DataModMoveRequestFailureCode Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public MoveGridFailureSource(DataModMoveRequestFailureCode failureCode)
            {
                Value = failureCode;
            }

            public bool Equals(MoveGridFailureSource other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return other.Value.Equals(Value);
            }

            public bool Equals(DataModMoveRequestFailureCode other)
            {
                return Value == other;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj is MoveGridFailureSource)
                    return ((MoveGridFailureSource)obj).Value.Equals(Value);
                if (obj is DataModMoveRequestFailureCode)
                    return Value == (DataModMoveRequestFailureCode)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            public override string ToString()
            {
                return Value.ToString();
            }

            public static bool operator ==(MoveGridFailureSource left, MoveGridFailureSource right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(MoveGridFailureSource left, MoveGridFailureSource right)
            {
                return !Equals(left, right);
            }

            /// <summary>
            /// As with MoveGridSource, a null wrapper cannot be converted, because .Value is read
            /// directly.
            /// </summary>
            public static implicit operator DataModMoveRequestFailureCode(MoveGridFailureSource property) => property.Value;

            public static implicit operator MoveGridFailureSource(DataModMoveRequestFailureCode failureCode) =>
                new MoveGridFailureSource(failureCode);
        }
        
        /// <summary>
        /// Wraps a row number as an int. The implicit conversions allow `RowNumber n = 3;` and `int
        /// i = n;`.
        /// </summary>
        public class RowNumber : IEquatable<RowNumber>, IEquatable<int>, IMatrixRowStateValue
        {
            public RowNumber(int rowNumber)
            {
                Value = rowNumber;
            }
            public int Value { get; private set; }

            object IMatrixRowStateValue.Value => Value;

            public bool Equals(RowNumber other)
            {
                if ((object) other == null) 
                    return false;
                if ((object)this == (object)other) 
                    return true;
                return ((int)other.Value).Equals((int)Value);
            }

            public bool Equals(int other)
            {
                return Value == other;
            }

            public override bool Equals(object obj)
            {
                if (obj == null) 
                    return false;
                if (ReferenceEquals(this, obj)) 
                    return true;
                if (obj is RowNumber) 
                    return ((RowNumber)obj).Value.Equals((int)Value);
                // Matches a boxed int, so a stored RowNumber(3) counts as equal to a bare 3 being
                // written through the row indexer.
                if (obj is int) 
                    return (int)Value == (int)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            /// <summary>
            /// Formats with the invariant culture, so the text does not depend on the current
            /// thread culture.
            /// </summary>
            public override string ToString()
            {
                return Value.ToString(CultureInfo.InvariantCulture);
            }

            public static bool operator ==(RowNumber left, RowNumber right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(RowNumber left, RowNumber right)
            {
                return !Equals(left, right);
            }

            public static implicit operator int(RowNumber property) => property.Value;

            public static implicit operator RowNumber(int rowNumber) =>
                new RowNumber(rowNumber);
        }

        /// <summary>
        /// Wraps a selection flag. Unlike the other flags it does not implement
        /// IEquatable&lt;bool&gt;, so comparison with a bare bool works only through
        /// Equals(object).
        /// </summary>
        public class IsSelected : IEquatable<IsSelected>, IMatrixRowStateValue
        {
            public bool Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public IsSelected(bool value)
            {
                Value = value;
            }

            public bool Equals(IsSelected other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return other.Value.Equals((bool)Value);
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj is IsSelected)
                    return ((IsSelected)obj).Value.Equals(Value);
                // This branch lets a stored IsSelected(true) equal a written true. The row then
                // raises no change event.
                if (obj is bool)
                    return Value == (bool)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }



            public override string ToString()
            {
                return Value.ToString();
            }

            public static bool operator ==(IsSelected left, IsSelected right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(IsSelected left, IsSelected right)
            {
                return !Equals(left, right);
            }

            public static implicit operator bool(IsSelected property) => property.Value;

            public static implicit operator IsSelected(bool selected) =>
                new IsSelected(selected);
        }

        /// <summary>
        /// Wraps a read-only flag and follows the same equality pattern as the other bool wrappers.
        /// </summary>
        public class IsReadOnly : IEquatable<IsReadOnly>, IEquatable<bool>, IMatrixRowStateValue
        {
            public bool Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public IsReadOnly(bool value)
            {
                Value = value;
            }

            public bool Equals(IsReadOnly other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return other.Value.Equals(Value);
            }

            public bool Equals(bool other)
            {
                return Value == other;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj is IsReadOnly)
                    return ((IsReadOnly)obj).Value.Equals(Value);
                if (obj is bool)
                    return Value == (bool)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            public override string ToString()
            {
                return Value.ToString();
            }

            public static bool operator ==(IsReadOnly left, IsReadOnly right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(IsReadOnly left, IsReadOnly right)
            {
                return !Equals(left, right);
            }

            /// <summary>
            /// Null-tolerant: a missing IsReadOnly, for example null from GetRowState, converts to
            /// false instead of throwing.
            /// </summary>
            public static implicit operator bool(IsReadOnly property) => property?.Value ?? false;

            public static implicit operator IsReadOnly(bool selected) =>
                new IsReadOnly(selected);
        }

        /// <summary>
        /// Wraps a flag for new rows. Its conversion to bool reads .Value directly, so the wrapper
        /// must be non-null.
        /// </summary>
        public class IsNew : IEquatable<IsNew>, IEquatable<bool>, IMatrixRowStateValue
        {
            public bool Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public IsNew(bool value)
            {
                Value = value;
            }

            public bool Equals(IsNew other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return other.Value.Equals(Value);
            }

            public bool Equals(bool other)
            {
                return Value == other;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj is IsNew)
                    return ((IsNew)obj).Value.Equals(Value);
                if (obj is bool)
                    return Value == (bool)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            public override string ToString()
            {
                return Value.ToString();
            }

            public static bool operator ==(IsNew left, IsNew right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(IsNew left, IsNew right)
            {
                return !Equals(left, right);
            }

            public static implicit operator bool(IsNew property) => property.Value;

            public static implicit operator IsNew(bool selected) =>
                new IsNew(selected);
        }

        /// <summary>
        /// Wraps a flag for missing information. It has no implicit conversions and no ToString
        /// override, so it is built with new IsInfoMissing(...). Its text is the type name, not the
        /// flag.
        /// </summary>
        public class IsInfoMissing : IMatrixRowStateValue, IEquatable<IsInfoMissing>, IEquatable<bool>
        {
     
            public bool Equals(IsInfoMissing other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return Value.Equals(other.Value);
            }

            public bool Equals(bool other)
            {
                return Value == other;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj is IsInfoMissing)
                    return ((IsInfoMissing)obj).Value.Equals(Value);
                if (obj is bool)
                    return Value == (bool)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            public static bool operator ==(IsInfoMissing left, IsInfoMissing right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(IsInfoMissing left, IsInfoMissing right)
            {
                return !Equals(left, right);
            }

            public bool Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public IsInfoMissing(bool value)
            {
                Value = value;
            }
        }

        /// <summary>
        /// Wraps a locked flag. It behaves like IsNew, including a conversion to bool that needs a
        /// non-null wrapper.
        /// </summary>
        public class IsLocked : IEquatable<IsLocked>, IEquatable<bool>, IMatrixRowStateValue
        {
            public bool Value { get; private set; }
            object IMatrixRowStateValue.Value => Value;

            public IsLocked(bool value)
            {
                Value = value;
            }

            public bool Equals(IsLocked other)
            {
                if ((object)other == null)
                    return false;
                if ((object)this == (object)other)
                    return true;
                return other.Value.Equals(Value);
            }

            public bool Equals(bool other)
            {
                return Value == other;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj is IsLocked)
                    return ((IsLocked)obj).Value.Equals(Value);
                if (obj is bool)
                    return Value == (bool)obj;
                return false;
            }

            public override int GetHashCode()
            {
                return Value.GetHashCode();
            }

            public override string ToString()
            {
                return Value.ToString();
            }

            public static bool operator ==(IsLocked left, IsLocked right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(IsLocked left, IsLocked right)
            {
                return !Equals(left, right);
            }

            public static implicit operator bool(IsLocked property) => property.Value;

            public static implicit operator IsLocked(bool selected) =>
                new IsLocked(selected);
        }

        /// <summary>
        /// Records parent names marked as skipped. It is meant to be read dynamically: after
        /// Skip("A"), ((dynamic)s).A gives true and any other member name gives false.
        /// </summary>
        public class SkipStatus : DynamicObject
        {
            private readonly HashSet<string> _skippedParents;
            public SkipStatus()
            {
                _skippedParents = new HashSet<string>();
            }

            public void Skip(string parent)
            {
                _skippedParents.Add(parent);
            }

            public bool IsSkipped(string parent)
            {
                return _skippedParents.Contains(parent);
            }

            /// <summary>
            /// Always returns true, so any member name resolves to a bool and a dynamic read never
            /// fails with a binder error.
            /// </summary>
            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                result = IsSkipped(binder.Name);
                return true;
            }
        }

        
        /// <summary>
        /// Read dynamically, every member gives false except FacilityInformation, which gives true.
        /// It holds no state.
        /// </summary>
        public class RelinkingRequired : DynamicObject
        {
            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                result = binder.Name == "FacilityInformation";
                return true;
            }
        }

        /// <summary>
        /// Carries a meta property key and arbitrary row data, both settable after creation.
        /// </summary>
        public class PropertyCustomizationRowState : IMatrixRowStateValue
        {
            /// <summary>
            /// Returns the object itself, so unwrapping through the row's string indexer gives back
            /// this instance rather than a field.
            /// </summary>
            public object Value => this;
            public MetaPropertyKey MetaPropertyKey { get; set; }
            public object RowData { get; set; }
        }

        /// <summary>
        /// Lets the row's string indexer return the wrapped value without knowing the concrete
        /// wrapper type.
        /// </summary>
        public interface IMatrixRowStateValue
        {
            object Value { get; }
        }
    }
}
