namespace Meldemex.Core.Settings
{
    /// <summary>
    /// Marks a settings object; the bootstrapper registers every one it finds in a scan.
    /// </summary>
    public interface IApplicationSetting
    {
    }
}
