/*
 * Three containers for attached documents, all keyed by an IdPair. SaveLinkedDocument points to a
 * document by URI, SaveEmbededDocument carries the document bytes and a file name, and
 * DeleteAttachedDocument holds only the id.
 */
using Meldemex.Core.Primitives;
using Ixrorio.Contracts.Metadata.AttachedDocument;

namespace Ixrorio.Contracts.Domain.LinkedDocument
{
	/// <summary>
	/// Data container
	/// </summary>
	public class SaveLinkedDocument
	{
		public IdPair Id { get; set; }
		public string DocumentUri { get; set; }
		public string Description { get; set; }
		public AttachedDocumentIdentifier DocumentIdentifier { get; set; }
	}

	/// <summary>
	/// Data container
	/// </summary>
	public class SaveEmbededDocument
	{
		public IdPair Id { get; set; }
		/// <summary>
		/// The raw document content travels inside the object, unlike the URI in
		/// SaveLinkedDocument.
		/// </summary>
		public byte[] Document { get; set; }
		public string FileName { get; set; }
		public string Description { get; set; }
		public AttachedDocumentIdentifier DocumentIdentifier { get; set; }
	}

	/// <summary>
	/// Data container
	/// </summary>
	public class DeleteAttachedDocument
	{
		public IdPair Id { get; set; }
	}
}
