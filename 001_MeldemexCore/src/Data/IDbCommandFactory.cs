/*
 * Creates commands, optionally tagged with a cancel-reference id or without a command timeout.
 */
using System;
using System.Data;

namespace Meldemex.Core.Data
{
    public interface IDbCommandFactory
    {
        IDbCommand CreateNew();
        IDbCommand CreateNew(Guid? cmdCancelRefId);
        IDbCommand CreateNewWithoutCommandTimeout();
    }
}
