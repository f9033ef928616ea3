/*
 * Holds one facility-specific output addition: its class, medium and mode, two output ids, and a
 * list of facility code tokens. The tokens live in a private list that the constructor, the
 * FacilityCodes setter and AddFacilityCodes all append to. Readers only ever get a copy of that
 * list.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model {
    public class FacilitySpecificOutputAddition : Entity, IAggregateRoot {

        private readonly List<FacilityCodeToken> _codes = new List<FacilityCodeToken>();
        
        public FacilitySpecificOutputAddition(
             OutputClassType outputClassType,
            OutputMedium outputMedium,
            FacilitySpecificOutputTypeMode facilitySpecificOutputTypeMode,
            FacilityCodeToken[] facilityCodes,
            Guid facilitySpecificOutputId,
            Guid facilitySpecificOutputInstanceId
        ) {
            OutputClassType = outputClassType;
            OutputMedium = outputMedium;
            FacilitySpecificOutputTypeMode = facilitySpecificOutputTypeMode;
            // Goes through the appending setter, so the given tokens are copied into _codes rather
            // than the array being kept.
            FacilityCodes = facilityCodes;
            FacilitySpecificOutputId = facilitySpecificOutputId;
            FacilitySpecificOutputInstanceId = facilitySpecificOutputInstanceId;
        }

        /// <summary>
        /// Leaves every property at its default and the code list empty.
        /// </summary>
        protected FacilitySpecificOutputAddition() { }
        public virtual OutputClassType OutputClassType { get; protected set; }
        public virtual OutputMedium OutputMedium { get; protected set; }
        public virtual FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; protected set; }
        
        /// <summary>
        /// Reading builds a new array, so changes to it never reach _codes. Setting appends instead
        /// of replacing: setting [A] and then [B] reads back [A, B].
        /// </summary>
        public virtual FacilityCodeToken[] FacilityCodes {
            get { return _codes.ToArray(); }
            set { _codes.AddRange(value); }
        }
        public virtual Guid FacilitySpecificOutputId { get; protected set; }
        public virtual Guid FacilitySpecificOutputInstanceId { get; protected set; }
        public virtual string SerializedFacilityCodes { get; protected set; }

        /// <summary>
        /// Only stores the string as given. Nothing here parses it into _codes or rebuilds it from
        /// them.
        /// </summary>
        public virtual void SetSerializedFacilityCodes(string faciltiyCodes) {
            SerializedFacilityCodes = faciltiyCodes;
        }

        public virtual void AddFacilityCodes(FacilityCodeToken[] content) {
            _codes.AddRange(content);
        }
     
    }
}
