/*
 * Pairs a rule's outcome with the flag saying whether the edit broke the rule.
 */
namespace Ixrorio.Metadata.Rules
{
    public class EditValueResult<TResult>
    {
        public bool OutsideOfTheRules;
        public TResult Result;
    }
}
