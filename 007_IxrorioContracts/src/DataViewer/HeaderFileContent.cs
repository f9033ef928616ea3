/*
 * Holds header key/value data and an optional header file path; each time the path is set, the
 * file name without extension is derived from it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ixrorio.Contracts.DataViewer
{
    public class HeaderFileContent
    {
        public HeaderFileContent()
        {
            HeaderData = new Dictionary<string, string>();
        }

        /// <summary>
        /// Keeps the given dictionary as is, so passing null or an empty one leaves IsLoaded false.
        /// </summary>
        public HeaderFileContent(Dictionary<string, string> headerData)
        {
            HeaderData = headerData;
        }

        private string _headerFilePath;
        public virtual string HeaderFilePath
        {
            get { return _headerFilePath; }
            set
            {
                _headerFilePath = value;
                // HeaderFileName is updated at once, so "data/site.hdr" yields "site". A null or
                // empty path leaves the earlier HeaderFileName in place.
                TryInitializeHeaderFileInfo();
            }
        }
        public virtual string HeaderFileName { get; protected set; }
        public Dictionary<string, string> HeaderData { get; private set; }
        public bool IsLoaded
        {
            get { return HeaderData != null && HeaderData.Any(); }
        }

        private void TryInitializeHeaderFileInfo()
        {
            if (string.IsNullOrEmpty(HeaderFilePath))
            {
                return;
            }
            HeaderFileName = Path.GetFileNameWithoutExtension(HeaderFilePath);
        }
    }
}
