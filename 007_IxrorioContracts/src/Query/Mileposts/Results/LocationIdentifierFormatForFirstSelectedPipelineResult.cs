/*
 * Result holding one format code string in a virtual property, with the overridable-member
 * analysis rule suppressed.
 */
namespace Ixrorio.Contracts.Query.Mileposts.Results
{
   public class LocationIdentifierFormatForFirstSelectedPipelineResult
   {
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
      public virtual string LocationIdentifierFormat { get; set; }
   }
}
