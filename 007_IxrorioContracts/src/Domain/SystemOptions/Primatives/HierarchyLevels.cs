/*
 * Each value equals its level count, 2 to 5; no member is 0, the enum's default.
 */
namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public enum HierarchyLevels
    {
        TwoLevels = 2,   
        ThreeLevels = 3, 
        FourLevels = 4,  
        FiveLevels = 5
    }
}
