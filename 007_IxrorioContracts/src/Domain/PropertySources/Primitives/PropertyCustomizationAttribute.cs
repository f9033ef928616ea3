using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    /// <summary>
    /// Equality is by Name only. Implicit conversions let a plain string stand in for an attribute.
    /// </summary>
    public class PropertyCustomizationAttribute : IEquatable<PropertyCustomizationAttribute>
    {
        public PropertyCustomizationAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets or sets the name of the property to apply metadata attribute to.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// This is where the UI will normally ask for a string which is particular to the attribute. (IsColumnIdentification=True Description="This is a good thing if you have it for an Identification Number")
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Converting a null attribute to string throws NullReferenceException because Name is read
        /// without a null check.
        /// </summary>
        public static implicit operator string(PropertyCustomizationAttribute attribute)
        {
            return attribute.Name;
        }

        /// <summary>
        /// A null string produces an attribute whose Name is null, not a null attribute.
        /// </summary>
        public static implicit operator PropertyCustomizationAttribute(string name)
        {
            return new PropertyCustomizationAttribute(name);
        }

        public bool Equals(PropertyCustomizationAttribute other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static object.Equals treats two null names as equal and compares strings
            // ordinally.
            return Equals(other.Name, Name);
        }

        public override bool Equals(object obj)
        {
            // A null argument or an unrelated type yields false before the cast.
            if (obj == null || !obj.GetType().IsAssignableTo(typeof(PropertyCustomizationAttribute)))
                return false;

            return ((PropertyCustomizationAttribute)obj).Name == Name;
        }

        public override int GetHashCode()
        {
            return Name != null ? Name.GetHashCode() : 0;
        }
    }
}
