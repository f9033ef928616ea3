namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    /// <summary>
    /// Attribute used to apply a normal (not jsonable) attribute to a user defined property.
    /// </summary>
    public class MetaParentAdditionAttribute
    {
        /// <summary>
        /// Value is typed as object, so any type can be stored.
        /// </summary>
        public MetaParentAdditionAttribute(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Gets or sets the name of the property which you want to modify.
        /// </summary>
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
