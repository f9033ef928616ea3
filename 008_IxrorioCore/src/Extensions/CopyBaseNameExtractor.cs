/*
 * Strips a trailing "-Copy" suffix, with up to four digits, from a name to get its base name.
 */
using System.Text.RegularExpressions;

namespace Ixrorio.Core.Extensions
{

	public class CopyBaseNameExtractor : ICopyBaseNameExtractor
	{
		public string GetBaseName(string sourceName)
		{
			// Greedy (.+) keeps earlier suffixes: "A-Copy-Copy2" gives "A-Copy", and "A-Copy12345"
			// has too many digits, so it comes back unchanged.
			var re = new Regex(@"(.+)-Copy\d{0,4}$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
			var match = re.Match(sourceName);
			if (match.Success)
			{
				if (match.Groups.Count < 2) throw new IxrorioException("Regex error in GetBaseName for: " + sourceName);
				var result = match.Groups[1].Value;
				return result;
			}
			return sourceName;
		}
	}

}
