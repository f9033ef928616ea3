/*
 * Reports whether relinking is needed.
 */
namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class RequiresEffectiveDateRelinkingResult
    {
        public bool NeedsRelinking { get; set; }
    }
}
