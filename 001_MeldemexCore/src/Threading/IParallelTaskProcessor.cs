/*
 * Runs several actions in parallel, either blocking or returning a Task.
 */
using System;
using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    public interface IParallelTaskProcessor
    {
        Task ExecuteAsync(params Action[] actions);

        void Execute(params Action[] actions);
    }
}
