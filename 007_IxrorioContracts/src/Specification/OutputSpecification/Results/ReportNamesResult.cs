/*
 * Maps GUIDs to report names; the dictionary stays null until set.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class ReportNamesResult
    {
        public Dictionary<Guid, string> Names { get; set; } 
    }
}
