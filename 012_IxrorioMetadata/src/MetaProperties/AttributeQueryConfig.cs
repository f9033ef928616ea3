namespace Ixrorio.Metadata.MetaProperties
{
    /// <summary>
    /// Settings of an attribute query; IAttributeQueryConfigBuilder hands out a Group of them.
    /// </summary>
    public class AttributeQueryConfig
    {
        public class Group
        {
        }
    }
}
