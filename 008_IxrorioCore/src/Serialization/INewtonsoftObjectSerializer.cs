using Meldemex.Core.Serialization;

namespace Ixrorio.Core.Serialization
{
    /// <summary>
    /// An object serializer that writes and reads JSON.
    /// </summary>
    public interface INewtonsoftObjectSerializer : IObjectSerializer
    {
    }
}
