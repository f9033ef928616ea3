/*
 * Models a sort theme override as an aggregate: its settings, an IsDefault flag, and ordered lists
 * of sort columns and sort groups. Public setters replace these lists and the Add methods extend
 * them. GetSerializedContent maps a theme's columns and groups onto a SortThemeContent contract
 * object, writing each property key as its serialized string and each sort order as an integer,
 * and returns the serialized text. Storing that text on the theme is a separate call to
 * SetSerializedContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.Themes;
using Ixrorio.Core;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Meldemex.Core.Serialization;


namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts
{
    public class SortThemeOverride : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual SortByMode SortByMode { get; set; }
        public virtual bool SurveyGroupSort { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual bool IsDefault { get; set; }

        private readonly List<SortItem> _columns = new List<SortItem>();

        public virtual SortItem[] Content
        {
            get { return _columns.ToArray(); }
            // Unlike in SortThemeAddition, this setter is public, so any caller can replace the
            // columns; Clear runs first, so a null value leaves the list empty before AddRange
            // throws.
            set
            {
                _columns.Clear();
                _columns.AddRange(value);
            }
        }


        private readonly List<SortGroup> _groups = new List<SortGroup>();

        public virtual SortGroup[] Groups
        {
            get { return _groups.ToArray(); }
            set
            {
                _groups.Clear();
                _groups.AddRange(value);
            }
        }

        /// <summary>
        /// Only BasedOnMode is set; IsDefault, IsInstalled and the other flags stay false and both
        /// lists start empty.
        /// </summary>
        public static SortThemeOverride GetEmptyTheme(BasedOnMode basedOnMode)
        {
            return new SortThemeOverride
            {
                BasedOnMode = basedOnMode
            };
        }

        public virtual string SerializedContent { get; protected set; }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        public virtual void AddProperty(MetaPropertyKey propertyKey, OrderBy sortOrder)
        {
            _columns.Add(new SortItem { MetaPropertyKey = propertyKey, SortOrder = sortOrder });
        }

        /// <summary>
        /// Accepts any sequence, and AddRange enumerates it once at this point, so a lazy query is
        /// evaluated here.
        /// </summary>
        public virtual void AddProperties(IEnumerable<SortItem> content)
        {
            _columns.AddRange(content);
        }

        public virtual void AddProperties(IEnumerable<SortGroup> groups)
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

        /// <summary>
        /// Reads the theme only through Content and Groups, which return copies, so the theme is
        /// not changed; the result is returned, not written into SerializedContent.
        /// </summary>
        public static string GetSerializedContent(SortThemeOverride theme, IObjectSerializer objectSerializer)
        {
            var sortThemeContent = new SortThemeContent
            {
                SortContent = theme.Content.Select(content => new Contracts.Domain.Themes.SortThemeContent.Content
                {
                    FieldName = content.MetaPropertyKey.Serialize(),
                    Order = (int)content.SortOrder
                }).ToArray(),

                Groups = theme.Groups.Select(g => new Contracts.Domain.Themes.SortThemeContent.Group
                {
                    FieldName = g.MetaPropertyKey.Serialize(),
                    Order = (int)g.SortOrder,
                    PageBreak = g.PageBreak,
                    PrintInHeader = g.PrintInHeader,
                    PrintSums = g.PrintSums,
                    AdditionalFields = g.AdditionalFields.Select(f => new Contracts.Domain.Themes.SortThemeContent.AdditionalField
                    {
                        FieldName = f.MetaPropertyKey.Serialize()
                    }).ToArray()
                }).ToArray()
            };

            // The returned string covers columns and groups together in one serialized contract
            // object.
            return (new ObjectSerializer()).Serialize(sortThemeContent);
        }

    }
}
