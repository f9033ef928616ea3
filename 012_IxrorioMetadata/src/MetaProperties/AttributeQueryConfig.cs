namespace Ixrorio.Metadata.MetaProperties
{
    /// <summary>
    /// Settings of an attribute query; IAttributeQueryConfigBuilder hands out a Group of them.
    /// </summary>
    public class AttributeQueryConfig
    {
        /// <summary>
        /// The criteria of one query: with AsDisjunction any criterion matches, without it all must.
        /// </summary>
        public class Group
        {
            public Group(AttributeValue[] criteria, bool asDisjunction)
            {
                Criteria = criteria;
                AsDisjunction = asDisjunction;
            }

            public AttributeValue[] Criteria { get; private set; }
            public bool AsDisjunction { get; private set; }
        }
    }
}
