/*
 * Selection modes; their explicit values keep each member's number independent of declaration
 * order.
 */
namespace Ixrorio.Metadata.MetaScheduling
{
    public enum SelectMethod
    {
        No = 0,
        Yes = 1,
        AutoSelect = 2
    }
}
