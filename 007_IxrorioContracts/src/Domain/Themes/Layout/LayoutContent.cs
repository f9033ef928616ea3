/*
 * One layout column: its property key token, optional width and wrap flag, and its order.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Themes.Layout
{
    public class LayoutContent
    {
        public MetaPropertyKeyToken PropertyKey { get; set; }

        public double? Width { get; set; }

        public bool? WrapText { get; set; }

        public int Order { get; set; }
    }
}
