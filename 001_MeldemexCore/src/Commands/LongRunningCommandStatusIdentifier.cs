/*
 * Wraps a Guid so command status identifiers compare, hash and print by that Guid alone.
 */
using System;
 using Meldemex.Core.Primitives;

 namespace Meldemex.Core.Commands
 {
     public class LongRunningCommandStatusIdentifier : IEquatable<LongRunningCommandStatusIdentifier>
     {
         public Guid Id { get; private set; }
         public LongRunningCommandStatusIdentifier(Guid id) => Id = id;
         public bool Equals(LongRunningCommandStatusIdentifier other)
         {
             if (other == null) return false;
             if (ReferenceEquals(this, other)) return true;
             return other.Id.Equals(Id);
         }
         public override bool Equals(object obj)
         {
             if (obj == null) return false;
             if (ReferenceEquals(this, obj)) return true;
             // Requires the exact type, so an instance of a subclass is never equal to this one
             // even with the same Id.
             if (obj.GetType() != typeof(LongRunningCommandStatusIdentifier)) return false;
             return Equals((LongRunningCommandStatusIdentifier)obj);
         }
         public override int GetHashCode() => Id.GetHashCode();
         /// <summary>
         /// object.Equals handles null on either side, so two null identifiers are equal and null
         /// never equals a non-null one; otherwise it calls the overridden Equals.
         /// </summary>
         public static bool operator ==(LongRunningCommandStatusIdentifier left, LongRunningCommandStatusIdentifier right) => Equals(left, right);
         public static bool operator !=(LongRunningCommandStatusIdentifier left, LongRunningCommandStatusIdentifier right) => !Equals(left, right);
         public override string ToString() => Id.ToString();
     }
 }
