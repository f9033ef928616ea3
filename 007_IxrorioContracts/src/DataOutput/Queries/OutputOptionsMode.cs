/*
 * Two output modes with explicit values: Normal is 0, EmailReport is 1.
 */
namespace Ixrorio.Contracts.DataOutput.Queries
{
    public enum OutputOptionsMode
    {
        Normal = 0,

        EmailReport = 1
    }
}
