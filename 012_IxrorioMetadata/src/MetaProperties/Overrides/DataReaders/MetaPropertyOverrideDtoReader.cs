using System;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaProperties.Overrides.DataReaders
{
    /// <summary>
    /// Reads PropertyOverride rows by column name. The Value column fills AttributeValue as
    /// stored, without the caption quoting ChangeValue applies.
    /// </summary>
    public class MetaPropertyOverrideDtoReader : DtoDataReaderBase<MetaPropertyOverride>
    {
        protected override void Fill(MetaPropertyOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.ParentName = Get<string>("ParentName");
            item.PropertyName = Get<string>("PropertyName");
            item.AttributeName = Get<string>("AttributeName");
            item.AttributeValue = Get<string>("Value");
        }
    }
}
