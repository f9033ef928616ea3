/*
 * Merges installed themes, stored additions and stored overrides into one array, computed once on
 * first use, and serves it either whole or filtered for one user. An override replaces any
 * installed theme or addition with the same Id. Per-user results are built from the merged array
 * and cached by user id, so neither cache changes for the life of the instance; new data needs a
 * new provider.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    [ExcludeFromScan]
    public class FacilityThemesProvider : IFacilityThemesProvider
    {
        private readonly Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>> _facilityTypeThemes;
        private readonly ConcurrentDictionary<Guid, IEnumerable<FacilityTypeThemeInfoForQuery>> _themesByUserId = new ConcurrentDictionary<Guid, IEnumerable<FacilityTypeThemeInfoForQuery>>();

        public FacilityThemesProvider(IInstalledFacilityTypeThemesProvider installedFacilityTypeThemesProvider,
            IAdditionsFacilityTypeThemesProvider additionsFacilityTypeThemesProvider,
            IOverridesFacilityTypeThemesProvider overridesFacilityTypeThemesProvider)
        {
            // The three source providers are captured by the lambda, so none of them is read until
            // the first call to either public method.
            _facilityTypeThemes = new Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>>(() => Initialize(installedFacilityTypeThemesProvider, additionsFacilityTypeThemesProvider, overridesFacilityTypeThemesProvider));
        }

        private static IEnumerable<FacilityTypeThemeInfoForQuery> Initialize(IInstalledFacilityTypeThemesProvider installedFacilityTypeThemesProvider, IAdditionsFacilityTypeThemesProvider additionsFacilityTypeThemesProvider, IOverridesFacilityTypeThemesProvider overridesFacilityTypeThemesProvider)
        {
            var result = new List<FacilityTypeThemeInfoForQuery>();
            var installedThemes = installedFacilityTypeThemesProvider.GetFacilityTypeThemes().ToArray();
            var additions = additionsFacilityTypeThemesProvider.GetFacilityTypeThemeAdditions().ToArray();
            var overrides = overridesFacilityTypeThemesProvider.GetFacilityTypeThemeOverrides().ToArray();
            // An override is marked installed when an installed theme has its Id, or an addition
            // with its Id is itself installed; any other override gets false, whatever it held
            // before.
            overrides.ForEach(x => x.IsInstalled = installedThemes.Any(a => a.Id == x.Id) || additions.Any(a => a.IsInstalled && a.Id == x.Id));
            // Order of the result: installed themes, then additions, then overrides, with each
            // replaced Id dropped from the first two groups. Example: installed {A, B}, additions
            // {C}, overrides {B} gives A, C, B.
            result.AddRange(installedThemes.Where(t => !overrides.Any(a => a.Id == t.Id)));
            result.AddRange(additions.Where(t => !overrides.Any(a => a.Id == t.Id)));
            result.AddRange(overrides);
            return result.ToArray();
        }

        public IEnumerable<FacilityTypeThemeInfoForQuery> GetAllFacilityTypeThemes()
        {
            return _facilityTypeThemes.Value;
        }

        public IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemes(Guid userId)
        {
            // A user sees every Public theme plus the themes whose UserProfileId equals their id.
            // GetOrAdd stores the first array built for each user, and later calls return it
            // unchanged.
            return _themesByUserId.GetOrAdd(userId, id => _facilityTypeThemes.Value.Where(t =>
                t.AccessLevel == Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel.Public ||
                t.UserProfileId == userId).ToArray());
        }
    }
}
