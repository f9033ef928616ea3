namespace Ixrorio.Core.Data
{
    /// <summary>
    /// Doubles single quotes so text can sit inside a quoted SQL string literal; null input throws.
    /// </summary>
    public class TextSanitizer : ITextSanitizer
    {
        /// <summary>
        /// 'Sanitize' this string, so I can write it to DB via my own query and not incur
        /// any problems due to the content of the text
        /// </summary>
        public string Sanitize(string input)
        {
            string output = input.Replace("'", "''");

            return output;
        }
    }
}
