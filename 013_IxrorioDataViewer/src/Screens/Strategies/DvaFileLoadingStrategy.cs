/*
 * Loads a DVA file by reading its whole text with the field computer output encoding and
 * deserializing it into a DataViewerFile through the injected serializer. No format check is done
 * here; selection relies on CanHandle.
 */
using System.IO;
using System.Text;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Core;
using Ixrorio.Core.Serialization;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Strategies
{
	public class DvaFileLoadingStrategy : IFileLoadingStrategy
	{
		private readonly INewtonsoftObjectSerializer _serializer;

		public DvaFileLoadingStrategy(INewtonsoftObjectSerializer serializer)
		{
			_serializer = serializer;
		}

		public bool CanHandle(string fileName)
		{
			return DatFileFormat.FromFileName(fileName) == DatFileFormat.DVA;
		}

		public DataViewerFile Load(string filePath)
		{
			var sb = new StringBuilder();
			using (var sw = new StreamReader(filePath, Constants.FieldComputerOutputFileEncoding))
			{
				// Peek returns -1 at the end of the stream. AppendLine rewrites every line ending
				// as Environment.NewLine and adds one after the last line.
				while (sw.Peek() >= 0)
				{
					sb.AppendLine(sw.ReadLine());
				}
			}
			return _serializer.Deserialize<DataViewerFile>(sb.ToString());
		}
	}
}
