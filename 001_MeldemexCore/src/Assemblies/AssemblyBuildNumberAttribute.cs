/*
 * Assembly-level attribute that carries a build number string; with no argument it stores an empty
 * string.
 */
using System;

namespace Meldemex.Core.Assemblies
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AssemblyBuildNumberAttribute : Attribute
	{
		public string BuildNumber { get; set; }

		public AssemblyBuildNumberAttribute()
			: this(string.Empty)
		{
		}

		public AssemblyBuildNumberAttribute(string buildNumber)
		{
			BuildNumber = buildNumber;
		}
	}
}
