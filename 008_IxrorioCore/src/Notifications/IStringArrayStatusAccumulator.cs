/*
 * Declares an accumulator that can also return its log as a string array.
 */
namespace Ixrorio.Core.Notifications
{
    public interface IStringArrayStatusAccumulator : IStatusAccumulator
    {
        string[] GetStatusLogStringArray();
    }
}
