/*
 * Three passes over an array of change-log descriptors, one each for op codes, captions and
 * objects, all returning nothing.
 */
namespace Ixrorio.Contracts.ChangeTracking
{
    public interface IChangeLogQueryObjectResolver
    {
        void ResolveOpCodes(IChangeLogRecordDescriptor[] log);

        void ResolveCaptions(IChangeLogRecordDescriptor[] log);

        void ResolveObjects(IChangeLogRecordDescriptor[] log);
    }
}
