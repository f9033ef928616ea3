/*
 * A step executed with a state value that signals when it finishes through the Completed event.
 */
namespace Meldemex.Core.Coroutines
{
    using System;

    public interface IRoutine<in TState>
    {
        event EventHandler Completed;

        void Execute(TState state);
    }
}
