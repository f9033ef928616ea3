/*
 * Supplies one shared no-op Action for places that require a callback but need no work.
 */
namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;

    public class NullAction
    {
        public static readonly Action DoNothing = () => { };
    }
}
