/*
 * Holds the ad hoc flag and facility codes that theme specifications read from the grid cache.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    public class FacilityTypeThemeData
    {
        public bool IsAdHoc { get; set; }
        public IEnumerable<FacilityCode> SelectedFacilityCodes { get; set; }
    }
}
