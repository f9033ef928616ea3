namespace Meldemex.Core.Container
{
    /// <summary>
    /// Marks a type whose activation goes through the container's activator interceptor.
    /// </summary>
    public interface IActivatorInterceptable
    {
    }
}
