/*
 * Pairs a query carrying a username with a result that reports whether a function could be
 * executed.
 */
using System;

namespace Ixrorio.Contracts.Query.DatabaseInfo.Queries
{
    public class EnsureGetCurrentTransactionInfoFunctionIsExecutableQuery
    {
        public string Username { get; set; }
    }

    public class EnsureGetCurrentTransactionInfoFunctionIsExecutableQueryResults
    {
        /// <summary>
        /// The exception and user profile id are optional and default to null, so a caller can
        /// report success with just the flag.
        /// </summary>
        public EnsureGetCurrentTransactionInfoFunctionIsExecutableQueryResults(bool functionIsExecutable, Exception exception = null, Guid? userProfileId = null)
        {
            FunctionIsExecutable = functionIsExecutable;
            Exception = exception;
            UserProfileId = userProfileId;
        }

        public bool FunctionIsExecutable { get; private set; }

        public Exception Exception { get; private set; }

        public Guid? UserProfileId { get; private set; }
    }
}
