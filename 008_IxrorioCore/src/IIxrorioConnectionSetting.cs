/*
 * Connection setting that exposes only a read-only File string.
 */
namespace Ixrorio.Core {

    public interface IIxrorioConnectionSetting {
        string File { get; }
    }
}
