using System;
using Ixrorio.Metadata.Hierarchy;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.Hierarchy.DataReaders
{
    /// <summary>
    /// Reads Hierarchy rows by column name.
    /// </summary>
    public class HierarchyDtoReader : DtoDataReaderBase<Hierarchy>
    {
        protected override void Fill(Hierarchy item)
        {
            item.Id = Get<Guid>("Id");
            item.FolderName = Get<string>("FolderName");
            item.HierarchyId = Get<Guid?>("HierarchyId");
            item.Level = Get<int>("Level");
            item.PipelineId = Get<Guid?>("PipelineId");
            item.RightOfWayId = Get<Guid?>("RightOfWayId");
            item.Type = Get<int?>("Type");
        }
    }
}
