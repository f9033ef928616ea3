/*
 * Marker attribute with no members, allowed once on an interface and not inherited.
 */
using System;

namespace Ixrorio.Metadata.PropertySources
{
	[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
	public class AbstractTemplatePropertiesAttribute : Attribute
	{
	}
}
