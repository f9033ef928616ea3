/*
 * Two-value write outcome; by default numbering, Successful is 0 and Error is 1.
 */
namespace Ixrorio.Core.IO {
    public enum WriteFileStatus {
        Successful,
        Error
    }
}
