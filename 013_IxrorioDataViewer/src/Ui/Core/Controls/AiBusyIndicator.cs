/*
 * Extends the toolkit's BusyIndicator so that assigning an AsyncTaskStatus to AiBusyContent fills
 * AsyncTaskStatusList with that status's tasks. The change callback first carries over the
 * unfinished tasks of the previously assigned status and then appends every task of the new one.
 * It also hooks each unfinished new task, so that any property change on the task calls
 * BumpCollectionReset on the list, marshalled to the UI thread through Execute.OnUIThread.
 */
using System.Linq;
using System.Windows;
using Meldemex.Ui.Core.AsyncTasks;
using Caliburn.Micro;
using Ixrorio.DataViewer.Domain.Tracking;
using Xceed.Wpf.Toolkit;

namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public class AiBusyIndicator : BusyIndicator
    {
        public static readonly DependencyProperty AsyncTaskStatusListProperty =
            DependencyProperty.Register("AsyncTaskStatusList", typeof(SafeBindableCollection<AsyncTask>),
                typeof(AiBusyIndicator));

        /// <summary>
        /// Only AsyncTaskStatus values take effect here; null or any other object leaves the list
        /// untouched.
        /// </summary>
        public static readonly DependencyProperty AiBusyContentProperty = DependencyProperty.Register(
            "AiBusyContent", typeof(object), typeof(AiBusyIndicator),
            new FrameworkPropertyMetadata(BusyContentChangedCallback));

        public AiBusyIndicator()
        {
            AsyncTaskStatusList = new SafeBindableCollection<AsyncTask>();
        }

        public SafeBindableCollection<AsyncTask> AsyncTaskStatusList
        {
            get { return GetValue(AsyncTaskStatusListProperty) as SafeBindableCollection<AsyncTask>; }
            set { SetValue(AsyncTaskStatusListProperty, value); }
        }

        public object AiBusyContent
        {
            get { return GetValue(AiBusyContentProperty); }
            set { SetValue(AiBusyContentProperty, value); }
        }

        private static void BusyContentChangedCallback(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            var busyIndicator = sender as AiBusyIndicator;
            if (busyIndicator == null)
            {
                return;
            }

            if (e.NewValue == null)
            {
                return;
            }

            var asyncTaskStatus = e.NewValue as AsyncTaskStatus;
            if (asyncTaskStatus == null)
            {
                return;
            }

            // Recreates the list if a binding set it to null, since the steps below write to it.
            if (busyIndicator.AsyncTaskStatusList == null)
            {
                busyIndicator.AsyncTaskStatusList = new SafeBindableCollection<AsyncTask>();
            }

            foreach (var task in asyncTaskStatus.Tasks)
            {
                if (task.State != AsyncTaskState.Completed)
                {
                    // The lambda reads AsyncTaskStatusList when it runs, so the reset reaches
                    // whatever list the indicator holds at that moment.
                    task.PropertyChanged += (o, args) =>
                    {
                        if (o is AsyncTask)
                        {
                            Execute.OnUIThread(() => busyIndicator.AsyncTaskStatusList.BumpCollectionReset());
                        }
                    };
                }
            }

            // Clearing first leaves the old status's unfinished tasks followed by all the new
            // tasks; e.g. old {A running, B completed} and new {C} give [A, C].
            busyIndicator.AsyncTaskStatusList.Clear();
            if (e.OldValue != null)
            {
                var asyncTaskStatusFromLastTime = e.OldValue as AsyncTaskStatus;
                if (asyncTaskStatusFromLastTime != null)
                {
                    busyIndicator.AsyncTaskStatusList.AddRange(
                        asyncTaskStatusFromLastTime.Tasks.Where(x => x.State != AsyncTaskState.Completed));
                }
            }

            busyIndicator.AsyncTaskStatusList.AddRange(asyncTaskStatus.Tasks);
        }
    }
}
