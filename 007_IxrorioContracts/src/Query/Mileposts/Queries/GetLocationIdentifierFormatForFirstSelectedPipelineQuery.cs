/*
 * Query by user profile id and facility type; both properties are virtual, and the attributes
 * silence the code-analysis rule about calling overridable members from constructors.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Queries
{
   public class GetLocationIdentifierFormatForFirstSelectedPipelineQuery
   {
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public virtual Guid UserProfileId { get; set; }

      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public virtual string FacilityType { get; set; }
   }
}
