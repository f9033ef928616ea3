/*
 * Declares an empty result type that has no members and carries no data.
 */
namespace Ixrorio.Contracts.Query.FieldComputer.Results
{
    public class GetFieldComputerPromptsResult
    {
    }
}
