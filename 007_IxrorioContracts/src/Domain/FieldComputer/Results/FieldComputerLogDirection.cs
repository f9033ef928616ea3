/*
 * Log direction: SEND is 0, RECEIVE is 1.
 */
namespace Ixrorio.Contracts.Domain.FieldComputer.Results
{
    public enum FieldComputerLogDirection
    {
        SEND = 0,

        RECEIVE = 1
    }
}
