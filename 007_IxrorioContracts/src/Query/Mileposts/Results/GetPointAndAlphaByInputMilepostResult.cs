/*
 * Result pairing an input milepost string with a nullable point and an alpha string.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Results
{
    public class GetPointAndAlphaByInputMilepostResult
    {
        public string Milepost { get; set; }
        public Int64? Point { get; set; }
        public string Alpha { get; set; }
    }
}
