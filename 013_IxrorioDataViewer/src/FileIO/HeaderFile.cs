using System.Collections.Generic;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     Represents a parsed Header.txt file.
    /// </summary>
    public class HeaderFile
    {
        /// <summary>
        ///     The formatted header data from the parsed Header.txt file.
        /// </summary>
        public Dictionary<string, string> HeaderData
        {
            get { return _headerData; }
        }

        private readonly Dictionary<string, string> _headerData = new Dictionary<string, string>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="HeaderFile" /> class.
        /// </summary>
        /// <param name="inputContents">The input contents of the Header.txt file.</param>
        public HeaderFile(string[] inputContents)
        {
            List<KeyValuePair<string, string>> header = new List<KeyValuePair<string, string>>();
            foreach (string line in inputContents)
            {
                // Lines without exactly one '=' are dropped. All spaces are removed from both key
                // and value, so "Site Name = A B" becomes key "SiteName", value "AB".
                ParseHeader(line, header);
            }
            foreach (KeyValuePair<string, string> keyValue in header)
            {
                // The indexer assignment means a repeated key keeps the value from its last line.
                _headerData[keyValue.Key] = keyValue.Value;
            }
        }

        /// <summary>
        ///     Returns the value of the item with the correct header key.
        /// </summary>
        /// <param name="headerKey">The header key.</param>
        /// <returns>The value that corresponds to the header key.</returns>
        public string this[string headerKey]
        {
            get
            {
                // A missing key gives null instead of KeyNotFoundException.
                if (!_headerData.ContainsKey(headerKey))
                {
                    return null;
                }
                return _headerData[headerKey];
            }
            set { _headerData[headerKey] = value; }
        }

        private static void ParseHeader(string line, ICollection<KeyValuePair<string, string>> header)
        {
            string[] split = line.Replace(" ", "").Split('=');
            if (split.Length == 2)
            {
                header.Add(new KeyValuePair<string, string>(split[0], split[1]));
            }
        }
    }
}
