/*
 * Groups a batch of AsyncTasks with a busy caption and reports busy while any task is not
 * Completed. Any property change on any task raises PropertyChanged for IsBusy, so bindings read
 * it again.
 */
namespace Meldemex.Ui.Core.AsyncTasks
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Reflection;

    public class AsyncTaskStatus : INotifyPropertyChanged
    {
        public AsyncTaskStatus(IEnumerable<AsyncTask> tasks, string content)
        {
            this.Content = content;

            // ToArray fixes the set once, so the tasks subscribed here are the same ones IsBusy
            // checks; the handlers are never removed here.
            this.Tasks = tasks.ToArray();
            this.Tasks.ForEach(t => { t.PropertyChanged += this.TaskPropertyChanged; });
        }

        public string Content { get; private set; }

        public bool IsBusy
        {
            // With no tasks All returns true, so an empty batch is never busy.
            get { return !this.Tasks.All(x => x.State == AsyncTaskState.Completed); }
        }

        public IEnumerable<AsyncTask> Tasks { get; private set; }

        private void TaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(Member.Of<AsyncTaskStatus>(x => x.IsBusy).ToString()));
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
    }
}
