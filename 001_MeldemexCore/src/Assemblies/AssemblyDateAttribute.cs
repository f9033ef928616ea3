/*
 * Assembly-level attribute that holds an optional date: null or empty text leaves Date null, and
 * any other text goes through DateTime.Parse, which throws if it cannot parse it.
 */
using System;

namespace Meldemex.Core.Assemblies
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AssemblyDateAttribute : Attribute
	{
		public DateTime? Date { get; set; }

		public AssemblyDateAttribute()
			: this(string.Empty)
		{
		}

		public AssemblyDateAttribute(string date)
		{
			if (string.IsNullOrEmpty(date) == false)
			{
				Date = DateTime.Parse(date);
			}
		}
	}
}
