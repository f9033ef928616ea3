namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     Provides a result for when other classes call command line executables for file interactions.
    /// </summary>
    public class ProcessFileResult
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ProcessFileResult" /> class.
        /// </summary>
        /// <param name="returnCode">The return code.</param>
        /// <param name="output">The output.</param>
        public ProcessFileResult(int returnCode, string output)
        {
            // ReturnCode is the process exit code, or -1 when the process exited 0 but stderr was
            // flagged. Output holds stdout and stderr lines interleaved.
            ReturnCode = returnCode;
            Output = output;
        }

        /// <summary>
        ///     Gets the return code.
        /// </summary>
        /// <value>
        ///     The return code.
        /// </value>
        public int ReturnCode { get; private set; }

        /// <summary>
        ///     Gets the output from the running the process..
        /// </summary>
        /// <value>
        ///     The output.
        /// </value>
        public string Output { get; private set; }
    }
}
