/*
 * Query result holding an array of pictures, each a Guid id paired with its picture bytes.
 */
using Meldemex.Core;
using System;


namespace Ixrorio.Contracts.DataOutput.Results
{
    public class GetFormPictureDataQueryResult
    {
        public PictureData[] PictureDatas { get; set; }
    }
    public class PictureData
    {
        public Guid Id { get; set; }
        public byte[] Picture { get; set; }
    }
}
