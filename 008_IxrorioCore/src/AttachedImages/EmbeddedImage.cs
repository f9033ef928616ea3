/*
 * Entity holding raw image bytes under an Id.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Core.AttachedImages {
	public class EmbeddedImage : IEntity {
		public Guid Id { get; set; }
		public byte[] Image { get; set; }
	}
}
