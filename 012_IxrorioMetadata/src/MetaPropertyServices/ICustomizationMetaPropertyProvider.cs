namespace Ixrorio.Metadata.MetaPropertyServices
{
    using Meldemex.Core.Container;
    using Core.Primitives;
    using System;

    /// <summary>
    /// Interface for returning values of customizable MetaProperty attributes from their 
    /// baseline values (i.e., the original, default values).
    /// </summary>
    public interface ICustomizationMetaPropertyProvider
    {
        /// <summary>
        /// True when the attribute's value differs from the baseline through an override.
        /// </summary>
        bool IsAttributeOverriden(MetaPropertyKey metaPropertyKey, string attribute);
        object GetBaselineAttributeValue(MetaPropertyKey metaPropertyKey, string attribute);
        /// <summary>
        /// Returns the baseline value as a function evaluated within the given expression scope.
        /// </summary>
        Func<IExpressionScope, object> GetBaselineAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute);
    }
}
