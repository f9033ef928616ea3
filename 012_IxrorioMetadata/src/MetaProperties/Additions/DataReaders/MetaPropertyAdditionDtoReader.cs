using System;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaProperties.Additions.DataReaders
{
    /// <summary>
    /// Reads PropertyAddition rows by column name; the Value column fills AttributeValue.
    /// </summary>
    public class MetaPropertyAdditionDtoReader : DtoDataReaderBase<MetaPropertyAddition>
    {
        protected override void Fill(MetaPropertyAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.ParentName = Get<string>("ParentName");
            item.PropertyName = Get<string>("PropertyName");
            item.AttributeName = Get<string>("AttributeName");
            item.AttributeValue = Get<string>("Value");
        }
    }
}
