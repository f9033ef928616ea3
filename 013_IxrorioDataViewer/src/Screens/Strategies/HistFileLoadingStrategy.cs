/*
 * Loads a .hist file as a data viewer file. The whole text is read line by line with the field
 * computer output encoding and deserialized as an array of field computer frames. The frames are
 * wrapped with empty sorts, an empty header and an empty pick list collection, and a missing file
 * yields null.
 */
namespace Ixrorio.DataViewer.Screens.Strategies
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Ixrorio.Contracts.DataViewer;
    using Ixrorio.Contracts.Domain.FieldComputer;
    using Ixrorio.Contracts.Metadata.MetaProperties.Types;
    using Ixrorio.Contracts.Query.Filters.Primitives;
    using Ixrorio.Core;
    using Ixrorio.Core.Serialization;
    using Ixrorio.DataViewer.Screens.Viewer;
    using Meldemex.Core.Serialization;

    public class HistFileLoadingStrategy : IFileLoadingStrategy
    {
        private readonly INewtonsoftObjectSerializer _serializer;

        public HistFileLoadingStrategy(INewtonsoftObjectSerializer serializer)
        {
            _serializer = serializer;
        }

        public bool CanHandle(string fileName)
        {
            return DatFileFormat.FromFileName(fileName) == DatFileFormat.HIST;
        }

        public DataViewerFile Load(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            var stringBuilder = new StringBuilder();
            using (var sr = new StreamReader(filePath, Constants.FieldComputerOutputFileEncoding))
            {
                // Peek returns -1 at the end of the stream, so the loop reads every line.
                // AppendLine adds a newline after each one, so the text given to the serializer
                // keeps its line breaks.
                while (sr.Peek() >= 0)
                {
                    stringBuilder.AppendLine(sr.ReadLine());
                }
            }
            var datFileContents = stringBuilder.ToString();
            var dataFileFrames = _serializer.Deserialize<FieldComputerFrame[]>(datFileContents);

            return new DataViewerFile
            {
                Sorts = new string[0],
                Header = new HeaderFileContent(new Dictionary<string, string>()),
                PickListCollection = new PickListCollection(new KeyValuePair<string, PickListDefinitionData>[0]),
                Frames = dataFileFrames
            };
        }
    }
}
