/*
 * Works the same way as the graph theme addition for overrides. AddBands snapshots a band sequence
 * into a new array. GetSerializedContent serializes only that array, for every theme type.
 * SetSerializedContent keeps a separate string, and this class never derives that string from the
 * bands.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class GraphThemeOverride : Entity, IAggregateRoot
    {
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual System.Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual string Name { get; set; }
        public virtual decimal StartingHeightMagnification { get; set; }
        public virtual GraphMode GraphMode { get; set; }
        public virtual GraphBand[] Bands { get; set; }
        public virtual string SerializedContent { get; protected set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual System.Guid? UserProfileId { get; set; }

        public virtual void AddBands(IEnumerable<GraphBand> content)
        {
            // Replaces, not appends: any earlier bands are discarded. A null sequence throws.
            Bands = content.ToArray();
        }

        public virtual string GetSerializedContent(IObjectSerializer serializer)
        {
            // StartingHeightMagnification and GraphMode are not part of the result.
            return serializer.Serialize(Bands);
        }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }
    }
}
