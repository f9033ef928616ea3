using System;

namespace Meldemex.Core.Container.Scanning
{
    /// <summary>
    /// Indicates the type should be omitted from any registration criteria.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class ExcludeFromScanAttribute : Attribute
    {
    }
}
