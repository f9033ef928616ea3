namespace Meldemex.Core.ProxyGeneration
{
    /// <summary>
    /// Marks a type whose proxy gets the IDataErrorInfo mixin.
    /// </summary>
    public interface IAutoDataErrorInfo
    {
    }
}
