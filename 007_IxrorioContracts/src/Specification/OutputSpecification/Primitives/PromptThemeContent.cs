/*
 * Keeps a prompt theme's layout in private lists: page items, event-type page items, site string
 * and site search property keys, and site sort theme ids. Each list is exposed as an array
 * property. The getter returns a fresh copy, so editing that copy leaves the list untouched, and
 * the setter appends instead of replacing. A fresh instance therefore receives exactly the
 * assigned items. To replace a list, call its Clear method and then the matching Add method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class PromptThemeContent
    {
        private readonly List<PromptThemePageContent> _items = new List<PromptThemePageContent>();
        private readonly List<MetaPropertyKeyToken> _siteStringItems = new List<MetaPropertyKeyToken>();
        private readonly List<MetaPropertyKeyToken> _siteSearchItems = new List<MetaPropertyKeyToken>();
        private readonly List<PromptThemeEventTypePageContent> _eventTypeItems = new List<PromptThemeEventTypePageContent>();
        private readonly List<Guid> _siteSortThemes = new List<Guid>();

        public PromptThemePageContent[] Items
        {
            get { return _items.ToArray(); }
            // Assigning null throws ArgumentNullException from AddRange, and assigning the same
            // array twice stores its items twice.
            set { _items.AddRange(value); }
        }

        public PromptThemeEventTypePageContent[] EventTypeItems
        {
            get { return _eventTypeItems.ToArray(); }
            set { _eventTypeItems.AddRange(value); }
        }

        public void ClearEventTypeItems()
        {
            _eventTypeItems.Clear();
        }

        public void AddEventTypeItems(IEnumerable<PromptThemeEventTypePageContent> items)
        {
            _eventTypeItems.AddRange(items);
        }

        public MetaPropertyKeyToken[] SiteStringItems
        {
            get { return _siteStringItems.ToArray(); }
            set { _siteStringItems.AddRange(value); }
        }

        public void ClearSiteStringItems()
        {
            _siteStringItems.Clear();
        }

        public void AddSiteStrings(IEnumerable<MetaPropertyKeyToken> metaPropertyKeyToken)
        {
            _siteStringItems.AddRange(metaPropertyKeyToken);
        }

        public void AddSearchStrings(IEnumerable<MetaPropertyKeyToken> metaPropertyKeyToken)
        {
            _siteSearchItems.AddRange(metaPropertyKeyToken);
        }

        public void ClearSiteSearchItems()
        {
            _siteSearchItems.Clear();
        }

        public MetaPropertyKeyToken[] SiteSearchItems
        {
            get { return _siteSearchItems.ToArray(); }
            set { _siteSearchItems.AddRange(value); }
        }

        public void AddSortThemes(IEnumerable<Guid> serializableGuids)
        {
            _siteSortThemes.AddRange(serializableGuids);
        }
        public void ClearSiteSortThemes()
        {
            _siteSortThemes.Clear();
        }
        public Guid[] SiteSortThemes
        {
            // Repeats can build up through AddSortThemes or repeated sets, so reads filter them
            // out. For example, after AddSortThemes with {A, B} and then {B, C}, the getter
            // returns {A, B, C}.
            get { return _siteSortThemes.Distinct().ToArray(); }
            // Distinct removes repeats only inside the assigned array, not against ids already
            // stored.
            set { _siteSortThemes.AddRange(value.Distinct()); }
        }

        public void ClearPageItems()
        {
            _items.Clear();
        }

        public void AddPageItems(IEnumerable<PromptThemePageContent> pageItems)
        {
            _items.AddRange(pageItems);
        }

        public void RemovePageItem(string facilityToken, MetaPropertyKeyToken mpk)
        {
            // Removes every page item whose facility token matches by string value and whose
            // property passes ==; if nothing matches, the list is unchanged.
            _items.RemoveAll(x => x.FacilityToken == facilityToken && x.Property == mpk);
        }

        public bool ShowFacilityType { get; set; }
    }
}
