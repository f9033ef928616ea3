namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Marker for licensing commands. The command processor and the strategies dispatch on the
    /// concrete command type.
    /// </summary>
    public interface ILicenseCommand
    {
    }
}
