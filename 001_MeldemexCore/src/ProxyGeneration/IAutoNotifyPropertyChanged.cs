/*
 * An INotifyPropertyChanged object that can raise the event on demand for a given property name.
 */
using System.ComponentModel;
using Meldemex.Core.Container;

namespace Meldemex.Core.ProxyGeneration
{
    public interface IAutoNotifyPropertyChanged : INotifyPropertyChanged, IActivatorInterceptable
    {
        void TriggerPropertyChanged(string propertyName);
    }
}
