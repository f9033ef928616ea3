/*
 * Process takes no arguments and returns nothing, so it relies on state supplied to the
 * implementation.
 */
namespace Ixrorio.Metadata.Rules
{
    public interface IEditValueProcessor
    {
        void Process();
    }
}
