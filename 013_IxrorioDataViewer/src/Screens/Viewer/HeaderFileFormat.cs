/*
 * Defines the single header file format, HDR, whose wildcard pattern is built from the constant
 * header extension. The same HDR entry is returned as both the input and the output format. The
 * dialog filter joins each format's display name and its extensions the same way as the data file
 * formats.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Enumeration;
using Meldemex.Core.Extensions;


namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class HeaderFileFormat : Enumeration<HeaderFileFormat>
    {
		/// <summary>
		/// The pattern is a star and a dot followed by the constant's value, so changing the
		/// constant changes both the filter and the accepted extension.
		/// </summary>
		public readonly static HeaderFileFormat HDR = new HeaderFileFormat(1, "HDR (Field Computer Header Data) files(*.hdr)", ("*.{0}".FormatWith(DataViewerConstants.HeaderFileExt)));

        public HeaderFileFormat(int value, string displayName, params string[] extensions)
            : base(value, displayName)
        {
            FilenameExtensions = extensions;
        }

        public IEnumerable<string> FilenameExtensions { get; private set; }

		public static IEnumerable<HeaderFileFormat> GetOutputFormats()
		{
			return new[] { HeaderFileFormat.HDR };
		}

		public static IEnumerable<HeaderFileFormat> GetInputFormats()
		{
			return new[] { HeaderFileFormat.HDR };
		}

        public static string GetOpenFileDialogFilter(HeaderFileFormat[] formats)
        {
            string[] filters = formats
                .OrderBy(x => x.Value)
                .Select(x => "{0}|{1}".FormatWith(x.DisplayName, x.FilenameExtensions.Join(";")))
                .ToArray();
            return filters.Join("|");
        }
    }
}
