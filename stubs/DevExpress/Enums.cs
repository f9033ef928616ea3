// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing.
// Enumerations that sit outside the Xpf namespaces; the first member of each is the default.

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        String,
        Object
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        DisplayText
    }
}
