using System;
using System.Windows.Input;

namespace Meldemex.Ui.Core.Controls.Busy
{
    /// <summary>
    /// Shows the wait cursor until disposed, then the cursor that was set before.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;

        public WaitCursor()
        {
            _previous = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = _previous;
        }
    }
}
