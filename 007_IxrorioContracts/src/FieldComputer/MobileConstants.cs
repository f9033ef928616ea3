/*
 * Fixed relative paths and file extensions for survey data on an Android device. The Ps and CI
 * folders sit under the base data path, and the completed folder sits under Ps.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class MobileConstants
	{
		public static string AndroidDataFilePath => "Android/data/com.mibenex.aim/files";
		public static string AndroidDataFilePsPath => "Android/data/com.mibenex.aim/files/Ps";
		public static string AndroidDataFilePsCompletedPath => "Android/data/com.mibenex.aim/files/Ps/completed";
		public static string AndroidDataFileCiPath => "Android/data/com.mibenex.aim/files/CI";
		/// <summary>
		/// Extensions carry no leading dot.
		/// </summary>
		public static string CiFileExt => "svy";
		public static string PsFileExt => "psx";
		public static string PsHdrExt => "psh";
		public static string PsSpecExt => "pss";
		public static string DefaultWorkEventName => "Maintenance";
	}
}
