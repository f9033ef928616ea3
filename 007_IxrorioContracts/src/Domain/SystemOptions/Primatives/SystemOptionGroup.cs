/*
 * Twenty-two option groups with explicit consecutive values 0 through 21, General first and Titles
 * last; because each value is fixed, reordering lines leaves numbers unchanged.
 */
namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public enum SystemOptionGroup
    {
        General = 0,
        FtpSettings = 1,
        DataEntryHelpers = 2,
        Miscellaneous = 3,
        Warnings = 4,
        Security = 5,
        Bullhorn = 6,
        Cloud = 7,
        Reports = 8,
        HierarchicalSecurity = 9,
        Mapping = 10,
        AlertMessageOptions = 11,
        Authentication = 12,
        CarryForwardSettings = 13,
        Controls = 14,
        Fieldcomputer = 15,
        Functionality = 16,
        GridOptions = 17,
        Hierarchy = 18,
        IXRORIO5 = 19,
        LicenseRules = 20,
        Titles = 21
    }
}
