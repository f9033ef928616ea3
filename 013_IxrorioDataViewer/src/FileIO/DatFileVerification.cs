using System.IO;
using System.Text;
using Meldemex.Core;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     Verifies whether the incoming file is a valid .dat file.
    /// </summary>
    public class DatFileVerification : IDatFileVerification
    {
        private readonly IDatFileParser _datFileParser;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DatFileVerification" /> class.
        /// </summary>
        /// <param name="datFileParser">The parser print service.</param>
        public DatFileVerification(IDatFileParser datFileParser)
        {
            _datFileParser = datFileParser;
        }

        /// <summary>
        ///     Determines whether the file at the provided path is a valid dat file.
        /// </summary>
        /// <param name="filePath">The path of the file to verify.</param>
        /// <returns>
        ///     <c>true</c> if the file at the provided <paramref name="filePath" /> is a valid .dat file.; <c>false</c> if
        ///     otherwise.
        /// </returns>
        /// <exception cref="AiException">Thrown if the provided file path does not exist.</exception>
        public bool IsDatFile(string filePath)
        {
            const string location = "L";
            const string ixrorio = "IXRORIOTemplate -";

            if (!File.Exists(filePath))
            {
                throw new AiException("Failed to locate file at '{0}'", filePath);
            }

            // FileShare.ReadWrite allows the check while another process has the file open. The
            // file is read as code page 1252.
            using (StreamReader streamReader = new StreamReader(
                new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                Encoding.GetEncoding(1252)))
            {
                while (streamReader.Peek() >= 0)
                {
                    // Ixrorio Data
                    var promptData = _datFileParser.AsFieldComputerPromptData(streamReader.ReadLine());
                    // A file counts as a dat file as soon as one location row that is not a
                    // template carries a version. Other lines are still parsed but ignored.
                    if (promptData.FrameSpecification == location && !promptData.Caption.StartsWith(ixrorio))
                    {
                        // The parser turns a missing version into "7", so any such row qualifies.
                        if (!string.IsNullOrEmpty(promptData.Version))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
