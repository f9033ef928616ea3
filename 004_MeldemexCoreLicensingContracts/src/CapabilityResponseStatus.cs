/*
 * Holds one capability result as an immutable record: a parsed activation id and a capability
 * status, plus a message, a feature array or a license model, depending on which of the four
 * constructors is used. Any of those three that the chosen constructor does not take stays null.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class CapabilityResponseStatus
    {
        public CapabilityResponseStatus(ParsedActivationId activationId, CapabilityStatus status, string message)
        {
            this.ActivationId = activationId;
            this.Status = status;
            this.Message = message;
        }

        public CapabilityResponseStatus(ParsedActivationId activationId, CapabilityStatus status, LicenseModel licenseModel, string message)
        {
            this.ActivationId = activationId;
            this.Status = status;
            this.LicenseModel = licenseModel;
            this.Message = message;
        }

        /// <summary>
        /// This constructor leaves Message and LicenseModel null, so readers must allow for a null
        /// message.
        /// </summary>
        public CapabilityResponseStatus(ParsedActivationId activationId, CapabilityStatus status, LicensedApplicationFeature[] features)
        {
            this.ActivationId = activationId;
            this.Status = status;
            this.Features = features;
        }

        /// <summary>
        /// Of the four constructors, only this one sets both Message and Features.
        /// </summary>
        public CapabilityResponseStatus(ParsedActivationId activationId, CapabilityStatus status, string message, LicensedApplicationFeature[] features)
        {
            this.ActivationId = activationId;
            this.Status = status;
            this.Message = message;
            this.Features = features;
        }

        public ParsedActivationId ActivationId { get; }
        public CapabilityStatus Status { get; }
        public string Message { get; }
        public LicensedApplicationFeature[] Features { get; }
        /// <summary>
        /// Only the second constructor assigns this; every other construction path leaves it null.
        /// </summary>
        public LicenseModel LicenseModel { get; }
    }
}
