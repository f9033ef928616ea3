/*
 * Holds a layout theme as an ordered list of LayoutContent columns, together with its identity,
 * owner, mode and paper settings. Columns live in a private list and are exposed only as copied
 * arrays. The serialized forms of settings and content are strings set only through their Set
 * methods, and nothing shown keeps them in step with Settings or Content.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class LayoutThemeAddition : IAggregateRoot
    {
        /// <summary>
        /// Single backing store for both Content and AddProperties; it is never replaced, only
        /// cleared and refilled.
        /// </summary>
        private readonly List<LayoutContent> _columns = new List<LayoutContent>();
        
        public virtual System.Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual System.Guid? UserProfileId { get; set; }

        public virtual System.Guid FacilitySpecificOutputId { get; set; }
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual PaperSettings Settings { get; set; }
        public virtual string SerializedSettings { get; protected set; }
        public virtual void SetSerializedSettings(string settings)
        {
            SerializedSettings = settings;
        }

        public virtual string SerializedContent { get; protected set; }
        public virtual LayoutContent[] Content
        {
            get
            {
                // ToArray returns a fresh copy, so changing the returned array does not change the
                // stored columns.
                return _columns.ToArray();
            }
            // Replaces rather than appends: assigning two arrays of 3 columns leaves 3 columns. A
            // null value throws.
            set
            {
                _columns.Clear();
                _columns.AddRange(value);
            }
        }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        /// <summary>
        /// Appends in order after any existing columns.
        /// </summary>
        public virtual void AddProperties(LayoutContent[] content)
        {
            // A null array throws ArgumentNullException.
            _columns.AddRange(content);
        }        
    }
}
