/*
 * A column entry with a meta property key, an optional width and a header wrap flag, all virtual.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Themes.Layout
{
    public class LayoutItem
    {
        public virtual MetaPropertyKey MetaPropertyKey { get; set; }

        public virtual double? ColumnWidth { get; set; }

        public virtual bool? WrapHeader { get; set; }
    }
}
