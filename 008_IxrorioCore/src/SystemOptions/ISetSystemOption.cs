/*
 * Extends a system option with setters for its value and its private flag, both read-only on the
 * base interface.
 */
namespace Ixrorio.Core.SystemOptions {
    public interface ISetSystemOption : ISystemOption {
        void SetValue(object value);

        void SetIsPrivate(bool value);
    }
}
