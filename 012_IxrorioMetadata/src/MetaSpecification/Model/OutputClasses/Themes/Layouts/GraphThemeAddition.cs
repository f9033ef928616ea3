/*
 * Keeps a graph theme addition whose layout is an array of graph bands, together with descriptive
 * and ownership fields. AddProperties replaces the bands from any sequence. GetSerializedContent
 * serializes the bands alone, whatever the theme type; magnification, graph mode and the other
 * fields are left out. SetSerializedContent stores a string that neither of the other methods
 * reads.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class GraphThemeAddition : Entity, IAggregateRoot
    {
        public virtual GraphBand[] Bands { get; set; }
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual System.Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual string Name { get; set; }
        public virtual decimal StartingHeightMagnification { get; set; }
        public virtual GraphMode GraphMode { get; set; }
        public virtual string SerializedContent { get; protected set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual System.Guid? UserProfileId { get; set; }

        public virtual void AddProperties(IEnumerable<GraphBand> content)
        {
            // ToArray builds a new array, so later changes to the source sequence do not reach
            // Bands; a null sequence throws.
            Bands = content.ToArray();
        }

        public virtual string GetSerializedContent(IObjectSerializer serializer)
        {
            // Serializes only the band array. Nothing else on the entity is included, and the
            // stored SerializedContent is not consulted.
            return serializer.Serialize(Bands);
        }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }
    }
}
