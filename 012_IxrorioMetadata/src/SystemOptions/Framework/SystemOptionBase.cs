/*
 * Abstract base for typed options. It holds a current Value that starts as the subclass's
 * DefaultValue, and it exposes the option's metadata through virtual properties that subclasses
 * override with constants. Value and IsPrivate have private setters, so they change only through
 * the explicit ISetSystemOption members, which the loader calls while layering stored settings
 * over defaults. The three attributes below are placed on concrete option classes. The loader
 * reads the default-scope attribute to decide privacy when no global setting exists for an option.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	/// <summary>
	/// Base class for system options.
	/// </summary>
	/// <typeparam name="T">The type of the option value.</typeparam>
	public abstract class SystemOptionBase<T> : ISystemOption<T>, ISystemOption, ISetSystemOption
	{


		/// <summary>
		/// DefaultValue and MaxLength are virtual calls made before any subclass constructor body
		/// runs, so their overrides must not depend on state that a subclass constructor sets.
		/// </summary>
		protected SystemOptionBase()
		{
			Value = DefaultValue;
			Dependencies = new Type[0];
			MaskType = "None";
			// With MaxLength 20 the mask becomes ".{0,20}". With the default of 0 it becomes ".*",
			// which sets no length limit.
			EditMask = MaxLength == 0 ? ".*" : ".{0," + MaxLength + "}";
		}

		/// <summary>
		/// The unique guid identifying the option. 
		/// </summary>
		/// <value>The unique identifier of the option.</value>
		public abstract Guid Id { get; }

		public bool IsPrivate { get; private set; }

		public virtual bool IsRequired
		{
			get { return false; }
		}

		public virtual string Caption { get; private set; }

		public virtual bool IsEnabled { get; set; }

		public virtual Type[] Dependencies { get; private set; }

		public virtual Func<object[], bool> IsVisible
		{
			// By default the option is visible whatever dependency values are passed in.
			get { return objects => true; }
		}

		object ISystemOption.Value
		{
			get { return Value; }
		}

		public virtual string NullText
		{
			get { return null; }
		}

		public virtual string SortText
		{
			// Defaults to Caption, so options that share a caption prefix sort together unless
			// they override this.
			get { return Caption; }
		}

		public T Value { get; private set; }

		public abstract string Version7Constant { get; }

		public virtual int MaxLength
		{
			get { return 0; }
		}

		public virtual string EditMask { get; set; }

		public abstract T DefaultValue { get; }

		public virtual bool IsActive
		{
			get { return true; }
		}


		public virtual string MaskType { get; set; }

		public Type OptionType
		{
			get { return typeof (T); }
		}

		object ISystemOption.DefaultValue
		{
			get { return DefaultValue; }
		}

		/// <summary>
		/// Skips the assignment when both values are null or when the current value equals the new
		/// one. Otherwise the cast to T throws if the incoming object is of another type, or if it
		/// is null and T is a value type.
		/// </summary>
		void ISetSystemOption.SetValue(object value)
		{
			if (Value == null && value == null)
				return;
			if (Value != null && Value.Equals(value))
				return;
			Value = (T) value;
		}

		void ISetSystemOption.SetIsPrivate(bool value)
		{
			IsPrivate = value;
		}

		public override string ToString()
		{
			// For example, a Level1 instance holding "ROW" gives "Level1:ROW".
			return "{0}:{1}".FormatWith(GetType().Name, Value);
		}
	}


	/// <summary>
	/// Gives the category, the group and the order of the option within that group. Order defaults
	/// to 0.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class SystemOptionCategoryAttribute : Attribute
	{
		public SystemOptionCategoryAttribute(SystemOptionCategory category, SystemOptionGroup optionGroup, int order = 0)
		{
			Group = optionGroup;
			Category = category;
			Order = order;
		}

		public SystemOptionCategory Category { get; private set; }
		public SystemOptionGroup Group { get; private set; }
		public int Order { get; private set; }
	}

	/// <summary>
	/// The loader marks an option private when no global setting exists and this attribute's
	/// DefaultScope is Private.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class SystemOptionDefaultScopeAttribute : Attribute
	{
		public SystemOptionDefaultScopeAttribute(SystemOptionScope defaultScope)
		{
			DefaultScope = defaultScope;
		}

		public SystemOptionScope DefaultScope { get; private set; }
		public bool IsAdminScope { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class SystemOptionDefaultEditorAttribute : Attribute
	{
		public SystemOptionDefaultEditorAttribute(SystemOptionEditorType editorType)
		{
			EditorType = editorType;
		}

		public SystemOptionEditorType EditorType { get; private set; }
	}
}
