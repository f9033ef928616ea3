/*
 * Declares a single parameterless GetValue that returns a bool.
 */
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions
{
    public interface ILandOnOptions
    {
        bool GetValue();
    }
}
