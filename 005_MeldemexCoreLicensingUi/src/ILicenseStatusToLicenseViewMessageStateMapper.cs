using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;

namespace Meldemex.Core.Licensing.Ui
{
    /// <summary>
    /// Maps a licence status to the state, header, message and detail the licence screen shows.
    /// </summary>
    public interface ILicenseStatusToLicenseViewMessageStateMapper : IPropertyMapper<LicenseStatus, LicenseViewMessageState>
    {
    }
}
