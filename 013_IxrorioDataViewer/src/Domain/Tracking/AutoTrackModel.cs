using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using System;

namespace Ixrorio.DataViewer.Domain.Tracking
{
    /// <summary>
    ///    AutoTrackModel is a deriviative of the AutoTrackSimpleModel and provides a built in constructor to make usage easier and more concise.
    /// </summary>
    [Serializable]
    [TrackDirtyDataByDefault]
    public abstract class AutoTrackModel : AutoTrackSimpleModel
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="AutoTrackModel"/> class.
        /// </summary>
        protected AutoTrackModel(ILocalizedStrings localizedStrings) : base(localizedStrings)
        {
        }
    }
}
