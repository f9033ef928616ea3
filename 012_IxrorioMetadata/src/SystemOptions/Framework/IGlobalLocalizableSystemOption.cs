/*
 * Exposes a single Caption string that callers can both read and set.
 */
namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public interface IGlobalLocalizableSystemOption
    {
        string Caption { get; set; }
    }
}
