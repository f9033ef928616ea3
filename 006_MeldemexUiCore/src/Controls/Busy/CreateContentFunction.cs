/*
 * Delegate that takes no arguments and produces a WPF Visual on demand.
 */
namespace Meldemex.Ui.Core.Controls.Busy
{
    using System.Windows.Media;

    public delegate Visual CreateContentFunction();
}
