/*
 * Holds the label template, input template and property key for one dynamic form input;
 * PropertyChanged starts with an empty handler, so raising it needs no null check.
 */
using System.ComponentModel;
using System.Windows;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Input {
    public sealed class DynaInput : INotifyPropertyChanged {
        public DataTemplate LabelTemplate { get; set; }
        public DataTemplate InputTemplate { get; set; }
        public MetaPropertyKey PropertyKey { get; set; }
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
    }
}
