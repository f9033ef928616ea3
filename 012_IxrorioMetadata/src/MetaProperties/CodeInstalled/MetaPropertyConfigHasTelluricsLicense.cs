/*
 * Decides whether telluric-related fields are shown: true only when the scope's output medium is
 * not Gemini and a limiter made by the factory reports the telluric module.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class MetaPropertyConfigHasTelluricsLicense : IMetaPropertyConfigHasTelluricsLicense
    {
        private readonly IFactory<IActivatedModuleLimiter> _license;

		public MetaPropertyConfigHasTelluricsLicense(IFactory<IActivatedModuleLimiter> license)
        {
			_license = license;
        }

        public bool ShouldShowTelluricRelatedFields(IExpressionScope expressionScope)
        {
			var medium = (OutputMedium)expressionScope.Get(typeof(OutputMedium));
			// A new limiter comes from the factory on every call, and it is queried even when the
			// medium is Gemini.
			var hasTelluricsLicense = _license.Create().HasTelluric();

			return medium != OutputMedium.Gemini && hasTelluricsLicense;
        }
    }
}
