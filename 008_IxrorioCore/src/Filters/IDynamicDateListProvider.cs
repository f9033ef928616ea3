/*
 * Turns a DynamicDate value into its string form.
 */
using System.Xml.Serialization;
using Ixrorio.Core.Filters;

namespace Ixrorio.Core.Filters {
    public interface IDynamicDateListProvider {
        string DynamicDateString(DynamicDate dynamicDate);
    }
}
