using Ixrorio.Core;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.DataProcessing
{
    /// <summary>
    /// Describes a value associated with a property name
    /// </summary>
    public class PropertyNameAndValue
    {
        /// <summary>
        /// Creates a PropertyNameAndValue with a concrete MetaPropertyKey. 
        /// </summary>
        /// <param name="metaPropertyKey"></param>
        /// <param name="newValue"></param>
        public PropertyNameAndValue(MetaPropertyKey metaPropertyKey, object newValue)
        {
        	// Reads metaPropertyKey.PropertyName, so a null key throws here; use the string
        	// overload when there is no key.
        	MetaPropertyKey = metaPropertyKey; 
            NewValue = newValue;
            PropertyName = metaPropertyKey.PropertyName;
        }

        /// <summary>
        /// Creates a PropertyNameAndValue based upon just a property name (service level APIs often do not have MetaPropertyKey information)
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="newValue"></param>
        public PropertyNameAndValue(string propertyName, object newValue)
        { 
            // MetaPropertyKey stays null through this overload, so callers must not rely on it.
            PropertyName = propertyName;
            NewValue = newValue;
        }

        public MetaPropertyKey MetaPropertyKey { get; private set; }

        /// <summary>
        /// The name of the property on the MatrixOwner
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// The initial / default value of the property (based upon company or site default) 
        /// </summary>
        /// <value>The new value.</value>
        public object NewValue { get; private set; }

        /// <summary>
        /// Replaces the default after construction; the key and property name stay unchanged.
        /// </summary>
        public void OverrideNewValue(object value)
        {
            NewValue = value;
        }
    }
}
