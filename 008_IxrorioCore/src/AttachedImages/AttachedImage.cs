/*
 * Mutable entity describing an image attached to an owner identified by Parent and AttachedToId,
 * the pair AttachedImageOwnerKey wraps. It refers to the image bytes by EmbeddedImageId, and its
 * nullable properties may be left unset.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Core.AttachedImages {
	public class AttachedImage : IEntity {
		public Guid AttachedToId { get; set; }
		public string Description { get; set; }
		public Guid EmbeddedImageId { get; set; }
		public string FileName { get; set; }
		public Guid Id { get; set; }
		public string Parent { get; set; }
		public bool? PrimaryImage { get; set; }
		public int? ImageOrder { get; set; }
		public decimal? AttachedImageLatitude { get; set; }
		public decimal? AttachedImageLongitude { get; set; }
		public DateTime? CreatedDateTime { get; set; }
		public Guid? CreatedUserProfileId { get; set; }
		public DateTime? LastUpdateDateTime { get; set; }
		public Guid? LastUserProfileId { get; set; }
		public long? ByteSize { get; set; }
	}
}
