/*
 * Request carrying the Guid ids of the form pictures whose data is wanted.
 */
using System;

namespace Ixrorio.Contracts.DataOutput.Queries
{
    public class GetFormPictureDataQuery
    {
        public Guid[] PictureIds { get; set; }
    }
}
