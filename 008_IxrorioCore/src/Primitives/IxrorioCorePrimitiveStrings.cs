/*
 * Checks whether text has the "Table.Column" form and turns such text into a MetaPropertyKey.
 */
using System;

namespace Ixrorio.Core.Primitives
{
	public static class IxrorioCorePrimitiveStrings
	{
		/// <summary>
		/// "Orders.Total" passes; "a.b.c", ".a", "a." and "a b.c" fail. Null input throws at
		/// Contains.
		/// </summary>
		public static bool IsMpkFormat(string tableAndColumnName)
		{
			if (!tableAndColumnName.Contains(".")) return false;

			//must have exactly one period
			if (tableAndColumnName.IndexOf(".", StringComparison.Ordinal) != tableAndColumnName.LastIndexOf(".", StringComparison.Ordinal))
				return false;

			//does not end with dot
			if (tableAndColumnName.EndsWith(".")) return false;
			//does not start with dot
			if (tableAndColumnName.StartsWith(".")) return false;
			//no spaces
			if (tableAndColumnName.Contains(" ")) return false;

			return true;
		}

		public static MetaPropertyKey ToMetaPropertyKey(string tableAndColumnName)
		{
			// Invalid text gives null rather than an exception, so callers must check for it.
			if (!IsMpkFormat(tableAndColumnName)) return null;
			var parentKey = tableAndColumnName.Split('.')[0];
			var propertyName = tableAndColumnName.Split('.')[1];
			return new MetaPropertyKey(new MetaParentKey(parentKey), propertyName);
		}
	}
}
