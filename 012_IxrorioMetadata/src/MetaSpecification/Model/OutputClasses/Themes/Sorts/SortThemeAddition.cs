/*
 * Holds one sort theme as a persistable aggregate: its settings plus two ordered lists, sort
 * columns and sort groups. Callers build the lists through the Add methods or replace them through
 * the protected setters. SerializedContent is stored separately from the lists and is not derived
 * from them here; it changes only through SetSerializedContent.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts
{
    public class SortThemeAddition : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual SortByMode SortByMode { get; set; }
        public virtual SortScenarioType SortScenarioType { get; set; }
        public virtual bool SurveyGroupSort { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }

        /// <summary>
        /// Backing list for Content keeps insertion order and does not reject duplicates, so adding
        /// the same key twice yields two entries.
        /// </summary>
        private readonly List<SortItem> _columns = new List<SortItem>();

        public virtual SortItem[] Content
        {
            // Each get returns a new array, so changing the returned array leaves the list
            // untouched; use the Add and Clear methods to change it.
            get { return _columns.ToArray(); }
            protected set
            {
                // Clearing before AddRange makes assignment a full replacement; a null value
                // empties the list and then throws from AddRange.
                _columns.Clear();
                _columns.AddRange(value);
            }
        }

        private readonly List<SortGroup> _groups = new List<SortGroup>();

        public virtual SortGroup[] Groups
        {
            get { return _groups.ToArray(); }
            protected set
            {
                _groups.Clear();
                _groups.AddRange(value);
            }
        }

        /// <summary>
        /// Every setting stays at its default value and both lists start empty.
        /// </summary>
        public static SortThemeAddition GetEmptyTheme()
        {
            return new SortThemeAddition();
        }
        public virtual string SerializedContent { get; protected set; }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        public virtual void AddProperty(MetaPropertyKey propertyKey, OrderBy sortOrder)
        {
            _columns.Add(new SortItem() { MetaPropertyKey = propertyKey, SortOrder = sortOrder });
        }

        public virtual void AddProperties(SortItem[] content)
        {
            _columns.AddRange(content);
        }

        /// <summary>
        /// Appends to the existing groups rather than replacing them, unlike the Groups setter.
        /// </summary>
        public virtual void AddProperties(SortGroup[] groups)
        {
            _groups.AddRange(groups);
        }

        public virtual void ClearContent()
        {
            _columns.Clear();
        }

        public virtual void ClearGroups()
        {
            _groups.Clear();
        }
    }
}
