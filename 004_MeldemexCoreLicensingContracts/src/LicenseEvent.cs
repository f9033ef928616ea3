/*
 * Defines the licensing event types that subscribers such as LicensingKeepAliveServiceAdapter
 * receive through the event aggregator. A base class holds the LicenseStatus at the time of the
 * event, and the subclasses add nothing but their type. Subscribers tell outcomes apart only by
 * which subclass they receive, as the keep-alive adapter does with one handler overload per type.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class LicenseEvent
    {
        public LicenseEvent(LicenseStatus licenseStatus)
        {
            LicenseStatus = licenseStatus;
        }
        
        /// <summary>
        /// Get-only and assigned once in the constructor, with no null check; the keep-alive
        /// adapter's handlers read LicenseStatus.LicenseModel from it.
        /// </summary>
        public LicenseStatus LicenseStatus { get; }
    }

    public class LicenseActivated : LicenseEvent
    {
        public LicenseActivated(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

	public class LicenseActivationFailed : LicenseEvent
	{
	    public LicenseActivationFailed(LicenseStatus licenseStatus) : base(licenseStatus)
	    {
	    }
	}
    
    public class LicenseValidated : LicenseEvent
    {
        public LicenseValidated(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

    public class LicenseValidationFailed : LicenseEvent
    {
        public LicenseValidationFailed(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

    public class LicenseServerUnavailable : LicenseEvent
    {
        public LicenseServerUnavailable(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

    public class LicenseReturned : LicenseEvent
    {
        public LicenseReturned(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

	public class LicenseReturnFailed : LicenseEvent
	{
	    public LicenseReturnFailed(LicenseStatus licenseStatus) : base(licenseStatus)
	    {
	    }
	}

    /// <summary>
    /// The keep-alive adapter treats this as the one event that enables it unconditionally,
    /// whatever the license model.
    /// </summary>
    public class ConcurrentLicenseHeartbeatValidated : LicenseEvent
    {
        public ConcurrentLicenseHeartbeatValidated(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

    public class UnableToObtainConcurrentLicense : LicenseEvent
    {
        public UnableToObtainConcurrentLicense(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

	public class ConcurrentLicenseLost : LicenseEvent
	{
	    public ConcurrentLicenseLost(LicenseStatus licenseStatus) : base(licenseStatus)
	    {
	    }
	}

    public class ConcurrentLicenseReturned : LicenseEvent
    {
        public ConcurrentLicenseReturned(LicenseStatus licenseStatus) : base(licenseStatus)
        {
        }
    }

	public class ConcurrentLicenseReturnFailed : LicenseEvent
	{
	    public ConcurrentLicenseReturnFailed(LicenseStatus licenseStatus) : base(licenseStatus)
	    {
	    }
	}
}
