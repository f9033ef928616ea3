using System.Text;

namespace Ixrorio.Core.Extensions
{
	public static class StringExtensions
	{
		/// <summary>
		/// XORs each input char with the key, cycling through the key. Applying it twice with the
		/// same key restores the input. An empty key throws DivideByZeroException.
		/// </summary>
		public static string XorIt(this string key, string input)
		{
			var builder = new StringBuilder();
			for (var c = 0; c < input.Length; c++)
				builder.Append((char)(input[c] ^ key[c % key.Length]));
			var returnVal = builder.ToString();
			return returnVal;
		}
	}
}
