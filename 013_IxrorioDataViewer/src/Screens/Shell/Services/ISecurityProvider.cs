namespace Ixrorio.DataViewer.Screens.Shell.Services
{
    /// <summary>
    /// Security services of the shell.
    /// </summary>
    public interface ISecurityProvider
    {
    }
}
