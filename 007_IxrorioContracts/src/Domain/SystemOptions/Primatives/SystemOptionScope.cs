/*
 * Option scope: Public is 0, Private is 1.
 */
namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public enum SystemOptionScope
    {
        Public = 0,
        Private = 1
    }
}
