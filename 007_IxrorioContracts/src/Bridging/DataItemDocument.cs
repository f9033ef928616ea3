/*
 * Pairs an in-memory stream with a file format so the two travel together as one document.
 */
using Meldemex.Core.Enumeration;
using Ixrorio.Core.Excel;
using System.IO;

namespace Ixrorio.Contracts.Bridging
{
    public class DataItemDocument
    {
        #region Properties

        public MemoryStream Stream { get; set; }

        public FileFormat Format { get; set; }

        #endregion

        #region Derived Properties

        public bool HasContent
        {
            get
            {
                // True only when Stream is set and Format converts to Enumeration<FileFormat,
                // int>; a null Format makes the cast yield null, so the result is false.
                return this.Stream != null && (this.Format as Enumeration<FileFormat, int>) != null;
            }
        }

        #endregion
    }
}
