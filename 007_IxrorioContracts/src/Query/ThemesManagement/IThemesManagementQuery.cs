/*
 * Query contract that carries only the user whose themes are managed.
 */
using System;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public interface IThemesManagementQuery
    {
        Guid UserID { get; }
    }
}
