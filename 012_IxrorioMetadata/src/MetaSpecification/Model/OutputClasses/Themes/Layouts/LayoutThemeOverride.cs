/*
 * Holds an override of a layout theme. It has the same ordered LayoutContent columns and theme
 * fields as an addition, plus an IsOverride flag and methods to add, insert and clear columns.
 * CloneWith derives a new override for another id and mode whose first column is the given
 * property key, and it leaves this instance unchanged.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class LayoutThemeOverride : IAggregateRoot
    {
        private readonly List<LayoutContent> _columns = new List<LayoutContent>();

        public virtual System.Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual System.Guid? UserProfileId { get; set; }

        public virtual System.Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual PaperSettings Settings { get; set; }
        public virtual string SerializedSettings { get; protected set; }
        public virtual void SetSerializedSettings(string settings)
        {
            SerializedSettings = settings;
        }

        public virtual LayoutContent[] Content
        {
            get
            {
                // Returns a copy; CloneWith relies on this to give the clone its own column list.
                return _columns.ToArray();
            }
            // Clears first, so assigning replaces the column list, as in LayoutThemeAddition.
            set
            {
                _columns.Clear();
                _columns.AddRange(value);
            }
        }

        public virtual string SerializedContent { get; protected set; }
        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        public virtual void AddProperty(LayoutContent item)
        {
            _columns.Add(item);
        }

        public virtual void InsertProperty(int index, LayoutContent item)
        {
            // index must lie between 0 and the column count, or List.Insert throws
            // ArgumentOutOfRangeException.
            _columns.Insert(index, item);
        }

        public virtual void AddProperties(LayoutContent[] content)
        {
            _columns.AddRange(content);
        }

        public virtual void ClearContent()
        {
            _columns.Clear();
        }

        public virtual LayoutThemeOverride CloneWith(System.Guid id, BasedOnMode basedOnMode, MetaPropertyKey metaProperyKey)
        {
            // Content = Content copies the column array into the clone's own list, but the
            // LayoutContent objects themselves are shared with this instance. UserProfileId,
            // IsOverride and the two serialized strings are not copied and keep their defaults.
            var clone = new LayoutThemeOverride
            {
                Id = id,
                BasedOnMode = basedOnMode,
                Name = Name,
                FacilitySpecificOutputId = FacilitySpecificOutputId,
                Content = Content,
                ThemeAccessLevel = ThemeAccessLevel,
                IsInstalled = IsInstalled,
                ThemeType = ThemeType,
                Settings = Settings
            };

            // Inserting at 0 puts the key first: columns [A, B, C] become [K, A, B, C] in the
            // clone, while this instance keeps [A, B, C].
            clone.InsertProperty(0, new LayoutContent { PropertyKey = metaProperyKey.ToToken() });
            return clone;
        }        
    }
}
