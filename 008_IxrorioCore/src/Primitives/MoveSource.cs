/*
 * Chooses between the first and second of two sources, coded 0 and 1.
 */
namespace Ixrorio.Core.Primitives
{
    public enum MoveSource
    {
        First = 0,
        Second = 1
    }
}
