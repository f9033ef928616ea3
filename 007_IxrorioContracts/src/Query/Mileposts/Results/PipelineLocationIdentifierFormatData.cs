/*
 * Pairs a component id with a location identifier format and defines equality by ComponentId
 * alone, so two entries with different formats for the same component compare equal and hash
 * alike.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Results
{
   public class PipelineLocationIdentifierFormatData
   { 
      public Guid ComponentId { get; set; }
      public string LocationIdentifierFormat { get; set; }

      public bool Equals(PipelineLocationIdentifierFormatData other)
      {
         if (other == null)
         {
            return false;
         }
         if (ReferenceEquals(this, other))
         {
            return true;
         }
         return other.ComponentId.Equals(ComponentId);
      }

      public override bool Equals(object obj)
      {
         if (obj == null)
         {
            return false;
         }
         if (ReferenceEquals(this, obj))
         {
            return true;
         }
         // Exact type check: a subclass instance never equals a base instance, even with the same
         // ComponentId.
         if (obj.GetType() != typeof (PipelineLocationIdentifierFormatData))
         {
            return false;
         }
         return Equals((PipelineLocationIdentifierFormatData) obj);
      }

      public override int GetHashCode()
      {
         return ComponentId.GetHashCode();
      }
   }
}
