/*
 * Pairs each compensation run id with an integer run type in a list.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.Telluric

{
    public class CompensationRunTypeContent
    {
        public List<KeyValuePair<Guid, int>> CompensationRunAndTypeList { get; set; }
    }
}
