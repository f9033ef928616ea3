/*
 * Registers the licensing UI types with the container. The mapper is bound explicitly to its
 * interface. The calling assembly is then scanned so that types whose names end in ViewModel or
 * View are registered under all their interfaces, and the default convention is applied after
 * that.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Licensing.Ui
{
    public class LicensingUiRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer c)
        {
            ConfigureImmutables(c);
        }

        public void ConfigureImmutables(IConfigContainer c)
        {
            c.Set<ILicenseStatusToLicenseViewMessageStateMapper, LicenseStatusToLicenseViewMessageStateMapper>();

            new Scanner().Scan(c, s =>
            {
                s.TheCallingAssembly();
                s.WithConvention<AllInterfacesConvention>(z =>
                {
                    z.IncludeWhen(t => t.Name.EndsWith("ViewModel") || t.Name.EndsWith("View"));
                });

                s.WithDefaultConvention();
            });
        }
    }
}
