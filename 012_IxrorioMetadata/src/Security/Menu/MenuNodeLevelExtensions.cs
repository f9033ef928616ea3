/*
 * A level counts as a report when its enum name starts with "Reports_".
 */
namespace Ixrorio.Metadata.Security.Menu
{
    public static class MenuNodeLevelExtensions
    {
        public static bool IsReport(this MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel.ToString().StartsWith("Reports_");
        }
    }
}
