/*
 * Converts itself to T; because it is covariant, results widen to base types.
 */
namespace Meldemex.Core.Primitives
{
    public interface IConvertible<out T>
    {
        T Convert();
    }
}
