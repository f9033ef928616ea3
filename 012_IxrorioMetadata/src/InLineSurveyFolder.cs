/*
 * Exposes the parent key identifying the InLineSurveyFolder entity, returning the same static
 * instance on each call.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        /// <summary>
        /// InLineSurveyFolder.
        /// </summary>
        public partial class InLineSurveyFolder
        {
            #region Constructors & Parent Key
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            #endregion         
        }

    }

}
