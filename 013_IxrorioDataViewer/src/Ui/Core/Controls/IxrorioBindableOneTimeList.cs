/*
 * Adds INotifyPropertyChanged to List<T>, with the event starting on an empty handler.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public class IxrorioBindableOneTimeList<T> : List<T>, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };
    }
}
