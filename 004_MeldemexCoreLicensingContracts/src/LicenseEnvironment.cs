/*
 * Environment names; UAT is an alias with the same value as Uat.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public enum LicenseEnvironment
    {
        Unknown,
        Production,
        Uat,
        UAT = Uat,
    }
}
