// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
// No implementation is given: the stand-in never accepts a response, so none is ever built.
using System;
using System.Collections.Generic;

namespace VelriVia
{
    public interface ICapabilityResponse
    {
        bool ConfirmationRequestNeeded { get; }

        IEnumerable<IFeature> FeatureCollection { get; }

        IEnumerable<IStatusInformation> Status { get; }
    }

    public interface IFeature
    {
        string Name { get; }

        long Count { get; }

        long AvailableAcquisitionCount { get; }

        bool IsUncounted { get; }

        DateTime? Issued { get; }

        DateTime? Expiration { get; }

        DateTime? StartDate { get; }

        bool IsPerpetual { get; }
    }

    /// <summary>
    /// One status entry of a server response or of a client exception.
    /// </summary>
    public interface IStatusInformation
    {
        MessageStatusType Type { get; }

        string TypeDescription { get; }

        MessageStatusCode Code { get; }

        string CodeDescription { get; }

        string Details { get; }
    }

    public enum MessageStatusType
    {
        STATUS_TYPE_CONTINUE,
        STATUS_TYPE_OK,
        STATUS_TYPE_ERROR
    }
}
