/*
 * Extends ISystemOptionsGroup with two read-only strings, CompanyName and SelectedROW.
 */
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions
{
    public interface IGeneralHelperOptions : ISystemOptionsGroup
    {
        string CompanyName { get; }
        string SelectedROW { get; }
    }
}
