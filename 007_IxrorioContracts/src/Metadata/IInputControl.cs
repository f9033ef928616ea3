/*
 * Lets an input control be told whether to show that a value is required.
 */
namespace Ixrorio.Contracts.Metadata
{
    public interface IInputControl
    {
        bool ShowRequired { get; set; }
    }
}
