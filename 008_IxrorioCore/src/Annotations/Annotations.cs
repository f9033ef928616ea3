/*
 * Declares attributes that only mark code and carry no behaviour of their own. Each one at most
 * stores its constructor arguments in read-only properties, and its AttributeUsage fixes where it
 * may be placed, whether it may repeat and whether it is inherited. Their meaning comes from
 * whatever reads the metadata. Two of them derive from PathReferenceAttribute, so a search for
 * that base type also finds them.
 */
using System;

namespace Ixrorio.Core.Annotations
{
	/// <summary>
	/// Names, by its parameter name, the parameter of the marked constructor or method that holds
	/// the format string.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class StringFormatMethodAttribute : Attribute
	{
		public StringFormatMethodAttribute(string formatParameterName) { FormatParameterName = formatParameterName; }

		/// <summary>
		/// The private setter means the name is fixed once the attribute is constructed.
		/// </summary>
		public string FormatParameterName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public sealed class InvokerParameterNameAttribute : Attribute { public InvokerParameterNameAttribute() { } }

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizationRequiredAttribute : Attribute
	{
		/// <summary>
		/// Chains to the bool constructor with true, so a bare [LocalizationRequired] reports
		/// Required as true.
		/// </summary>
		public LocalizationRequiredAttribute() : this(true) { }

		public LocalizationRequiredAttribute(bool required) { Required = required; }

		public bool Required { get; private set; }
	}

	/// <summary>
	/// This attribute is applied to itself with typeof(Attribute). AllowMultiple lets one class
	/// list several required base types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true), BaseTypeRequired(typeof (Attribute))]
	public sealed class BaseTypeRequiredAttribute : Attribute
	{
		public BaseTypeRequiredAttribute([NotNull] Type baseType) { BaseType = baseType; }

		[NotNull]
		public Type BaseType { get; private set; }
	}

	/// <summary>
	/// InstantHandleAttribute and PureAttribute are pure markers: they have no members, so only
	/// their presence on an element matters.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class InstantHandleAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
	public sealed class PureAttribute : Attribute { }

	/// <summary>
	/// The location-format attributes sit at assembly level, and AllowMultiple lets several formats
	/// be declared. Their constructors do not store the format in a property, so it can be read
	/// back only from the attribute's recorded constructor arguments.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute
	{
		public AspMvcAreaMasterLocationFormatAttribute(string format) { }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
	{
		public AspMvcAreaPartialViewLocationFormatAttribute(string format) { }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
	{
		public AspMvcAreaViewLocationFormatAttribute(string format) { }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcMasterLocationFormatAttribute : Attribute
	{
		public AspMvcMasterLocationFormatAttribute(string format) { }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute
	{
		public AspMvcPartialViewLocationFormatAttribute(string format) { }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcViewLocationFormatAttribute : Attribute { public AspMvcViewLocationFormatAttribute(string format) { } }

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcMasterAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcModelTypeAttribute : Attribute { }

	/// <summary>
	/// Uses PathReferenceAttribute's parameterless constructor through its implicit default
	/// constructor, so BasePath stays null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute { }

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
	public sealed class AspMvcSupressViewErrorAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcDisplayTemplateAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcEditorTemplateAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcTemplateAttribute : Attribute { }

	/// <summary>
	/// Like AspMvcPartialViewAttribute, this inherits from PathReferenceAttribute with BasePath
	/// left null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcViewAttribute : PathReferenceAttribute { }

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
	public sealed class AspMvcActionSelectorAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
	public sealed class RazorSectionAttribute : Attribute { }

	/// <summary>
	/// Marks an element whose value must never be null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public sealed class NotNullAttribute : Attribute { }

	/// <summary>
	/// Marks a string parameter or property that holds a path, relative to BasePath when one is given.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
	public class PathReferenceAttribute : Attribute
	{
		/// <summary>
		/// Leaves BasePath null, which means the path has no base path.
		/// </summary>
		public PathReferenceAttribute() { }

		/// <summary>
		/// The basePath parameter is itself marked with [PathReference], so the base path is
		/// flagged as a path too.
		/// </summary>
		public PathReferenceAttribute([PathReference] string basePath) { BasePath = basePath; }

		public string BasePath { get; private set; }
	}
}
