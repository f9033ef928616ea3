/*
 * States the license screen can show. The mapper produces every one of them except Validating,
 * which LicenseViewModel sets while an activation or validation is running.
 */
namespace Meldemex.Core.Licensing.Ui
{
    public enum LicenseStates
    {
        Valid
        , Validating
        , InvalidProductKey
        , SingleUserLicenseInUse
        , SingleUserLicenseExpired
        , NoConcurrentLicenseAvailable
        , NotActivated
        , OfflineGracePeriodExpired
        , AcceptLicenseAgreement
        , ServerUnavailable
        , InvalidConfiguration
        , Notify
        , UnknownError
        , ProblemWithDevice
    }
}
