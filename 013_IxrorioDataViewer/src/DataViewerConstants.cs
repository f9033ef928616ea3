namespace Ixrorio.DataViewer
{
    //Holds all the constant values used in the DataViewer application

    public static class DataViewerConstants
    {
        /// <summary>
        /// File extensions are stored without the leading dot.
        /// </summary>
        public static readonly string PickListFileExt = "vls";
        public static readonly string HeaderFileExt = "hdr";
        public static readonly string INSTALLED_XML_RESOURCE_PREFIX = "Installed";
    }
}
