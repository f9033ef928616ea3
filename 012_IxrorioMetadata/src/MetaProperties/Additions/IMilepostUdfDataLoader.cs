namespace Ixrorio.Metadata.MetaProperties.Additions
{
    using System.Collections.Generic;
    using CodeInstalled;

    /// <summary>
    /// Provides milepost MetaProperties
    /// </summary>
    public interface IMilepostUdfDataLoader
    {
        /// <summary>
        /// Gets milepost udfs
        /// </summary>
        /// <returns>milepost udf MetaPropertyConfigModels</returns>
        IEnumerable<MetaPropertyConfigModel> GetMilepostUdfs();
    }
}
