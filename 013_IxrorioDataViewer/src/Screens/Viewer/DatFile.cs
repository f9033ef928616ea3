/*
 * Holds the display name, paths and selection flag of one data file entry.
 */
namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DatFile
    {
		 public string DisplayName { get; set; }

		 public string DestinationPath { get; set; }

		 public string Path { get; set; }

		 public bool IsSelected { get; set; }
	}
}
