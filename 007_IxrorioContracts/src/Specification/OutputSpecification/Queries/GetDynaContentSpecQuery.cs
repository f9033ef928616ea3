/*
 * Requests a content specification by user id and output instance id.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetDynaContentSpecQuery
    {
        public Guid UserId { get; set; }
        public Guid FsoInstanceId { get; set; }
    }
}
