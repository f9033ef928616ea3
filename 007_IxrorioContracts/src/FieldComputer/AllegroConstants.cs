/*
 * Fixed backslash-rooted folder paths for two kinds of data, each ending in a separator so a file
 * name can be appended directly.
 */
namespace Ixrorio.Contracts.FieldComputer
{
    public class  AllegroConstants
    {
        public static string AllegroPsDataFolder
        {
            get { return @"\C_Drive\BTS\PsData\"; }
        }

        public static string AllegroCiDataFolder
        {
            get { return @"\C_Drive\BTS\CiData\"; }
        }

        /// <summary>
        /// The Qx pair uses a shorter root than the pair above.
        /// </summary>
        public static string AllegroQxPsDataFolder
        {
            get { return @"\AI\PsData\"; }
        }

        public static string AllegroQxCiDataFolder
        {
            get { return @"\AI\CiData\"; }
        }


    }

}
