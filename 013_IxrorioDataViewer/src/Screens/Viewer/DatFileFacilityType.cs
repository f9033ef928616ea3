/*
 * Describes a facility type found in a data file, with identity based only on its facility code.
 * Two instances with the same code are equal even if their name, sub-facility flag or parent
 * differ. The hash code is taken from the code as well, so these instances group correctly in sets
 * and dictionaries.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DatFileFacilityType : IEquatable<DatFileFacilityType>
    {
        public FacilityCode FacilityCode { get; set; }

        public string FacilityName { get; set; }

        public bool IsSubFacility { get; set; }

        public FacilityCode ParentFacility { get; set; }

        public bool Equals(DatFileFacilityType other)
        {
            if(ReferenceEquals(other, null))
            {
                return false;
            }

            if(ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other.FacilityCode, FacilityCode);
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so an instance of a derived type never equals this
            // type through this method.
            if(obj.GetType() != typeof(DatFileFacilityType))
            {
                return false;
            }

            return Equals((DatFileFacilityType)obj);
        }

        public override int GetHashCode()
        {
            return FacilityCode.GetHashCode();
        }

        /// <summary>
        /// The static object.Equals handles nulls: two nulls are equal, and one null is unequal.
        /// Otherwise it calls the virtual Equals.
        /// </summary>
        public static bool operator ==(DatFileFacilityType left, DatFileFacilityType right) { return Equals(left, right); }
        public static bool operator !=(DatFileFacilityType left, DatFileFacilityType right) { return !Equals(left, right); }
    }
}
