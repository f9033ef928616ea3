/*
 * View models request focus by property name, delivered through FocusRequested.
 */
using System;

namespace Ixrorio.DataViewer.Ui.Core.Mvvm
{
    public interface IFocusRequestViewModel
    {
        event Action<string> FocusRequested;

        void RaiseFocusEvent(string focusProperty);
    }
}
