/*
 * Implements ISecurityProvider around a query executor and a command executor, both supplied
 * through the constructor.
 */
using Meldemex.Core.Commands;
using Meldemex.Core.Queries;

namespace Ixrorio.DataViewer.Screens.Shell.Services
{
    public class SecurityProvider : ISecurityProvider
    {
        private readonly IQueryExecutor _queryExecutor;
        private readonly ICommandExecutor _commandExecutor;

        /// <summary>
        /// Both executors are stored as given, with no null check.
        /// </summary>
        public SecurityProvider(IQueryExecutor queryExecutor, ICommandExecutor commandExecutor)
        {
            _queryExecutor = queryExecutor;
            _commandExecutor = commandExecutor;
        }
    }
}
