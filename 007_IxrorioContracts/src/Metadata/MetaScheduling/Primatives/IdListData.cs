/*
 * Wrapper carrying an array of Guid ids as one payload.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{
    public class IdListData
    {
        public Guid[] IdList { get; set; }
    }
        
}
