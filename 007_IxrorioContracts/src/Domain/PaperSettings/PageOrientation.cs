/*
 * Page orientation: Portrait is 0, Landscape is 1.
 */
namespace Ixrorio.Contracts.Domain.PaperSettings
{
    public enum PageOrientation
    {
        Portrait = 0,

        Landscape = 1
    }
}
