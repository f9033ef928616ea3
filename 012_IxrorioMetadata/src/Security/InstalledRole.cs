using System;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// A user role that ships with the product, given by IInstalledRoleProvider.
    /// </summary>
    public class InstalledRole
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
