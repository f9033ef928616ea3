
/*
 * Contract for handling menu commands aimed at a clicked grid column.
 */
namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public interface IDynaMenuItemHandler
    {
        void HandleCommands(DynaColumnDescriptor hitInfoColumn );
    }
}
