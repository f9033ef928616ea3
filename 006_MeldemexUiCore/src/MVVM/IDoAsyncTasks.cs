/*
 * A settable busy flag, caption and status that an async task run can report into.
 */
namespace Meldemex.Ui.Core.MVVM
{
    using AsyncTasks;

    public interface IDoAsyncTasks
    {
        bool IsBusy { get; set; }

        string BusyContent { get; set; }

        AsyncTaskStatus AsyncTaskStatus { get; set; }
    }
}
