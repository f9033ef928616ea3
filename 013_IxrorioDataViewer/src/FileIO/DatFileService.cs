using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Ixrorio.Core;
using Ixrorio.Core.IO;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     File import service.
    /// </summary>
    public class DatFileService : IDatFileService
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IPathLocator _pathLocator;

        /// <summary>
        ///     CeFileXfer external executable.
        /// </summary>
        public const string CeFileXferExe = "CeFileXfer.exe";
        
        /// <summary>
        ///     Initializes a new instance of the <see cref="DatFileService" /> class.
        /// </summary>
        public DatFileService(ILocalizedStrings localizedStrings, IPathLocator pathLocator)
        {
            _localizedStrings = localizedStrings;
            _pathLocator = pathLocator;
        }

        /// <summary>
        ///     Allegro Psds data folder.
        /// </summary>
        public static string AllegroPsDataFolder
        {
            // Both folder paths are paths on the handheld, as passed to CeFileXfer, not paths on
            // the local disk.
            get { return "\\C_Drive\\BTS\\PsData\\"; }
        }

        /// <summary>
        ///     Allegro CI data folder.
        /// </summary>
        public static string AllegroCiDataFolder
        {
            get { return @"\C_Drive\BTS\CiData\"; }
        }

        /// <summary>
        ///     Temp file that CeFileXfer writes to and we read when reviewing which files to retreive from Allegro
        /// </summary>
        /// <returns>The temporary file name of the CE Files.</returns>
        public string AllegroTempFileListFile()
        {
            return Path.Combine(SystemPath.GetTempPath(), "tmp_CE_Files_tmp_042.txt");
        }
        
        /// <summary>
        ///     Reads the lines of a '*.' file and returns an array of the strings read from that file.
        /// </summary>
        /// <param name="filePath">The files directory.</param>
        /// <returns>The lines read from a file.</returns>
        /// <exception cref="AiException">Thrown if the file does not exist.</exception>
        public System.Collections.Generic.IEnumerable<string> Read(string filePath)
        {
            // The existence check runs only when enumeration starts, since this is an iterator;
            // calling Read alone neither throws nor opens the file.
            if (!SystemFile.Exists(filePath))
            {
                throw new AiException("Failed to locate file at '{0}'", filePath);
            }

            using (StreamReader file = new StreamReader(filePath, Constants.FieldComputerOutputFileEncoding))
            {
                // Peek returning -1 marks end of stream. The reader stays open until the caller
                // finishes or disposes the enumeration.
                while (file.Peek() >= 0)
                {
                    yield return file.ReadLine();
                }
            }
        }

        /// <summary>
        ///     Calls CeFileXfer.exe to list the files on Allegro that match the search string.
        /// </summary>
        /// <param name="searchString">search string used to find the files to list.</param>
        /// <param name="outputFileName">The file name that contains the list of files.</param>
        /// <returns>The result of the process work to be completed.</returns>
        public ProcessFileResult ListFilesOnAllegro(string searchString, string outputFileName = "")
        {
            StringBuilder output = new StringBuilder();
            int result = Run(
                s => WriteStdOut(s, output),
                null,
                CeFileXferExe,
                ListFileArgs(searchString, outputFileName));

            return new ProcessFileResult(result, output.ToString());
        }

        /// <summary>
        ///     Arguments to list the files from Allegro using CeFileXfer.
        /// </summary>
        public string[] ListFileArgs(string searchString, string outputFileName = "")
        {
            // CeFileXfer takes the search and output file as a single "-L" argument joined by a
            // comma. With the default output name, the result ends with a trailing comma, e.g.
            // "-L*.dat,".
            return new[] { "-L{0},{1}".FormatWith(searchString, outputFileName) };
        }

        /// <summary>
        ///     Calls CeFileXfer.exe to receive a file from Allegro and save it to the destination.
        /// </summary>
        /// <param name="pathAndFileName">The path and file name.</param>
        /// <param name="destinationName">Name of the destination.</param>
        /// <returns>The result of the process work to be completed.</returns>
        public ProcessFileResult ReceiveFileFromAllegroToDestination(string pathAndFileName, string destinationName = "")
        {
            StringBuilder output = new StringBuilder();
            int result = Run(
                s => WriteStdOut(s, output),
                null,
                CeFileXferExe,
                ReceiveFileToDestinationArgs(pathAndFileName, destinationName));

            return new ProcessFileResult(result, output.ToString());
        }

        /// <summary>
        ///     Arguments to receive a file from Allegro and send it to a destination using CeFileXfer.
        /// </summary>
        public string[] ReceiveFileToDestinationArgs(string pathAndFileName, string destinationName = "")
        {
            // Same single-argument form, e.g. "-r\C_Drive\BTS\PsData\a.dat,C:\out\a.dat".
            return new[] { "-r{0},{1}".FormatWith(pathAndFileName, destinationName) };
        }

        /// <summary>
        ///     Call CeFileXfer with an file containing a list of file names to receive.
        /// </summary>
        /// <param name="pathAndFileName">The path and file name.</param>
        /// <returns>The result of the process work to be completed.</returns>
        public ProcessFileResult ReceiveFilesInListFromAllegro(string pathAndFileName)
        {
            StringBuilder output = new StringBuilder();
            int result = Run(
                s => WriteStdOut(s, output),
                null,
                CeFileXferExe,
                ReceiveFilesListedInFileNameArgs(pathAndFileName));

            return new ProcessFileResult(result, output.ToString());
        }

        /// <summary>
        ///     Arguments to receive a list of files from Allegro using CeFileXfer.
        /// </summary>
        public string[] ReceiveFilesListedInFileNameArgs(string pathAndFileName)
        {
            // "@" marks the path as a file that lists the names to receive.
            return new[] { "-r@{0}".FormatWith(pathAndFileName) };
        }

        /// <summary>
        ///     Writes the provided contents into the provided output directory.
        /// </summary>
        /// <param name="pathAndFileName">The Path and File name to save the file.</param>
        /// <param name="outputFileContents">The output file contents.</param>
        /// <param name="fileEncoding">File encoding.</param>
        /// <returns>The result of the write process.</returns>
        /// <exception cref="UnauthorizedAccessException">Unauthorized Access Exception</exception>
        /// <exception cref="DirectoryNotFoundException">Directory not found exception</exception>
        /// <exception cref="PathTooLongException">Path too long exception</exception>
        /// <exception cref="IOException">General file/input output io exceptions</exception>
        /// <exception cref="SecurityException">General file system security exceptions</exception>
        /// <exception cref="Exception">General exception's</exception>
        public WriteFileResult WriteFile(string pathAndFileName, string outputFileContents, Encoding fileEncoding = null)
        {
            fileEncoding = fileEncoding ?? Constants.FieldComputerOutputFileEncoding;

            try
            {
                // Check if the destinationused to save a file does not exist and create it if it does not.  This allows
                // the converter to be able to save to dat files to multiple folders
                // First get the file location of the file and store in variable, the use that to get the directory path
                var outputFile = Path.GetFullPath(pathAndFileName);                
                // Strips the file name from the full path to get its folder. Replace removes every
                // occurrence, so a folder whose name contains the file name is altered too.
                var directory = outputFile.Replace(Path.GetFileName(pathAndFileName) ?? string.Empty, string.Empty);

                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // File.Create truncates an existing file. WriteLine adds a newline after the
                // contents.
                using (StreamWriter file = new StreamWriter(File.Create(pathAndFileName), fileEncoding))
                {
                    file.WriteLine(outputFileContents);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Known IO failures become a localized message returned in the result instead of
                // an exception, so callers must check the result and not only catch.
                return new WriteFileResult(_localizedStrings["unauthorized_access_exception"].FormatWith(pathAndFileName));
            }
            catch (DirectoryNotFoundException)
            {
                return new WriteFileResult(_localizedStrings["directory_not_found_eception"].FormatWith(pathAndFileName));
            }
            catch (PathTooLongException)
            {
                return new WriteFileResult(_localizedStrings["path_too_long_exception"].FormatWith(pathAndFileName));
            }
            catch (IOException)
            {
                return new WriteFileResult(_localizedStrings["io_exception"].FormatWith(pathAndFileName));
            }
            catch (SecurityException)
            {
                return new WriteFileResult(_localizedStrings["security_exception"].FormatWith(pathAndFileName));
            }
            catch (Exception exception)
            {
                return new WriteFileResult(exception.Message);
            }

            return WriteFileResult.Successful;
        }

        private static void WriteStdOut(string output, StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine(output);
        }

        /// <summary>
        ///     Runs the specified file using the provided output.
        /// </summary>
        /// <param name="output">The output.</param>
        /// <param name="input">The input.</param>
        /// <param name="exe">The executable path.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>The exit code of the process, or -1 if it wrote errors but exited with 0.</returns>
        /// <exception cref="FileNotFoundException">Thrown if the file to execute could not be found.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="output"/> must be provided.</exception>
        public int Run(Action<string> output, TextReader input, string exe, params string[] args)
        {
            if (string.IsNullOrEmpty(exe))
            {
                throw new FileNotFoundException();
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            int returnCode;
            using (
                Process process = Process.Start(new ProcessStartInfo(exe)
                {
                    // must be false for a read from the process
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    RedirectStandardInput = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    WorkingDirectory = Environment.CurrentDirectory,
                    FileName = _pathLocator.FindPath(exe, "External"),
                    Arguments = EscapeArguments(args)
                }))
            {
                using (ManualResetEvent mreOut = new ManualResetEvent(false))
                {
                    using (ManualResetEvent mreErr = new ManualResetEvent(false))
                    {
                        bool errorReceived = false;

                        // A null Data marks end of stream; the wait handles let the method wait
                        // until all output has been delivered, since WaitForExit alone can return
                        // before the last async lines.
                        process.OutputDataReceived += (o, e) =>
                        {
                            if (e.Data == null)
                            {
                                mreOut.Set();
                            }
                            else
                            {
                                output.Invoke(e.Data);
                            }
                        };
                        process.BeginOutputReadLine();

                        process.ErrorDataReceived += (o, e) =>
                        {
                            if (e.Data == null)
                            {
                                mreErr.Set();
                            }
                            else
                            {
                                output.Invoke(e.Data);
                                errorReceived = true;
                            }
                        };

                        process.BeginErrorReadLine();

                        if (input != null)
                        {
                            string inputLine;
                            while ((inputLine = input.ReadLine()) != null)
                            {
                                process.StandardInput.WriteLine(inputLine);
                            }
                        }
                        // Closing stdin signals end of input, so a child that reads input is not
                        // left waiting.
                        process.StandardInput.Close();
                        process.WaitForExit();

                        mreOut.WaitOne();
                        mreErr.WaitOne();
                        // An exit code of 0 is reported as -1 when errorReceived is set; any other
                        // exit code is returned unchanged.
                        returnCode = errorReceived && process.ExitCode == 0 ? -1 : process.ExitCode;
                    }
                }
            }

            return returnCode;
        }

        private static string EscapeArguments(params string[] args)
        {
            StringBuilder arguments = new StringBuilder();
            // NUL, LF and CR cannot be carried inside a Windows command-line argument, so they are
            // rejected rather than escaped.
            var invalidChar = new Regex("[\x00\x0a\x0d]");//these can not be escaped
            var needsQuotes = new Regex(@"\s|""");//contains whitespace or a quote character
            var escapeQuote = new Regex(@"(\\*)(""|$)");//one or more '\' followed with a quote or end of string
            for (int carg = 0; args != null && carg < args.Length; carg++)
            {
                if (args[carg] == null)
                {
                    throw new ArgumentNullException("args[" + carg + "]");
                }
                if (invalidChar.IsMatch(args[carg]))
                {
                    throw new ArgumentOutOfRangeException("args[" + carg + "]");
                }
                // An empty argument is written as "" so it still counts as an argument.
                if (args[carg] == String.Empty)
                {
                    arguments.Append("\"\"");
                }
                else if (!needsQuotes.IsMatch(args[carg]))
                {
                    arguments.Append(args[carg]);
                }
                else
                {
                    arguments.Append('"');
                    // Follows the Windows argument rules: backslashes before a quote or the
                    // closing quote are doubled and the quote is escaped. For example, a"b becomes
                    // "a\"b" and "dir\ x\" becomes "dir\ x\\".
                    arguments.Append(escapeQuote.Replace(args[carg], m =>
                                    m.Groups[1].Value + m.Groups[1].Value +
                                    (m.Groups[2].Value == "\"" ? "\\\"" : "")
                                 ));
                    arguments.Append('"');
                }
                if (carg + 1 < args.Length)
                {
                    arguments.Append(' ');
                }
            }
            return arguments.ToString();
        }
    }
}
