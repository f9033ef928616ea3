using System;
using System.Linq;
using Meldemex.Core.Extensions;
using Caliburn.Micro;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    // ReSharper disable once InheritdocConsiderUsage
    /// <summary>
    /// The ViewModel of FacilityType object that returns by the service.
    /// </summary>
    public class FacilityTypeViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Backing field for IsSelected, which notifies only on a real change.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// ctor 
        /// </summary>
        /// <param name="facilityCode">Facility Code value </param>
        /// <param name="facilityName">Facility Name value </param>
        /// <param name="isSelected">Value if it's selected (optional)</param>
        /// <param name="subFacilityCodes">A set of sub facilities under this facility (optional)</param>
        public FacilityTypeViewModel(FacilityCode facilityCode, string facilityName, bool isSelected = false, FacilityCode[] subFacilityCodes = null)
        {
            FacilityCode = facilityCode;
            FacilityName = facilityName;
            IsSelected = isSelected;
            // A null sub-facility list becomes an empty array, so SubFacilityCodes is never null.
            SubFacilityCodes = subFacilityCodes ?? new FacilityCode[] { };
            // A facility counts as a parent exactly when it has at least one sub-facility code.
            IsParentFacility = SubFacilityCodes.Any();
        }

        public FacilityCode FacilityCode { get; private set; }

        public string FacilityName { get; private set; }

        public bool IsParentFacility { get; private set; }

        public FacilityCode[] SubFacilityCodes { get; private set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Skipping equal values avoids raising a change notification when nothing changed.
                if (value.Equals(_isSelected))
                    return;
                _isSelected = value;

                NotifyOfPropertyChange(() => IsSelected);
            }
        }

        // ReSharper disable once InheritdocConsiderUsage
        public override string ToString()
        {
            // Falls back to the type name when there is no code, even if a name is set.
            return FacilityCode == null ? base.ToString() : "{0}".FormatWith(FacilityName);
        }

        /// <summary>
        /// Throws when FacilityCode is null, unlike ToString, which checks for it.
        /// </summary>
        public string ToolTip { get { return "({0})".FormatWith(FacilityCode.Token); } }

        public string DisplayName { get { return ToString(); } }
    }
}
