namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System.Collections.Generic;
    using Core.Primitives;

    /// <summary>
    /// Provides a matrix of which PropertyTemplateContext supports which DataLevel
    /// </summary>
    public interface IMetaPropertyLimiterMatrix
    {
        /// <summary>
        /// Gets the supported DataLevels denoting which DataLevels the PropertyTemplateContext supports
        /// </summary>
        /// <param name="propertyTemplateContext">The PropertyTemplateContext to evaluate support</param>
        /// <returns>An IEnumerable of supported DataLevels</returns>
        IEnumerable<DataLevel> SupportedDataLevels(PropertyTemplateContext propertyTemplateContext);
    }
}
