/*
 * Holds one attribute layout theme that is handed to callers: its identity, owner, access level
 * and flags, plus its ordered attribute list. The list is kept private and only exposed through
 * array copies.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public class AttributeLayoutTheme : IAggregateRoot
    {
        /// <summary>
        /// Backing store for Attributes; it is never replaced, only cleared and refilled.
        /// </summary>
        private readonly List<PropertyCustomizationAttribute> _columns = new List<PropertyCustomizationAttribute>();

        public virtual Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }

        public virtual PropertyCustomizationAttribute[] Attributes
        {
            // Returns a new array each call, so editing the returned array does not change the
            // theme.
            get { return _columns.ToArray(); }
            set
            {
                // Clearing first means the setter replaces the list rather than appending.
                // AddRange throws ArgumentNullException when given null.
                _columns.Clear();
                _columns.AddRange(value);
            }
        }
    }
}
