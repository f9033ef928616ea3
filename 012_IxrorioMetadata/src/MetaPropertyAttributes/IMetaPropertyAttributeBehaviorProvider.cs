/*
 * Reads a named behavior value for an attribute, says whether its value is an expression, and
 * lists attribute names.
 */
namespace Ixrorio.Metadata.MetaPropertyAttributes
{
    using System.Collections.Generic;

    public interface IMetaPropertyAttributeBehaviorProvider
    {
        object GetBehaviorValue(string attributeName, string attributeBehaviorName);

        bool ValueIsExpression(string attributeName);

        IEnumerable<string> GetAttributes();
    }
}
