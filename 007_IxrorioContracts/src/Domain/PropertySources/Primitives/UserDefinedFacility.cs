using System;

namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    /// <summary>
    /// This primatives holds all the data required to create a facility.
    /// </summary>
    public class UserDefinedFacility
    {
        /// <summary>
        /// Nullable, so an unsaved facility has no id.
        /// </summary>
        public virtual Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public virtual string Name { get; set; }

        /// <summary>
        /// Gets or sets the name of the long.
        /// </summary>
        /// <value>
        /// The name of the long.
        /// </value>
        public virtual string LongName { get; set; }

        /// <summary>
        /// Gets or sets the name of the short.
        /// </summary>
        /// <value>
        /// The name of the short.
        /// </value>
        public virtual string ShortName { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public virtual string Code { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is routable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is routable; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsRoutable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is schedulable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is schedulable; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsSchedulable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sendable to field computer.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is sendable to field computer; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsSendableToFieldComputer { get; set; }

        /// <summary>
        /// Determines the order of facilities in the menu.
        /// </summary>
        public virtual int Order { get; set; }

        /// <summary>
        /// Determines if onsultant will save the new facility. New means it has not previously been installed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is new; otherwise, <c>false</c>.
        /// </value>
        public bool IsNew { get; set; }

        /// <summary>
        /// Determines if the module has been installed even once.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is new; otherwise, <c>false</c>.
        /// </value>
        public bool IsInstalled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is range data.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is range data; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsRangeData { get; set; }

        /// <summary>
        /// Leaves every member at its default: null strings, false flags, Order 0 and Id null.
        /// </summary>
        public UserDefinedFacility()
        {
        }

        /// <summary>
        /// Sets names, code, routing, scheduling and order. IsRangeData, IsSendableToFieldComputer,
        /// IsNew and IsInstalled all stay false, and Id stays null.
        /// </summary>
        public UserDefinedFacility(string name,
                                     string longName,
                                     string shortName,
                                     string code,
                                     bool isRoutable,
                                     bool isSchedulable,
                                     int order)
        {
            Name = name;
            LongName = longName;
            ShortName = shortName;
            Code = code;
            IsRoutable = isRoutable;
            IsSchedulable = isSchedulable;
            this.Order = order;
        }

        /// <summary>
        /// The same as the shorter overload, but it also sets IsRangeData.
        /// IsSendableToFieldComputer, IsNew and IsInstalled remain false.
        /// </summary>
        public UserDefinedFacility(string name,
                                     string longName,
                                     string shortName,
                                     string code,
                                     bool isRoutable,
                                     bool isSchedulable,
                                     bool isRangeData,
                                     int order)
        {
            Name = name;
            LongName = longName;
            ShortName = shortName;
            Code = code;
            IsRoutable = isRoutable;
            IsSchedulable = isSchedulable;
            this.IsRangeData = isRangeData;
            this.Order = order;
        }
    }
}
