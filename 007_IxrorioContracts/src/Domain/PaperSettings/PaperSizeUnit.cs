/*
 * Paper size unit: Inches is 0, Millimeters is 1.
 */
namespace Ixrorio.Contracts.Domain.PaperSettings
{
    public enum PaperSizeUnit
    {
        Inches = 0,

        Millimeters = 1
    }
}
