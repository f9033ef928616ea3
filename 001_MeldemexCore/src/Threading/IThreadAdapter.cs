/*
 * Puts thread sleeping and spin waiting behind an instance interface.
 */
using System.Threading;

namespace Meldemex.Core.Threading
{
    public interface IThreadAdapter
    {
        void Sleep(int milliseconds);

        void SpinWait(int iterations);
    }
}
