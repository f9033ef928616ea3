/*
 * Pairs the transaction status with the command status of one ADO execution.
 */
namespace Meldemex.Core.Data
{
    public class AdoExecStatus
    {
        public AdoTransactionStatus TransactionStatus { get; set; }
        public AdoCommandStatus CommandStatus { get; set; }
    }
}
