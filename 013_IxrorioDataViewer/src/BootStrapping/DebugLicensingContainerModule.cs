/*
 * Registers debug licensing services: a debug capability processor and a debug licensing factory.
 * It also registers locally stored settings dated one day before the current time, an in-memory
 * settings repository seeded with them, a status code function that returns an empty array, and a
 * feature function that returns the application's features.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Flexera;
using Meldemex.Core.Services;

namespace Ixrorio.DataViewer.BootStrapping
{
	[ExcludeFromScan]
	public class DebugLicensingContainerModule : IMutableContainerModule
	{
		public void Configure(IConfigContainer container)
		{
			ConfigureMutables(container);
		}

		public void ConfigureMutables(IConfigContainer container)
		{
			container.Set<ICapabilityRequestProcessor, DebugCapabilityRequestProcessor>();
			container.Set<IFlexeraLicensingFactory, DebugFlexeraLicensingFactory>();
			// The settings are rebuilt from ICurrentDateTime on each resolve, so their date is
			// always one day behind the "now" at that moment.
			container.Set(s => new LocallyStoredSettings("000b-0000-000c-0002-0000-0008-0004-0005", s.Get<ICurrentDateTime>().Now().AddDays(-1), true, false));
			container.Set<ILocallyStoredSettingsRepository>(
				scope =>
					{
						// The repository needs the LocallyStoredSettings registration above; it
						// saves one settings entry before it is returned.
						var repo = new InMemoryLocallyStoredSettingsRepository();
						var locallyStoredSettings = scope.Get<LocallyStoredSettings>();
						repo.SaveLicensingStoredSettings(locallyStoredSettings);
						return repo;
					});			
			container.Set<System.Func<IAiCapabilityRequestOptions, AiMessageStatusCode[]>>(scope => (IAiCapabilityRequestOptions request) => new AiMessageStatusCode[0]);
			container.Set<System.Func<IAiCapabilityRequestOptions, ApplicationFeature[]>>(scope => (IAiCapabilityRequestOptions request) => scope.Get<IApplicationFeatureProvider>().GetApplicationFeatures());
		}
	}
}
