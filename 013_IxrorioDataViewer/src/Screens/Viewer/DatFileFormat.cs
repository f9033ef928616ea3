/*
 * Defines the data file formats the viewer recognises, each with a numeric value, a display name
 * and its wildcard extensions. It also builds file dialog filter strings and resolves a format
 * from a file name's extension. Only DAT is offered as input and only DVA as output. HIST can be
 * resolved from a file name but is in neither list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Enumeration;
using Meldemex.Core.Extensions;
using Ixrorio.Core;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DatFileFormat : Enumeration<DatFileFormat>
    {
		public static readonly DatFileFormat DAT = new DatFileFormat(1, "DAT (Field Computer Data) files(*.dat)", "*.dat");
		public static readonly DatFileFormat DVA = new DatFileFormat(2, "DVA (Data viewer) files(*.dva)", "*.dva");
		public static readonly DatFileFormat HIST = new DatFileFormat(3, "HIST (Field Computer History) files(*.hist)", "*.hist");
	
		public DatFileFormat(int value, string displayName, params string[] extensions)
            : base(value, displayName)
        {
            FilenameExtensions = extensions;
        }

        public IEnumerable<string> FilenameExtensions { get; private set; }

		public static IEnumerable<DatFileFormat> GetOutputFormats()
		{
			return new[] { DatFileFormat.DVA };
		}

		public static IEnumerable<DatFileFormat> GetInputFormats()
		{
			return new[] { DatFileFormat.DAT };
		}

        /// <summary>
        /// Orders the formats by Value and writes each as a display name, a bar and its extensions
        /// joined by semicolons. The pairs are then joined with bars, e.g. DAT then DVA gives the
        /// DAT label, a bar, *.dat, a bar, the DVA label, a bar, then *.dva.
        /// </summary>
        public static string GetOpenFileDialogFilter(DatFileFormat[] formats)
        {
            string[] filters = formats
                .OrderBy(x => x.Value)
                .Select(x => "{0}|{1}".FormatWith(x.DisplayName, x.FilenameExtensions.Join(";")))
                .ToArray();
            return filters.Join("|");
        }

	    /// <summary>
	    /// Returns null for a null or empty name but throws IxrorioException for an unknown extension,
	    /// e.g. "survey.txt" gives "File format txt cannot be resolved.".
	    /// </summary>
	    public static DatFileFormat FromFileName(string filename)
	    {
		    if (string.IsNullOrEmpty(filename))
		    {
			    return null;
		    }
		    // The extension is lowercased and stripped of its dot, so A.DAT gives dat. A name
		    // without an extension gives an empty string and falls to the throwing default case.
		    var extension = (new System.IO.FileInfo(filename)).Extension.ToLower().Replace(".", "");

		    switch (extension)
		    {
				case "dat":
					return DAT;
				case "dva":
					return DVA;
				case "hist":
					return HIST;
				default:
					throw new IxrorioException("File format {0} cannot be resolved.".FormatWith(extension));
		    }
	    }
    }
}
