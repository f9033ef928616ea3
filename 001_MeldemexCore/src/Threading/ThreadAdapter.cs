/*
 * Instance wrapper over Thread.Sleep and Thread.SpinWait, so delays go through IThreadAdapter
 * instead of static calls.
 */
using System.Threading;

namespace Meldemex.Core.Threading
{
    public class ThreadAdapter : IThreadAdapter
    {
        public void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        public void SpinWait(int iterations)
        {
            Thread.SpinWait(iterations);
        }
    }
}
