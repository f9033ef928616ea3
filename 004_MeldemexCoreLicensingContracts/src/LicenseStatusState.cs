using System;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <remarks>
    /// A limited number of combinations of states are logically possible and portray the status of licensing.
    /// </remarks>
    [Flags]
    public enum LicenseStatusState
    {
        /// <summary>
        /// License is not activated, this is a state that can occur during activation failure or when deactivated.
        /// </summary>
        NotActivated            = 0x00000000,

        /// <summary>
        /// No state flag is set; the same value as NotActivated.
        /// </summary>
        None                    = NotActivated,

        /// <summary>
        /// License is activated
        /// </summary>
        Activated               = 0x00000001,

        /// <summary>
        /// License has been validated, if this flag isn't set the product is in a trial state where it can decide
        /// to have trial run or not.
        /// </summary>
        Validated               = 0x00000002,
        
        /// <summary>
        /// License terms and conditions have been accepted, if this flag isn't set for product requiring license agreement acceptance, then the 
        /// product is in a trial state where it can decide to have trial run or not.  This flag only impacts 
        /// licensing status for products requiring license agreement.
        /// </summary>
        HasAcceptedLicenseAgreement = 0x00000004,

        /// <summary>
        /// The concurrent license has been obtained.
        /// </summary>
        ConcurrentLicenseObtained   = 0x00000008,
        
        /// <summary>
        /// Used to indicate this activation ID has been used already
        /// </summary>
        AlreadyUsed             = 0x00000010,

        /// <summary>
        /// Used to indicate license expired
        /// </summary>
        Expired                 = 0x00000020,

        /// <summary>
        /// Used to indicate activation ID is invalid
        /// </summary>
        InvalidActivationId     = 0x00000040,

        /// <summary>
        /// Used to indicate the offline grace period has expired
        /// </summary>
        OfflineGracePeriodExpired = 0x00000080,

        /// <summary>
        /// Used to indicate the refresh interval has expired.
        /// </summary>
        RefreshIntervalExpired  = 0x00000100,

        /// <summary>
        /// License has been returned and is invalid as a legitimate license
        /// </summary>
        Returned                = 0x00000200,

        /// <summary>
        /// Used to indicate the concurrent license has been returned
        /// </summary>
        ConcurrentLicenseReturned = 0x00000400,

        /// <summary>
        /// The license server is unavailable
        /// </summary>
        ServerUnavailable       = 0x00000800,

        /// <summary>
        /// The concurrent license unavailable, usually indicates that the license server doesn't 
        /// have an additional license to spare for a concurrent seat
        /// </summary>
        ConcurrentLicenseUnavailable    = 0x00001000,

        /// <summary>
        /// There is a problem with the device
        /// </summary>
        ProblemWithDevice       = 0x00002000,

        /// <summary>
        /// Flags an invalid product configuration
        /// </summary>
        InvalidProductConfiguration = 0x00004000,

        /// <summary>
        /// Flags that a user notification is required
        /// </summary>
        NotifyUser              = 0x00008000,

        /// <summary>
        /// Flags that there has been an error
        /// </summary>
        UnknownError            = 0x00010000,

        /// <summary>
        /// For convenience, the combination of flags that makes up a valid license.
        /// </summary>
        Valid                   = Activated | Validated | HasAcceptedLicenseAgreement

   }
}
