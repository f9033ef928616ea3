/*
 * Escapes &, <, > and % as entities, leaving existing &amp;, &gt;, &lt; and &#37; as they are.
 */
using System.Text.RegularExpressions;

namespace Ixrorio.Core.Data
{
    public class XmlSanitizer : IXmlSanitizer
    {
        private readonly Regex single = new Regex("&(?!(amp;|gt;|lt;|#37;))");

        public string Sanitize(string input)
        {
            if (input == null)
                return input;

            // Ampersands go first, so the entities added next are not escaped twice: "a&b<c" gives
            // "a&amp;b&lt;c".
            string output = single.Replace(input, "&amp;");
            output = output.Replace(">", "&gt;").Replace("<", "&lt;").Replace("%", "&#37;");

            return output;
        }
    }
}
