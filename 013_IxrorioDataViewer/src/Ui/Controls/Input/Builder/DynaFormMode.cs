/*
 * Modes for building dynamic inputs; Required, the first, is the enum's default value.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Builder
{
    public enum DynaFormMode
    {
        Required,
        Runtime,
        Design,
        Horizontal,
        Optional
    }
}
