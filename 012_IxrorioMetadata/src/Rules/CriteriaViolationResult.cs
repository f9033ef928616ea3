/*
 * Names one broken rule and the field it applies to.
 */
namespace Ixrorio.Metadata.Rules
{
    public class CriteriaViolationResult
    {
        public string FieldName { get; set; }
        public string ViolationName { get; set; }
    }
}
