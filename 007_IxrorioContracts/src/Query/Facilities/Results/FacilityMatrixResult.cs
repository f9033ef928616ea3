/*
 * Carries matrix output: column keys, rows of untyped cells and sort lookups, plus a second set of
 * rows and sorts for previous inspections.
 */
using System;
using Meldemex.Core.Collections;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class FacilityMatrixResult
    {
        public MetaPropertyKey[] Columns { get; set; }
        public object[][] Rows { get; set; }
        public TwoDimHashtable<string, Guid, int> Sorts { get; set; }
        public object[][] PreviousInspectionRows { get; set; }
        public TwoDimHashtable<string, Guid, int> PreviousInspectionSorts { get; set; }
    }
}
