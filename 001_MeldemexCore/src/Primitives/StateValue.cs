/*
 * Mutable single-value holders, generic and object-typed, for sharing one value by reference.
 */
namespace Meldemex.Core.Primitives
{
    public class StateValue<T>
    {
        public T Value { get; set; }
    }

    public class StateValue
    {
        public object Value { get; set; }
    }
}
