using Meldemex.Core.Container;
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer
{
    public partial class DataViewerRegistry
    {
        /// <summary>
        /// The UI core's WPF message boxes; the one instance serves the whole program.
        /// </summary>
        private static IMessageBoxManager CreateMessageBoxManager(IConfigContainer c)
        {
            return new MessageBoxManager();
        }
    }
}
