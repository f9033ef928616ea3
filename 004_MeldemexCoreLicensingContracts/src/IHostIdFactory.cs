/*
 * Produces the host identifier string through one parameterless call.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IHostIdFactory
    {
        string CreateHostId();
    }
}
