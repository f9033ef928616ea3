using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Meldemex.Core.Extensions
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

		public static string FormatWith(this string format, params object[] args)
		{
			return string.Format(format, args);
		}

		public static bool IsEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		public static bool IsNotEmpty(this string value)
		{
			return !value.IsEmpty();
		}

		/// <summary>
		/// True when the text holds at least one HTML tag, e.g. "&lt;b&gt;" or "&lt;br/&gt;".
		/// </summary>
		public static bool IsHtml(this string value)
		{
			return value != null && Regex.IsMatch(value, @"</?[a-zA-Z][a-zA-Z0-9]*(\s[^<>]*)?/?>");
		}

		public static bool IsNullOrEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Lower-cases the text and puts an underscore between a letter and a following digit or
		/// capital: CodTron2 gives cod_tron_2.
		/// </summary>
		public static string LowerCaseUnderscore(this string value)
		{
			return Regex.Replace(value, "(?<=[a-z])(?=[A-Z0-9])|(?<=[0-9])(?=[A-Za-z])", "_").ToLowerInvariant();
		}

		public static string ToTitleCase(this string value)
		{
			return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value);
		}

		public static bool NullOrEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// The words of a name written in capitals: TestPointName gives Test, Point, Name.
		/// </summary>
		public static string[] SplitOnCapitalLetters(this string value)
		{
			return Regex.Split(value, "(?<=[a-z0-9])(?=[A-Z])");
		}
	}
}
