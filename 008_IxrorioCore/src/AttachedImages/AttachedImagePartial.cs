/*
 * Immutable carrier for a subset of AttachedImage's fields: description, primary flag, order and
 * last-update values. It is identified by Id and grouped under an owner key, and every value is
 * fixed at construction.
 */
using System;

namespace Ixrorio.Core.AttachedImages {
	public class AttachedImagePartial {
		public AttachedImagePartial(AttachedImageOwnerKey ownerKey, Guid id, string description, bool? primaryImage, int? imageOrder, DateTime? lastUpdateDateTime, Guid? lastUserProfileId) {
			OwnerKey = ownerKey;
			Id = id;
			Description = description;
			PrimaryImage = primaryImage;
			ImageOrder = imageOrder;
			LastUpdateDateTime = lastUpdateDateTime;
			LastUserProfileId = lastUserProfileId;
		}
		public AttachedImageOwnerKey OwnerKey { get; }
		public Guid Id { get; }
		public string Description { get; }
		public bool? PrimaryImage { get; }
		public int? ImageOrder { get; }
		public DateTime? LastUpdateDateTime { get; }
		public Guid? LastUserProfileId { get; }
	}
}
