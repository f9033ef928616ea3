/*
 * CSV source exposing its column names and its rows as an enumerable of string-to-string
 * dictionaries.
 */
using System.Collections.Generic;

namespace Ixrorio.Core.Excel {
	public interface ICsvFile  {
		string[] Columns { get; }
		IEnumerable<IDictionary<string, string>> LazyRead();
	}
}
