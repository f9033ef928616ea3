/*
 * Attaches the single-instance behavior to the root window on construction.
 */
using System.Windows;

namespace Ixrorio.DataViewer
{
    public partial class RootView
    {
        public RootView()
        {
            new Behaviors.SingleInstanceBehavior().Attach(this);
        }
    }
}
