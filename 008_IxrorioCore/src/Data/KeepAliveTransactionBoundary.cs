/*
 * Wraps the base transaction boundary so that the keep-alive service is touched before each
 * overridden Execute starts and again after a commit completes. Touch runs before base.Execute, so
 * it happens even when the action later fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Enumeration;
using Meldemex.Core.Threading;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.Data
{
    public class KeepAliveTransactionBoundary : TransactionBoundary
    {
        private readonly IKeepAliveService keepAliveService;

        public KeepAliveTransactionBoundary(IContainer container, Meldemex.Core.Bootstrap.IConnectionSettings connectionSettings,
            IDefaultIsolationLevel defaultIsolationLevel, IKeepAliveService keepAliveService)
            : base(container, connectionSettings, defaultIsolationLevel)
        {
            this.keepAliveService = keepAliveService;
        }

        public override void Execute(Action<IContainer, TransactionArgs> action, IsolationLevel isolationLevel)
        {
            keepAliveService.Touch();
            base.Execute(action, isolationLevel);
        }

        public override TResult Execute<TResult>(Func<IContainer, TransactionArgs, TResult> action)
        {
            keepAliveService.Touch();
            return base.Execute(action);
        }

        public override TResult Execute<TResult>(Func<IContainer, TransactionArgs, TResult> action, IsolationLevel isolationLevel)
        {
            keepAliveService.Touch();
            return base.Execute(action, isolationLevel);
        }

        /// <summary>
        /// Touch follows the base commit, so it is skipped if that commit throws.
        /// </summary>
        protected override void Commit(Action commitAction, Action rollbackAction)
        {
            base.Commit(commitAction, rollbackAction);
            keepAliveService.Touch();
        }
    }
}
