namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     Return codes of ProcessFileResult: the transfer program's exit code 0, or -1 when it
    ///     exited with 0 but wrote errors. Any other value is the program's own error exit code.
    /// </summary>
    public static class ProcessFileResultCode
    {
        public const int Ok = 0;
        public const int Errors = -1;
    }
}
